// Stand-in of the CAD kernel (not the real kernel): an item of the in-memory model.
using Edit;
using SydaNex;

namespace KernelStandIn
{
    /// <summary>
    /// A scene item: name, layer, visibility and the section it belongs to.
    /// </summary>
    public class StandInItem : IItem, ITypeBasic_KC
    {
        protected readonly StandInModel m_model;
        private string m_name;
        public string Layer;
        public bool Visible = true;
        public readonly Explorer.KernelCadClassId ClassId;
        public StandInSection Parent;

        public StandInItem(StandInModel model, string name, Explorer.KernelCadClassId classId, string layer)
        {
            m_model = model;
            m_name = name;
            ClassId = classId;
            Layer = layer;
        }

        public string GetName() { return m_name; }

        /// <summary>
        /// The model refuses an empty name.
        /// </summary>
        public bool SetName(string szName)
        {
            if (string.IsNullOrEmpty(szName))
                return false;
            m_name = szName;
            return true;
        }

        public string GetLayerName() { return Layer ?? ""; }
        public bool IsVisible() { return Visible; }
        public void Show(bool Show) { Visible = Show; }
        public bool IsSelected() { return m_model.Current == this; }
        public IItem GetParent() { return Parent; }
        public int GetTypeID() { return (int)ClassId; }
        public string GetTypeName(int typeID) { return ((Explorer.KernelCadClassId)typeID).ToString(); }

        internal virtual StandInItem Copy()
        {
            StandInItem copy = (StandInItem)MemberwiseClone();
            copy.Parent = null;
            return copy;
        }
    }
}
