using System;
using System.Linq;
using System.Windows.Forms;
using KernelStandIn;
using UiBase;
using Xunit;

namespace Edit.Tests
{
    /// <summary>
    /// Action > New Object: the New Standard Object dialog answered through its own controls.
    /// </summary>
    public class NewObjectTests
    {
        /// <summary>
        /// Looks a control up by its control name, so every name passed in must match the dialog's
        /// designer names exactly.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control
        {
            return ExplorerWindow.Find<T>(parent, name);
        }

        /// <summary>
        /// The test fails if AnswerDialog returns false. The answer lambda runs against the dialog
        /// opened by the menu click.
        /// </summary>
        static void NewObject(ExplorerWindow w, Action<NewStandardObjectForm> answer)
        {
            Assert.True(ExplorerWindow.AnswerDialog(() => w.Menu("Action", "New Object"), answer));
        }

        /// <summary>
        /// Chooses the shape and technology, then types the name, as the name follows the shape.
        /// </summary>
        static void Choose(Form dialog, string shape, bool bSplines, string name)
        {
            // The radio name is built as "rb" plus the shape, so shape strings must match the
            // control suffixes, e.g. "Cylinder" selects rbCylinder.
            Find<RadioButton>(dialog, "rb" + shape).Checked = true;
            Find<RadioButton>(dialog, bSplines ? "rbTechnologySpline" : "rbTechnology3DS").Checked = true;
            Find<TextBox>(dialog, "tbName").Text = name;
        }

        static void Press(Form dialog, string button)
        {
            Find<Button>(dialog, button).PerformClick();
        }

        /// <summary>
        /// Each row types space-separated name=value pairs into text boxes. For Box, Circle and
        /// Ellipse, which type no resolution box, the row expects resolution 0. Parameters show how
        /// sizes map: Cylinder radius 3 and height 7 give {3, 3, 7}, and Cone base 4 and height 6
        /// give {4, 0, 6}.
        /// </summary>
        [Theory]
        [InlineData("Cylinder", "tbCylinderRadius=3 tbCylinderHeight=7 tbCylinderGeomResolution=20", "Cylinder", new double[] { 3, 3, 7 }, 20)]
        [InlineData("Cone", "tbConeBaseRadius=4 tbConeHeight=6 tbConeGeomResolution=9", "Cone", new double[] { 4, 0, 6 }, 9)]
        [InlineData("Disk", "tbDiskInnerRadius=1 tbDiskOuterRadius=5 tbDiskGeomResolution=12", "Disk", new double[] { 1, 5 }, 12)]
        [InlineData("Sphere", "tbSphereRadius=2 tbSphereGeomResolution=30", "Sphere", new double[] { 2 }, 30)]
        [InlineData("Box", "tbBoxWidth=1 tbBoxHeight=2 tbBoxLength=3", "Box", new double[] { 1, 2, 3 }, 0)]
        [InlineData("Torus", "tbTorusRadius=5 tbTorusTubeRadius=1 tbTorusGeomResolution=8", "Torus", new double[] { 5, 1 }, 8)]
        [InlineData("Circle", "tbCircleRadius=4", "Circle", new double[] { 4 }, 0)]
        [InlineData("Ellipse", "tbEllipseRadius1=6 tbEllipseRadius2=3", "Ellipse", new double[] { 6, 3 }, 0)]
        public void EachSizedShapeIsMadeWithTheTypedNameSizesAndLocation(string shape, string boxes, string type, double[] parameters, int resolution)
        {
            using (ExplorerWindow w = new ExplorerWindow())
            {
                NewObject(w, d =>
                {
                    Choose(d, shape, false, "My " + shape);
                    // "tbConeHeight=6" splits into box[0] "tbConeHeight" and box[1] "6", so names
                    // and values may contain neither spaces nor '='.
                    foreach (string[] box in boxes.Split(' ').Select(b => b.Split('=')))
                        Find<TextBox>(d, box[0]).Text = box[1];
                    Find<Point3dTextBox>(d, "tbInitialLocation").Point = Point3d.NewPoint(1, 2, 3);
                    Press(d, "btnOK");
                });
                // The new section is taken as the last one, which relies on the model appending
                // sections.
                StandInSection made = w.Model.Sections.Last();
                Assert.Equal(new object[] { "My " + shape, type, resolution }, new object[] { made.GetName(), made.Type, made.Resolution });
                Assert.Equal(parameters, made.Parameters);
                Assert.Equal(new double[] { 1, 2, 3 }, made.Origin);
                // The typed name must also appear among the explorer tree's node names, not only
                // in the model.
                Assert.Contains("My " + shape, w.Names(w.Tree.Nodes));
            }
        }

