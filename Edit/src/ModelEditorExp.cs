/*
 * Subtracts one section from the model's current section. AttachModel wraps a non-null model in a
 * ModelExp. Subtract then returns false if either section is empty, and otherwise cuts the given
 * section out of the current one through IBoolSection.
 */
namespace Edit
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
    class ModelEditorExp {
        public void AttachModel(SydaNex.IModel iModel)
        {
            if (iModel == null)
            {
                // A null model leaves any model attached earlier in place.
                return; 
            }
            m_model = new ModelExp(iModel);

        }

        public bool Subtract(SectionExp aSection)
        {
            if (aSection.IsEmpty()) {return false;}

            SectionExp activeSection =   m_model.GetCurrentSection();
            if (activeSection.IsEmpty()) return false;
            SydaNex.ISection isection = aSection.GetISection();
           
            SydaNex.IBoolSection boolSection = (SydaNex.IBoolSection)activeSection.GetISection();
            boolSection.Subtract(isection);
         
            return true;
        }
       
        private ModelExp m_model;
    }
}
