// Stand-in of the CAD host program (not the real host): the short start that loads the Edit plug-in.
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Edit;

namespace KernelStandIn
{
    public static class Program
    {
        public const long ClientID = 1;

        [STAThread]
        public static void Main()
        {
            StandInModel model = SampleModel();
            Application.Run(Open(model, new StandInView(model)));
        }

        /// <summary>
        /// Does the host's part: registers the plug-in for structure events, hands each of its
        /// events on to Explorer.OnEvent and opens the Model Explorer.
        /// </summary>
        public static Explorer Open(StandInModel model, StandInView view)
        {
            model.ModelEvent += delegate(long clientID, int eventID, int data)
            {
                if (clientID == ClientID)
                    Explorer.OnEvent(eventID, data);
            };
            ((IModelPrivate_KC)model).RegisterClient(ClientID, StandInModel.StructureChanged);
            Explorer.Display(Marshal.GetIUnknownForObject(model), Marshal.GetIUnknownForObject(view), 0, new IntPtr(ClientID));
            return Application.OpenForms.OfType<Explorer>().Last();
        }

        /// <summary>
        /// A few sections of different shapes, one with a child section and an item, and loose
        /// items of each item class, on named layers and one on none.
        /// </summary>
        public static StandInModel SampleModel()
        {
            StandInModel model = new StandInModel();
            StandInSection plate = Shape(model.Box(40, 4, 30), "Base plate", "Parts", 0, 0, 0);
            StandInSection shaft = Shape(model.Cylinder(5, 5, 40), "Shaft", "Parts", 0, 4, 0);
            Shape(model.Sphere(8), "Ball", "", 20, 12, 0);
            Shape(model.Ellipse(12, 6), "Outline", "Sketch", 0, 0, 20);
            StandInSection collar = Shape(model.Torus(7, 1.5), "Collar", "Parts", 0, 30, 0);
            model.TakeOut(collar);
            model.AddItem(collar, shaft);
            model.AddItem(new StandInItem(model, "Shaft note", Explorer.KernelCadClassId.eLabel3DId, "Notes"), shaft);
            model.AddItem(new StandInItem(model, "Title", Explorer.KernelCadClassId.eLabel3DId, "Notes"), null);
            model.AddItem(new StandInItem(model, "Front view", Explorer.KernelCadClassId.eViewPointId, "Views"), null);
            model.AddItem(new StandInItem(model, "Plate width", Explorer.KernelCadClassId.eMeasurementId, "Notes"), null);
            model.AddItem(new StandInItem(model, "Logo", Explorer.KernelCadClassId.eOverlayId, ""), null);
            model.AddItem(new StandInItem(model, "Callout", Explorer.KernelCadClassId.eSmartLabelId, "Notes"), null);
            return model;
        }

        private static StandInSection Shape(SydaNex.ISection iSection, string name, string layer, double x, double y, double z)
        {
            StandInSection section = (StandInSection)iSection;
            section.SetName(name);
            section.Layer = layer;
            section.SetOrigin(x, y, z);
            return section;
        }
    }
}