        [Fact]
        public void TriangleAndLineTakeTheirPoints()
        {
            using (ExplorerWindow w = new ExplorerWindow())
            {
                NewObject(w, d =>
                {
                    Choose(d, "Triangle", false, "Wedge");
                    // Only the third point is typed. The first two vertices, (0,0,0) and (10,0,0),
                    // are the dialog's defaults.
                    Find<Point3dTextBox>(d, "tbTrianglePoint3").Point = Point3d.NewPoint(0, 0, 9);
                    Press(d, "btnOK");
                });
                NewObject(w, d =>
                {
                    Choose(d, "Line", false, "Axis");
                    // Only the end point is typed, so the start (10,-20,10) asserted below is the
                    // default.
                    Find<Point3dTextBox>(d, "tbLineEndPoint").Point = Point3d.NewPoint(4, 5, 6);
                    Press(d, "btnOK");
                });
                StandInSection triangle = w.Section("Wedge"), line = w.Section("Axis");
                Assert.Equal(new[] { new double[] { 0, 0, 0 }, new double[] { 10, 0, 0 }, new double[] { 0, 0, 9 } }, triangle.Vertices);
                Assert.Equal(new[] { new double[] { 10, -20, 10 }, new double[] { 4, 5, 6 } }, line.Vertices);
                Assert.Equal(new[] { "Triangle", "Line" }, new[] { triangle.Type, line.Type });
            }
        }

        [Fact]
        public void RayPointsAlongItsDirectionFromAStartOffTheOrigin()
        {
            using (ExplorerWindow w = new ExplorerWindow())
            {
                NewObject(w, d =>
                {
                    // The ray's origin becomes its single vertex. The direction goes to Parameters
                    // with its length 5 kept, not scaled to 1.
                    Choose(d, "Ray", false, "Beam");
                    Find<Point3dTextBox>(d, "tbRayOrigin").Point = Point3d.NewPoint(1, 2, 3);
                    Find<Point3dTextBox>(d, "tbRayDirection").Point = Point3d.NewPoint(0, 0, 5);
                    Press(d, "btnOK");
                });
                StandInSection ray = w.Section("Beam");
                Assert.Equal("Ray", ray.Type);
                Assert.Equal(new double[] { 1, 2, 3 }, ray.Vertices.Single());
                Assert.Equal(new double[] { 0, 0, 5 }, ray.Parameters);
            }
        }

        /// <summary>
        /// Lists the visible buttons with the given text from top to bottom, so an index picks a
        /// row as seen; hidden rows are skipped.
        /// </summary>
        static Button[] RowButtons(Control panel, string text)
        {
            return panel.Controls.OfType<Button>().Where(b => b.Text == text && b.Visible).OrderBy(b => b.Top).ToArray();
        }

        [Fact]
        public void PolygonVerticesAreAddedEditedByClickingAndDeleted()
        {
            using (ExplorerWindow w = new ExplorerWindow())
            {
                NewObject(w, d =>
                {
                    Choose(d, "Polygon", false, "Plate outline");
                    PolygonEditPanel panel = Find<PolygonEditPanel>(d, "pnlEditPolygonVertices");
                    // Pressing "+" on the first row inserts a row below it, which shows the vertex
                    // list's scroll bar. The inserted point is therefore the second visible box,
                    // index 1.
                    RowButtons(panel, "+")[0].PerformClick();
                    Assert.True(Find<VScrollBar>(d, "sbVertexListScroll").Visible);
                    Point3dTextBox inserted = panel.Controls.OfType<Point3dTextBox>().Where(b => b.Visible).OrderBy(b => b.Top).ElementAt(1);
                    // A click on the point box opens a Point3dEditForm. Z is left untouched and
                    // stays 0, which gives the text "0 ; -5 ; 0".
                    Assert.True(ExplorerWindow.AnswerDialog<Point3dEditForm>(() => ExplorerWindow.Raise(inserted, "OnClick", EventArgs.Empty), p =>
                    {
                        Find<TextBox>(p, "tbX").Text = "0";
                        Find<TextBox>(p, "tbY").Text = "-5";
                        Press(p, "btnOK");
                    }));
                    Assert.Equal("0 ; -5 ; 0", inserted.Text);
                    // After the insert there are five rows, and "X" on the fourth deletes it. This
                    // leaves the four vertices asserted below.
                    RowButtons(panel, "X")[3].PerformClick();
                    Press(d, "btnOK");
                });
                StandInSection polygon = w.Section("Plate outline");
                Assert.Equal(SydaNex.EDrawPrimitive.ePolygon, polygon.DrawMode);
                Assert.Equal(new[] { new double[] { -10, 0, 0 }, new double[] { 0, -5, 0 }, new double[] { 10, -10, 0 }, new double[] { -20, 20, 0 } }, polygon.Vertices);
            }
        }

