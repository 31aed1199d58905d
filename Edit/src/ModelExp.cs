/*
 * Wraps a SydaNex model for the editor. It reaches the model's other interfaces (IModel2, IArray2,
 * IPropertyArray2, IMetrics64, IModelEx) by casting the stored model, and wraps the sections and
 * items it returns in SectionExp and SceneItemExp. Most methods first return a neutral value (0,
 * -1, null, false or 1) when the constructor was given no model. Sections are reached both as an
 * indexed array of the model and as the model's current object, which SwapSections and
 * SetCurrentSection keep in step. Items come from a separate ItemArray property.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Edit
{
   [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
    public class ModelExp {
       
        #region public:
        public ModelExp(SydaNex.IModel iModel) {
            m_iModel = iModel;
        }
        
        public int GetItemCount() { 
             if (m_iModel == null) { return 0;}
             SydaNex.IArray2 arr = GetItemArray();
             return arr.GetCount();
        }
        /// <summary>
        /// Returns iModel interface;
        /// </summary>
       public SydaNex.IModel GetIModel() {
            return m_iModel; 
        }
       
        public int GetSectionsCount() {
            if (m_iModel == null) { return 0;}
         return m_iModel.GetSectionCount();
        }
        
        /// <summary>
        /// Gives the same count as GetItemCount, but also returns 0 when the ItemArray property
        /// yields no array.
        /// </summary>
        public int GetItemsCount() {
            if (m_iModel == null) { return 0; }
           SydaNex.IArray2 arr = GetItemArray();
            if (arr == null) {return 0;}
            return arr.GetCount();
        }
        // Sections:
        public SectionExp GetSection(int iSectionIdx) {
            if (m_iModel == null) {return null;}
            SydaNex.ISection S = m_iModel.GetSection(iSectionIdx);
            return new SectionExp(S);
        }
    
        public SectionExp GetCurrentSection() {
            if (m_iModel == null) { return null; }
            
            // The current section is the model's current object, reached through IModel2.
            SydaNex.IModel2 Model2 = (m_iModel as SydaNex.IModel2);
            SydaNex.ISection S =  Model2.GetCurrentObject();
            return new SectionExp(S);
        }
        public void SetCurrentSection(SectionExp section) {
            if (m_iModel == null) { return; }

            SydaNex.IModel2 Model2 = (m_iModel as SydaNex.IModel2);
            // Passing null clears the model's current object; ResetCurrentSection relies on this.
            if (section == null)
            {
                Model2.SetCurrentObject(null);
                return;
            }
            SydaNex.ISection S = section.GetISection();
            Model2.SetCurrentObject(S);
        }
        public void ResetCurrentSection() {
            SetCurrentSection(null);
        }
        // Items
    
        public SceneItemExp GetItem(int iItemIdx) {
            if (m_iModel == null) { return null; }
            SydaNex.IModel2 Model2 = (m_iModel as SydaNex.IModel2);
            SydaNex.IItem I = Model2.GetSceneItem(iItemIdx);
            if (I == null) { return null; }
            return new SceneItemExp(I);
        }

        /// <summary>
        /// Returns -1 when there is no model or the argument is not a section. Otherwise it returns
        /// the index reported by IModel2.FindSection, which can also look into child sections.
        /// </summary>
        public int FindSection(SectionExp aSection, bool bSearchChildren) {
            if (m_iModel == null) { return -1; }
            if (!aSection.IsSection()) { return -1; }
            SydaNex.IModel2 iModel2 = (m_iModel as SydaNex.IModel2);

            SydaNex.ISection S = aSection.GetISection();

            return iModel2.FindSection(S, bSearchChildren);
        }
       
        /// <summary>
        /// Exchanges the sections at positions i and i+1 of the model viewed as an IArray2. i must
        /// satisfy 0 &lt;= i &lt; count-1, so with 4 sections i may be 0, 1 or 2. Any other value
        /// returns false.
        /// </summary>
        public bool SwapSections(int i) {
            if (m_iModel == null) { return false; }
           int c = m_iModel.GetSectionCount();
            if ((i < 0) || (i >= c - 1)) { return false; } ;
            SydaNex.IArray2 arr = (SydaNex.IArray2)m_iModel;
            SydaNex.ISection S  = (SydaNex.ISection)arr.GetAt(i);
            SydaNex.ISection S2 = (SydaNex.ISection)arr.GetAt(i+1);
            object o        = S2;
            
            // If either section is selected, it is remembered (S when both are) and made the
            // current object again after the move.
            SydaNex.ISection SSel = null;
            SydaNex.IItem S_ = (SydaNex.IItem)S;
            SydaNex.IItem S2_ = (SydaNex.IItem)S2;
            
            if (S_.IsSelected() || S2_.IsSelected()) 
                SSel = S_.IsSelected()? S : S2;
            
            // Section i+1 is removed first and then inserted at i, which pushes section i up to
            // i+1. o holds S2 so it can be passed by ref to InsertAt.
            arr.RemoveAt(i+1);
            arr.InsertAt(i, ref o);
            if (SSel != null)  {
                SydaNex.IModel2 Model2 = (m_iModel as SydaNex.IModel2);
                Model2.SetCurrentObject(SSel);
            }
        return true;    
        }

        /// <summary>
        /// Sets or clears the model's persisted-modified state through IModelEx; Delete sets it
        /// after removing items.
        /// </summary>
        public void SetPersistModifiedFlag(bool bModified) {
            if (m_iModel == null) { return; }

            SydaNex.IModelEx mEx = (m_iModel as SydaNex.IModelEx);
            mEx.SetPersistModified(bModified);
        }
        /// <summary>
        /// Empty items are ignored; otherwise the wrapped IItem is handed to IModel2.Detach.
        /// </summary>
        public void Detach(SceneItemExp item) {
            if (m_iModel == null) { return; }
            if (item.IsEmpty()) { return; }
            SydaNex.IModel2 iModel2 = (m_iModel as SydaNex.IModel2);
             SydaNex.IItem i = item.GetIItem();
            iModel2.Detach(i); ;}
        /// <summary>
        /// Joins the current section with sectionTo through IModel2.JoinCurrentSection and passes
        /// bChangeSelection on unchanged.
        /// </summary>
        public void JoinCurSection(SectionExp sectionTo, bool bChangeSelection) {
             if (m_iModel == null) {return ;}
            if (sectionTo.IsEmpty()) {return;}
            SydaNex.IModel2 iModel2 = (m_iModel as SydaNex.IModel2);
             SydaNex.ISection S = sectionTo.GetISection();
            iModel2.JoinCurrentSection(S, bChangeSelection);
        }

        public void JoinToCurrent(SceneItemExp item, bool bNewItem) {
            if (m_iModel == null) {return;}
            if (item.IsEmpty()) { return; }
            SydaNex.IModel2 iModel2 = (m_iModel as SydaNex.IModel2);
             SydaNex.IItem i = item.GetIItem();
            iModel2.JoinToCurrent(i, bNewItem);
        }
      
        /// <summary>
        /// Asks the model to add a copy of the section and wraps that copy in a new SectionExp.
        /// </summary>
        public SectionExp AddReplica(SectionExp aSection) {
           if (m_iModel == null) {return null;}
           if (aSection.IsEmpty()) { return null; }
          SydaNex.IModel2 iModel2 = (m_iModel as SydaNex.IModel2);
          SydaNex.ISection S = aSection.GetISection();
            SydaNex.ISection copyS = iModel2.AddCopy(S);
            return new SectionExp(copyS );
        }
      
        /// <summary>
        /// Returns the power of ten at or below the largest extent along the three axes. Example:
        /// extents 3.2, 750 and 12 give order 2 and a unit size of 100. A model with no extent,
        /// such as an empty one, has a unit size of 1, as has a missing model.
        /// </summary>
        public double GetModelUnitSize() {
            if (m_iModel == null) { return 1; }
            SydaNex.IMetrics64 iMetrics = (m_iModel as SydaNex.IMetrics64);
            SydaNex.DIPoint p0 = new SydaNex.DIPoint();
            SydaNex.DIPoint p1 = new SydaNex.DIPoint();
            iMetrics.GetDimensions(out p0, out p1);
              double aMaxDim = 0;
              // Only positive extents along the three axes count, so aMaxDim stays 0 for a flat or
              // inverted box.
              for (int i = 0; i < 3; ++i) {
                  double dimension = p1.x[i] - p0.x[i];
                  if (dimension > aMaxDim) {
                      aMaxDim = dimension;
                  }
              }
              if (aMaxDim <= 0) { return 1; }
              // Flooring keeps the unit at or below the extent and allows units under 1: an extent
              // of 0.05 gives log10 of -1.3, floored to -2, which is a unit of 0.01.
              int order = (int)System.Math.Floor(Math.Log10(aMaxDim)); ;
              double s = System.Math.Pow(10, order);
              return s;
          }
        #endregion // public
        /// <summary>
        /// Tests bit 1 (mask 2) of the flags: flags 2 or 3 give true, and flags 1 or 4 give false.
        /// </summary>
        public static bool IsModelStructureFlagOn(int flags) {
            int structureChanged = 1;
            return ((flags & (1 << structureChanged)) != 0);
        }
        /// <summary>
        /// Unregistering is done by calling RegisterClient for the client ID with 0 as its second
        /// argument.
        /// </summary>
        public void UnregisterNotifyClient(long clientID) {
            IModelPrivate_KC iMod = (IModelPrivate_KC)m_iModel;
            if (iMod == null) { return; }
          
            iMod.RegisterClient(clientID, 0);
        }
        #region private:
        /// <summary>
        /// Items live in the model's ItemArray property, read through IPropertyArray2. This is
        /// separate from the model's own IArray2 view, which SwapSections uses for sections.
        /// </summary>
        private SydaNex.IArray2 GetItemArray() {
             if (m_iModel == null) { return null; }
            SydaNex.IPropertyArray2 prop = (m_iModel as SydaNex.IPropertyArray2);
            SydaNex.IArray2 arr = (SydaNex.IArray2)prop.GetProperty("ItemArray");
             return arr;
        }
        #endregion // private

        /// <summary>
        /// May be null when the constructor got no model; the null checks in the methods above
        /// depend on this.
        /// </summary>
        private SydaNex.IModel m_iModel;
         
        /// <summary>
        /// foreach casts each element of arrItems to SceneItemExp, so the list must hold only
        /// those. Every wrapped item is removed from the model, and the modified flag is set
        /// afterwards even for an empty list.
        /// </summary>
        public void Delete(ArrayList arrItems) {
            if (m_iModel == null) { return; }
            SydaNex.IModel2 Model2 = (SydaNex.IModel2)m_iModel;
            foreach (SceneItemExp itemExp in arrItems) {
                Model2.Remove(itemExp.GetIItem());
            }
            SetPersistModifiedFlag(true);
        }
      
    }
    
}
