using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using KernelStandIn;
using UiBase;
using Xunit;

namespace Edit.Tests
{
    /// <summary>
    /// The number boxes of the dialogs, the selection set's rules and the shape builder's checks.
    /// </summary>
    public class ControlsTests
    {
        /// <summary>
        /// Whether the box lets a typed key through to its text.
        /// </summary>
        static bool Lets(TextBox box, char key)
        {
            // A fresh KeyPressEventArgs has Handled false, so a box that refuses the key must set
            // it; !Handled afterwards means the key would reach the text.
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            ExplorerWindow.Raise(box, "OnKeyPress", e);
            return !e.Handled;
        }

        [Fact]
        public void NumberBoxesLetOnlyNumberKeysThroughAndReadBadTextAsZero()
        {
            // The sign and separator come from the current culture, so the keys sent match
            // whatever culture runs the test.
            NumberFormatInfo format = CultureInfo.CurrentCulture.NumberFormat;
            IntegerTextBox integers = new IntegerTextBox();
            // The keys in order are a digit, the minus sign, backspace, the decimal separator and
            // a letter. The integer box passes the first three and refuses the separator and the
            // letter.
            Assert.Equal(new[] { true, true, true, false, false }, ("7" + format.NegativeSign + "\b" + format.NumberDecimalSeparator + "a").Select(key => Lets(integers, key)));
            // Setting Text directly skips the key filter. '12a' does not parse as a whole, so it
            // reads as 0 rather than 12 or an exception.
            integers.Text = "12a";
            Assert.Equal(0, integers.IntegerValue);

            DoubleTextBox doubles = new DoubleTextBox();
            // The double box also passes the decimal separator but refuses 'e', so exponent
            // notation cannot be typed in.
            Assert.Equal(new[] { true, true, true, true, false }, ("7" + format.NegativeSign + "\b" + format.NumberDecimalSeparator + "e").Select(key => Lets(doubles, key)));
            doubles.Text = "x1";
            Assert.Equal(0, doubles.DoubleValue);
            // The value is written with the current culture, so it parses back to exactly -2.5.
            doubles.Text = (-2.5).ToString(CultureInfo.CurrentCulture);
            Assert.Equal(-2.5, doubles.DoubleValue);
        }

        [Fact]
        public void HighlightedTextBoxIsLightGreenWhileFocused()
        {
            // The form is shown so focus can really move between controls, and using disposes it
            // afterwards.
            using (Form form = new Form())
            {
                HighlightedTextBox box = new HighlightedTextBox();
                // The second box gives focus somewhere to go, so leaving the highlighted box can
                // be checked.
                TextBox other = new TextBox { Top = 30 };
                form.Controls.AddRange(new Control[] { other, box });
                form.Show();
                Color normal = box.BackColor;
                box.Focus();
                // DoEvents lets the focus messages be handled before the colour is read.
                Application.DoEvents();
                Assert.Equal(Color.LightGreen, box.BackColor);
                other.Focus();
                Application.DoEvents();
                // On leaving, the box returns to the colour it had before focus, not to a fixed
                // colour.
                Assert.Equal(normal, box.BackColor);
            }
        }

        [Fact]
        public void RangesWalkBackThenForwardAndLeaveTheAnchorOut()
        {
            // In tree order the nodes are A, A1, A1a, A2, B, C, C1.
            TreeView tree = new TreeView();
            TreeNode a = tree.Nodes.Add("A"), a1 = a.Nodes.Add("A1"), a1a = a1.Nodes.Add("A1a"), a2 = a.Nodes.Add("A2");
            TreeNode b = tree.Nodes.Add("B"), c = tree.Nodes.Add("C"), c1 = c.Nodes.Add("C1");
            TreeNodesSelectionSet set = new TreeNodesSelectionSet(tree);
            ArrayList range = new ArrayList();

            // The anchor A1 comes before C1, so the range is collected from C1 backwards and stops
            // short of A1. The anchor is left out, and A1's child A1a comes last.
            set.GetSemiRange(a1, c1, range);
            Assert.Equal(new[] { c1, c, b, a2, a1a }, range.Cast<TreeNode>());
            // The anchor C comes after A1, so the walk goes forward from A1 and stops before C.
            // The reused list holds only the new range, so each call replaces its contents.
            set.GetSemiRange(c, a1, range);
            Assert.Equal(new[] { a1, a1a, a2, b }, range.Cast<TreeNode>());
            // An anchor that is not in the tree is never met, so the walk runs forward from B to
            // the last node, C1.
            set.GetSemiRange(new TreeNode("elsewhere"), b, range);
            Assert.Equal(new[] { b, c, c1 }, range.Cast<TreeNode>());
        }