        [Fact]
        public void BSplinesMakeOccSectionsAndTheChoiceCarriesToTheNextDialog()
        {
            using (ExplorerWindow w = new ExplorerWindow())
            {
                NewObject(w, d =>
                {
                    Choose(d, "Sphere", true, "Spline ball");
                    Find<TextBox>(d, "tbSphereRadius").Text = "4";
                    Press(d, "btnOK");
                });
                NewObject(w, d =>
                {
                    // The spline choice from the previous dialog is still selected when the next
                    // dialog opens.
                    Assert.True(Find<RadioButton>(d, "rbTechnologySpline").Checked);
                    Choose(d, "Polygon", true, "Spline polygon");
                    Press(d, "btnOK");
                });
                NewObject(w, d =>
                {
                    // Choosing 3DS and then cancelling must add no section.
                    Find<RadioButton>(d, "rbTechnology3DS").Checked = true;
                    Press(d, "btnCancel");
                });
                StandInSection ball = w.Section("Spline ball"), polygon = w.Section("Spline polygon");
                Assert.Equal(Explorer.KernelCadClassId.eSectionOccId, ball.ClassId);
                Assert.Equal(new double[] { 4 }, ball.Parameters);
                Assert.Equal(Explorer.KernelCadClassId.eSectionOccId, polygon.ClassId);
                // A spline polygon keeps the default four vertices.
                Assert.Equal(4, polygon.Vertices.Count);
            }
        }

        [Fact]
        public void ABadValueShowsItsMessageAndKeepsTheDialogOpen()
        {
            using (ExplorerWindow w = new ExplorerWindow())
            {
                string message = null;
                NewObject(w, d =>
                {
                    Choose(d, "Circle", false, "Nothing");
                    Find<TextBox>(d, "tbCircleRadius").Text = "0";
                    // OK with radius 0 raises a message box. Its text is captured and the box is
                    // closed from inside the answer.
                    Assert.True(ExplorerWindow.AnswerDialog<Form>(() => Press(d, "btnOK"), box =>
                    {
                        message = ExplorerWindow.MessageText(box);
                        box.Close();
                    }));
                    // After the rejection the dialog is still shown, so it has to be cancelled
                    // explicitly.
                    Assert.True(d.Visible);
                    Press(d, "btnCancel");
                });
                Assert.Equal("Circle radius should be positive value", message);
                // The model must still hold 4 sections, so neither the rejected OK nor Cancel
                // added one.
                Assert.Equal(4, w.Model.Sections.Count);
            }
        }

        [Fact]
        public void DefaultsFollowTheUnitSizeAndTheLocationBoxFollowsTheType()
        {
            using (ExplorerWindow w = new ExplorerWindow())
            {
                NewObject(w, d =>
                {
                    // With the default model, the radius is 10 here, against 1 for the empty model
                    // below; that difference is what shows the defaults scale with the unit size.
                    Assert.Equal(new[] { 10.0, 20.0, 30.0, 10.0, 20.0 }, new[] { "tbCylinderRadius", "tbCylinderHeight", "tbBoxLength", "tbDiskInnerRadius", "tbDiskOuterRadius" }.Select(b => Find<DoubleTextBox>(d, b).DoubleValue));
                    Assert.Equal("New cylinder", Find<TextBox>(d, "tbName").Text);
                    foreach (string shape in new[] { "Triangle", "Polygon", "Line", "Ray", "Cylinder", "Torus", "Circle", "Ellipse" })
                    {
                        Find<RadioButton>(d, "rb" + shape).Checked = true;
                        // The location group is enabled only for shapes not defined by their own
                        // points: Triangle, Polygon, Line and Ray disable it.
                        bool placed = shape != "Triangle" && shape != "Polygon" && shape != "Line" && shape != "Ray";
                        Assert.Equal(placed, Find<GroupBox>(d, "gbInitialLocation").Enabled);
                    }
                    Press(d, "btnCancel");
                });
            }
            // A model with no extent has a unit size of 1.
            using (ExplorerWindow w = new ExplorerWindow(new StandInModel()))
            {
                NewObject(w, d =>
                {
                    Assert.Equal(1.0, Find<DoubleTextBox>(d, "tbCylinderRadius").DoubleValue);
                    Press(d, "btnCancel");
                });
            }
        }
    }
}
