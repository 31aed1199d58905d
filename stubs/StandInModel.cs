// Stand-in of the CAD kernel (not the real kernel): the in-memory model the host hands to the plug-in.
using System;
using System.Collections.Generic;
using System.Linq;
using Edit;
using SydaNex;

namespace KernelStandIn
{
    /// <summary>
    /// The model: its top-level sections, its loose items and the current section. Each change
    /// of its structure is sent to the registered clients that ask for structure events.
    /// </summary>
    public class StandInModel : StdShapes, IModel, IArray2, IModel2, IPropertyArray2, IPropertyArray, IModelEx,
        IMetrics64, IDIObjGenerator, IModelPrivate_KC
    {
        public const int StructureChanged = 2;

        public delegate void ModelEventHandler(long clientID, int eventID, int data);
        /// <summary>Raised once per registered client whose flags ask for the event.</summary>
        public event ModelEventHandler ModelEvent;

        public readonly List<StandInSection> Sections = new List<StandInSection>();
        public readonly List<StandInItem> Items = new List<StandInItem>();
        public readonly Dictionary<long, int> Clients = new Dictionary<long, int>();
        public StandInSection Current;
        public bool PersistModified;
        private readonly StandInBSplines m_bsplines;

        public StandInModel()
            : base(null)
        {
            m_bsplines = new StandInBSplines(this);
        }

        protected override StandInModel Model { get { return this; } }

        internal void RaiseStructureChanged()
        {
            foreach (KeyValuePair<long, int> client in Clients.ToList())
            {
                if ((client.Value & StructureChanged) != 0 && ModelEvent != null)
                    ModelEvent(client.Key, StructureChanged, 0);
            }
        }

        /// <summary>
        /// Puts an item (section or not) into the given section, or at the top level for null.
        /// </summary>
        public void AddItem(StandInItem item, StandInSection parent)
        {
            StandInSection section = item as StandInSection;
            if (parent == null && section != null)
                Sections.Add(section);
            else if (parent == null)
                Items.Add(item);
            else if (section != null)
                parent.Children.Add(section);
            else
                parent.Items.Add(item);
            item.Parent = parent;
            RaiseStructureChanged();
        }

        /// <summary>
        /// Takes the item out of whatever holds it.
        /// </summary>
        internal void TakeOut(StandInItem item)
        {
            StandInSection section = item as StandInSection;
            if (item.Parent != null)
            {
                item.Parent.Children.Remove(section);
                item.Parent.Items.Remove(item);
            }
            else
            {
                Sections.Remove(section);
                Items.Remove(item);
            }
            item.Parent = null;
        }

        // IModel and IArray2 over the top-level sections
        public int GetSectionCount() { return Sections.Count; }
        public ISection GetSection(int Index) { return Sections[Index]; }
        public int GetCount() { return Sections.Count; }
        public object GetAt(int Index) { return Sections[Index]; }

        public void InsertAt(int indexAt, ref object val)
        {
            Sections.Insert(indexAt, (StandInSection)val);
            RaiseStructureChanged();
        }

        public void RemoveAt(int Index)
        {
            Sections.RemoveAt(Index);
            RaiseStructureChanged();
        }

        // IModel2
        public ISection GetCurrentObject() { return Current; }
        public void SetCurrentObject(ISection iObject) { Current = (StandInSection)iObject; }

        public IItem AddNewItem(EObjectType eType)
        {
            if (eType != EObjectType.eObjTypeBRepSection)
                throw new ArgumentException("The kernel stand-in makes only BRep sections", "eType");
            StandInSection section = new StandInSection(this, "BRep section", "BRepSection", Explorer.KernelCadClassId.eC3DSectionId, 0);
            AddItem(section, null);
            return section;
        }

        public void Remove(IItem item)
        {
            StandInItem standInItem = (StandInItem)item;
            TakeOut(standInItem);
            if (Current != null && (Current == standInItem || Current.IsDescendantOf(standInItem as StandInSection)))
                Current = null;
            RaiseStructureChanged();
        }

        public IItem GetSceneItem(int Index) { return Items[Index]; }

        /// <summary>
        /// The index among the top-level sections; with searchChildren, a child section gives the
        /// index of its top-level ancestor.
        /// </summary>
        public int FindSection(ISection iObject, bool searchChildren)
        {
            StandInSection section = (StandInSection)iObject;
            int index = Sections.IndexOf(section);
            if (index >= 0 || !searchChildren)
                return index;
            return Sections.FindIndex(s => section.IsDescendantOf(s));
        }

        /// <summary>
        /// Moves the item to the top level of the model.
        /// </summary>
        public void Detach(IItem item)
        {
            StandInItem standInItem = (StandInItem)item;
            if (standInItem.Parent == null)
                return;
            TakeOut(standInItem);
            AddItem(standInItem, null);
        }

        /// <summary>
        /// The current section becomes a child of the given one.
        /// </summary>
        public void JoinCurrentSection(ISection iObjectTo, bool changeCurrent)
        {
            StandInSection target = (StandInSection)iObjectTo;
            if (Current == null || Current == target || target.IsDescendantOf(Current))
                return;
            StandInSection joined = Current;
            TakeOut(joined);
            AddItem(joined, target);
            if (changeCurrent)
                Current = target;
        }

        /// <summary>
        /// The item goes under the current section; a new item is not yet in the model.
        /// </summary>
        public void JoinToCurrent(IItem IItem, bool newItem)
        {
            StandInItem item = (StandInItem)IItem;
            if (Current == null || Current == item || Current.IsDescendantOf(item as StandInSection))
                return;
            if (!newItem)
                TakeOut(item);
            AddItem(item, Current);
        }

        public ISection AddCopy(ISection obj)
        {
            StandInSection copy = (StandInSection)((StandInSection)obj).Copy();
            AddItem(copy, null);
            return copy;
        }

        // IPropertyArray2, IPropertyArray
        object IPropertyArray2.GetProperty(string szPropertyName)
        {
            return szPropertyName == "ItemArray" ? new ItemList(Items) : null;
        }

        object IPropertyArray.GetProperty(string szPropertyName)
        {
            return szPropertyName == "IKO_Model" ? m_bsplines : null;
        }

        public void SetPersistModified(bool bModified) { PersistModified = bModified; }

        /// <summary>
        /// The box around every section, from its origin and size.
        /// </summary>
        public void GetDimensions(out DIPoint pMin, out DIPoint pMax)
        {
            pMin = Point3d.NewPoint();
            pMax = Point3d.NewPoint();
            List<StandInSection> all = AllSections().ToList();
            for (int axis = 0; axis < 3 && all.Count > 0; axis++)
            {
                pMin.x[axis] = all.Min(s => s.Origin[axis] - s.Size);
                pMax.x[axis] = all.Max(s => s.Origin[axis] + s.Size);
            }
        }

        /// <summary>
        /// The top-level sections and all their descendants.
        /// </summary>
        public IEnumerable<StandInSection> AllSections()
        {
            return Sections.Concat(Sections.SelectMany(Descendants));
        }

        private static IEnumerable<StandInSection> Descendants(StandInSection section)
        {
            return section.Children.SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        public object Create(EObjectType eType)
        {
            if (eType != EObjectType.eObjTypeListUnkn)
                throw new ArgumentException("The kernel stand-in makes only lists", "eType");
            return new ItemList(new List<object>());
        }

        /// <summary>
        /// Flags 0 unregisters the client.
        /// </summary>
        public void RegisterClient(long clientID, int flagsRequestedEvents)
        {
            if (flagsRequestedEvents == 0)
                Clients.Remove(clientID);
            else
                Clients[clientID] = flagsRequestedEvents;
        }
    }
}
