namespace Edit
{
    /// <summary>
    /// Wraps one item of the model. It is empty when no item is held.
    /// </summary>
    public class SceneItemExp
    {
        protected SydaNex.IItem m_iItem;

        public SceneItemExp()
        { }

        public SceneItemExp(SydaNex.IItem iItem)
        {
            m_iItem = iItem;
        }

        public virtual bool IsEmpty()
        {
            return m_iItem == null;
        }

        public SydaNex.IItem GetIItem()
        {
            return m_iItem;
        }

        public bool IsSection()
        {
            return !IsEmpty() && m_iItem is SydaNex.ISection;
        }

        public string GetName()
        {
            return m_iItem.GetName();
        }

        /// <summary>
        /// Returns false when the model refuses the name; the item then keeps its old one.
        /// </summary>
        public bool SetName(string name)
        {
            return m_iItem.SetName(name);
        }

        public string GetTypeName()
        {
            SydaNex.ITypeBasic_KC iType = (SydaNex.ITypeBasic_KC)m_iItem;
            return iType.GetTypeName(iType.GetTypeID());
        }

        public string GetLayerName()
        {
            return m_iItem.GetLayerName();
        }

        public void SetVisible(bool bVisible)
        {
            m_iItem.Show(bVisible);
        }

        public bool IsHidden()
        {
            return !m_iItem.IsVisible();
        }

        /// <summary>
        /// The kernel calls its current object "selected".
        /// </summary>
        public bool IsSelected()
        {
            return m_iItem.IsSelected();
        }

        public bool IsEqualTo(SceneItemExp aItem)
        {
            return aItem != null && m_iItem == aItem.m_iItem;
        }

        /// <summary>
        /// The result is empty at the top level of the model.
        /// </summary>
        public SceneItemExp GetParent()
        {
            return new SceneItemExp(m_iItem.GetParent());
        }

        public Explorer.KernelCadClassId GetActualClass()
        {
            SydaNex.ITypeBasic_KC iType = (SydaNex.ITypeBasic_KC)m_iItem;
            return (Explorer.KernelCadClassId)iType.GetTypeID();
        }
    }
}