        [Fact]
        public void OnlyOneObjectFromEachBranchAndNotNone()
        {
            TreeView tree = new TreeView();
            TreeNode a = tree.Nodes.Add("A"), a1 = a.Nodes.Add("A1"), a1a = a1.Nodes.Add("A1a");
            TreeNode c = tree.Nodes.Add("C"), c1 = c.Nodes.Add("C1");
            TreeNodesSelectionSet set = new TreeNodesSelectionSet(tree);
            // An empty set fails the rule: at least one node must be selected.
            Assert.False(set.IsOnlyOneObjectFromEachBranchSelected());
            set.Add(a1);
            set.Add(c1);
            // A1 and C1 lie under different top-level nodes.
            Assert.True(set.IsOnlyOneObjectFromEachBranchSelected());
            // Adding A1a, which lies under the already selected A1, breaks the rule.
            set.Add(a1a);
            Assert.False(set.IsOnlyOneObjectFromEachBranchSelected());
        }

        [Theory]
        [InlineData("cylinder", "Circle radius should be positive value")]
        [InlineData("cone", "Cone height should be positive value")]
        [InlineData("sphere", "Sphere radius should be positive value")]
        [InlineData("disk", "Disk inner radius should be positive value")]
        [InlineData("disk resolution", "Resolution must be between 1 and 10000")]
        [InlineData("box", "Box height should be positive value")]
        [InlineData("torus", "Torus tube radius should be positive value")]
        [InlineData("torus resolution", "Resolution must be between 1 and 10000")]
        [InlineData("circle", "Circle radius should be positive value")]
        [InlineData("ellipse", "Ellipse small radius should be positive value")]
        public void ShapesRefuseAZeroSizeOrResolutionWithTheirMessage(string shape, string message)
        {
            StandInModel model = new StandInModel();
            StdShapeBuilder builder = new StdShapeBuilder(new ModelExp(model));
            // The frame origin is set so that each call below differs from a valid one only in the
            // value under test.
            builder.SetSectionLocalFrameOrigin(Point3d.NewPoint());
            Action make;
            // Each case spoils one value. Cone(1, 0, 15) has a zero height. The torus tube of 1e-9
            // still counts as not positive. A resolution of 0 or 10001 falls just outside 1 to
            // 10000.
            switch (shape)
            {
                case "cylinder": make = () => builder.Cylinder(0, 1, 15); break;
                case "cone": make = () => builder.Cone(1, 0, 15); break;
                case "sphere": make = () => builder.Sphere(0, 15); break;
                case "disk": make = () => builder.Disk(0, 1, 15); break;
                case "disk resolution": make = () => builder.Disk(1, 2, 0); break;
                case "box": make = () => builder.Box(1, 0, 1); break;
                case "torus": make = () => builder.Torus(2, 1e-9, 15); break;
                case "torus resolution": make = () => builder.Torus(2, 1, 10001); break;
                case "circle": make = () => builder.Circle(0); break;
                default: make = () => builder.Ellipse(2, 0); break;
            }
            // Assert.Throws<Exception> requires exactly System.Exception, not a subtype, and the
            // message must match word for word.
            Assert.Equal(message, Assert.Throws<Exception>(make).Message);
            // A refused shape adds no section to the model.
            Assert.Empty(model.Sections);
        }
    }
}
