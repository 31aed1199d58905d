/*
 * Extends the scene-item wrapper for items that may carry a drawable frame, and reads and writes
 * that frame's visibility through ISection2. An instance counts as empty when the base check says
 * so or when no item is wrapped. In either case both frame accessors do nothing or return false.
 * Items that do not implement ISection2 get the same treatment, because the as-cast yields null,
 * so callers need no type test first.
 */
namespace Edit
{
    public class SceneItemOrientedExp : SceneItemExp
    {
        public override bool IsEmpty()
        {
            if (base.IsEmpty())
                return true;
            if (m_iItem == null)
                return true;
            return false;
        }

        /// <summary>
        /// No base constructor is named, so the base's parameterless constructor runs first and
        /// m_iItem is assigned afterwards.
        /// </summary>
        public SceneItemOrientedExp(SydaNex.IItem iItem)
        {
            m_iItem = iItem;
        }
        public SceneItemOrientedExp()
            : base()
        { }

        private SceneItemOrientedExp AccessSceneItemOriented()
        {
            SydaNex.IFrame iFrame = (SydaNex.IFrame)m_iItem;
            if (iFrame == null)
                return null;

            return m_iItem as SceneItemOrientedExp;
        }

        public void SetFrameFlag(bool bDrawFrame)
        {
            if (IsEmpty())
                return;
            SydaNex.ISection2 iSection = m_iItem as SydaNex.ISection2;

            if (iSection == null)
                return;
            iSection.SetFrameVisible(bDrawFrame);
        }

        public bool GetFrameFlag()
        {
            if (IsEmpty())
                return false;
            SydaNex.ISection2 iSection = m_iItem as SydaNex.ISection2;

            if (iSection == null)
                return false;
            return iSection.GetFrameVisibleFlag();
        }
    }
}
