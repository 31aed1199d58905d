/*
 * Wraps a scene section and exposes tree navigation, child reordering, access to its item list,
 * frame visibility and 3D placement. Each constructor that takes an object stores it both as the
 * section and as the inherited m_iItem. Methods cast the stored section to the interface they
 * need: IArray for child order, IPropertyArray2 for items, I3DObject for global moves and IFrame2
 * for local ones. Most methods check IsEmpty first and then do nothing or return a neutral value.
 * Child and parent lookups return new wrappers, so two wrappers may share one section.
 */
namespace Edit
{
    public class SectionExp : SceneItemOrientedExp
    {
        private SydaNex.ISection m_iSection;

        public SectionExp()
        { }

        public SectionExp(SydaNex.ISection iSection)
        {
            m_iSection = iSection;
            m_iItem = (SydaNex.IItem)m_iSection;
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException when a non-null item is not an ISection; a
        /// null item leaves both fields null and the wrapper empty.
        /// </summary>
        public SectionExp(SydaNex.IItem iItem)
        {
            m_iItem = iItem;
            if (iItem != null)
                m_iSection = (SydaNex.ISection)iItem;
        }

        public SydaNex.ISection GetISection()
        {
            return m_iSection;
        }

        /// <summary>
        /// This replaces both base checks, so only the section field decides emptiness.
        /// </summary>
        public override bool IsEmpty()
        {
            return m_iSection == null;
        }

        public int GetChildCount()
        {
            if (IsEmpty())
                return 0;
            return m_iSection.GetChildCount();
        }

        public SectionExp GetChild(int iChildIdx)
        {
            int iChildCount = GetChildCount();
            if (iChildIdx < 0 || iChildIdx >= iChildCount)
                return null;
            SydaNex.ISection child = m_iSection.GetChild(iChildIdx);
            SectionExp section = new SectionExp(child);

            return section;
        }

        public int FindChild(SectionExp aSection)
        {
            if (IsEmpty())
                return -1;
            SydaNex.IArray arrayItf = (SydaNex.IArray)m_iSection;
            int iChildIdx = arrayItf.Find(aSection.GetISection());

            return iChildIdx;
        }

        public bool SwapSections(int i)
        {
            if (IsEmpty())
                return false;

            int iCount = GetChildCount();
            // i names the left member of an adjacent pair and must leave room for i + 1: with 4
            // children the valid values are 0 to 2, and fewer than 2 children reject every i.
            if (i < 0 || i >= iCount - 1)
                return false;
            SydaNex.IArray arrayItf = (SydaNex.IArray)m_iSection;
            SydaNex.ISection sectionBefore = (SydaNex.ISection)arrayItf.GetAt(i);
            SydaNex.ISection sectionAfter = (SydaNex.ISection)arrayItf.GetAt(i + 1);
            // The higher index is removed first so that index i still addresses the lower one.
            // Trace for [A, B, C] with i = 1: removing at 2 gives [A, B], removing at 1 gives [A],
            // inserting C at 1 gives [A, C], and inserting B at 2 gives [A, C, B].
            arrayItf.RemoveAt(i + 1);
            arrayItf.RemoveAt(i);
            arrayItf.InsertAt(i, sectionAfter);
            arrayItf.InsertAt(i + 1, sectionBefore);
            return true;
        }

        private SydaNex.IArray2 GetItemArray()
        {
            if (IsEmpty())
                return null;
            SydaNex.IPropertyArray2 prpArrayITF = (SydaNex.IPropertyArray2)m_iSection;
            // Items come from the section's "ItemArray" property, kept apart from the child
            // sections that GetChildCount counts.
            SydaNex.IArray2 pPropertyArray2 = (SydaNex.IArray2)prpArrayITF.GetProperty("ItemArray");
            
            return pPropertyArray2;
        }

        public SceneItemExp GetItem(int i)
        {
            SydaNex.IArray2 arrayItf = GetItemArray();
            if (arrayItf == null)
                return null;
            // There is no range check here, so GetAt's own handling of an out-of-range i applies;
            // a null entry yields null, and the result is always a plain SceneItemExp.
            SydaNex.IItem iItem = (SydaNex.IItem)arrayItf.GetAt(i);
            if (iItem == null)
                return null;
            SceneItemExp item = new SceneItemExp(iItem);

            return item;
        }

        public int GetItemCount()
        {
            SydaNex.IArray2 arrayItf = GetItemArray();
            if (arrayItf == null)   
                return 0;
            return arrayItf.GetCount();
        }

        /// <summary>
        /// The base version is not virtual, so this one hides it: a call through a
        /// SceneItemOrientedExp reference runs the base version. Unlike the base, this explicit
        /// cast throws when the section lacks ISection2.
        /// </summary>
        public bool GetFrameFlag()
        {
            if (IsEmpty())
                return false;
            SydaNex.ISection2 iSection = (SydaNex.ISection2)m_iSection;
            return iSection.GetFrameVisibleFlag();
        }

        public bool IsDescendantOf(SectionExp aSection)
        {
            if (IsEmpty())
                return false;
            if (aSection.IsEmpty())
                return false;
            // The walk starts at the parent, so a section is never its own descendant, and it
            // compares references at each level up to the root; a null aSection throws.
            for (SydaNex.ISection iSection = m_iSection.GetParent(); iSection != null; iSection = iSection.GetParent())
            {
                if (iSection == aSection.m_iSection)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// On a root section the result wraps a null parent and IsEmpty reports true; an empty
        /// wrapper gives an empty wrapper.
        /// </summary>
        public SectionExp GetParentSection()
        {
            if (IsEmpty())
                return new SectionExp();
            SydaNex.ISection iSection = m_iSection.GetParent();
            SectionExp section = new SectionExp(iSection);

            return section;
        }

        public void SetOrigin(double x, double y, double z)
        {
            if (IsEmpty())
                return;
            SydaNex.I3DObject obj3d = (SydaNex.I3DObject)m_iSection;
            
            obj3d.SetOrigin(x, y, z);
        }

        public void TranslateByLocalVector(double x, double y, double z)
        {
            if (IsEmpty())
                return;
            SydaNex.IFrame2 objFrame2 = (SydaNex.IFrame2)m_iSection;

            objFrame2.Translate(x, y, z);
        }

        public void TranslateByGlobalVector(double x, double y, double z)
        {
            if (IsEmpty())
                return;
            SydaNex.I3DObject obj3d = (SydaNex.I3DObject)m_iSection;

            obj3d.Translate(x, y, z);
        }

        public void RotateAboutTheLocalXAxisBy(double angle)
        {
            RotateBy(angle, 0, true);
        }

        public void RotateAboutTheLocalYAxisBy(double angle)
        {
            RotateBy(angle, 1, true);
        }

        public void RotateAboutTheLocalZAxisBy(double angle)
        {
            RotateBy(angle, 2, true);
        }

        public void RotateAboutTheGlobalXAxisBy(double angle)
        {
            RotateBy(angle, 0, false);
        }

        public void RotateAboutTheGlobalYAxisBy(double angle)
        {
            RotateBy(angle, 1, false);
        }

        public void RotateAboutTheGlobalZAxisBy(double angle)
        {
            RotateBy(angle, 2, false);
        }

        public SydaNex.DIPoint GetLocalFrameOrigin()
        {
            // The point is created before the empty check, so an empty wrapper gets the fresh
            // point from Point3d.NewPoint unchanged; otherwise GetOrigin fills x[0] to x[2].
            SydaNex.DIPoint p = Point3d.NewPoint();
            if (IsEmpty())
                return p;
            SydaNex.I3DObject objFrame3d = (SydaNex.I3DObject)m_iSection;
            objFrame3d.GetOrigin(out p.x[0], out p.x[1], out p.x[2]);

            return p;
        }

        public void ResetOrientation()
        {
            if (IsEmpty())
                return;
            SydaNex.IFrame objFrame = (SydaNex.IFrame)m_iSection;
            if (objFrame == null)
                return;
            objFrame.ResetOrientation();
        }

        /// <summary>
        /// Builds a unit axis from axisIdx (for example 1 gives (0, 1, 0)) and ignores any index
        /// outside 0 to 2. The local case passes the axis to IFrame2.Rotate, and the global case
        /// passes (0, 0, 0) ahead of the axis to I3DObject.Rotate.
        /// </summary>
        private void RotateBy(double angle, int axisIdx, bool isLocal)
        {
            if (IsEmpty())
                return;
            if (axisIdx < 0 || axisIdx > 2)
                return;
            double[] axis = new double[3] { 0, 0, 0 };
            axis[axisIdx] = 1;
            if (isLocal)
            {
                SydaNex.IFrame2 objFrame = (SydaNex.IFrame2)m_iSection;
                objFrame.Rotate(angle, axis[0], axis[1], axis[2]);
            }
            else
            {
                SydaNex.I3DObject obj3d = (SydaNex.I3DObject)m_iSection;
                if (obj3d == null)
                    return;
                obj3d.Rotate(angle, 0, 0, 0, axis[0], axis[1], axis[2]);
            }
        }

        public void SetVisible(bool bVisible, bool bIncludeChildren)
        {
            // There is no empty check here, so the wrapper must hold a section; the last argument
            // to Show is always false.
            SydaNex.ISection2 sectionIF = (SydaNex.ISection2)m_iSection;

            sectionIF.Show(bVisible, bIncludeChildren, false);
        }
    }
}
