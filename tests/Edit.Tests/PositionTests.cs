/*
 * Drives the Position and Orientation window, opened by the Explorer's btnPosition for the
 * selected tree items, and checks section origins and orientation matrices. Values are typed into
 * the window's DoubleTextBox fields, radio buttons pick the frame and axis, and btnApply applies
 * translation then rotation. The window is one instance held in the Explorer's m_poForm field and
 * is reused across openings.
 */
using System.Linq;
using System.Windows.Forms;
using KernelStandIn;
using UiBase;
using Xunit;

namespace Edit.Tests
{
    /// <summary>
    /// The Position and Orientation window, opened with the Explorer's button.
    /// </summary>
    public class PositionTests
    {
        static void Type(Form po, string box, double value)
        {
            ExplorerWindow.Find<DoubleTextBox>(po, box).DoubleValue = value;
        }

        static void Apply(Form po, double x, double y, double z, double angle)
        {
            Type(po, "tbTranslateX", x);
            Type(po, "tbTranslateY", y);
            Type(po, "tbTranslateZ", z);
            Type(po, "tbRotateBy", angle);
            ExplorerWindow.Find<Button>(po, "btnApply").PerformClick();
        }

        static void Check(Form po, string radio)
        {
            ExplorerWindow.Find<RadioButton>(po, radio).Checked = true;
        }

        /// <summary>
        /// Compares element-wise to 9 decimal places, since rotations leave tiny floating residues,
        /// e.g. from cos 90°.
        /// </summary>
        static void AssertNear(double[] expected, double[] actual)
        {
            Assert.Equal(expected.Length, actual.Length);
            for (int i = 0; i < expected.Length; i++)
                Assert.Equal(expected[i], actual[i], 9);
        }

        [Fact]
        public void TranslateRotateResetMoveOriginAndCloseToHide()
        {
            using (ExplorerWindow w = new ExplorerWindow())
            {
                StandInSection ball = w.Section("Ball");
                w.Click("Ball");
                w.PressButton("btnPosition");
                PositionAndOrientationForm po = w.Field<PositionAndOrientationForm>("m_poForm");
                Assert.True(po.Visible);
                // The first apply below shows the ball starts at (20,12,0).
                Assert.Equal(20, ExplorerWindow.Find<DoubleTextBox>(po, "tbOriginX").DoubleValue);

                Apply(po, 1, 2, 3, 0);
                AssertNear(new double[] { 21, 14, 3 }, ball.Origin);
                Check(po, "rbAxisZ");
                // With the local Z axis, a 90° turn rotates the ball's own frame, so a later local
                // X step of 1 moves it along global Y.
                Apply(po, 0, 0, 0, 90);
                Apply(po, 1, 0, 0, 0);
                // The local X axis now points along the global Y axis.
                AssertNear(new double[] { 21, 15, 3 }, ball.Origin);

                Check(po, "rbGlobal");
                // In the global frame, translation comes before rotation about the global origin.
                // (21,15,3) plus (1,0,0) gives (22,15,3), and turning that 90° about Z gives
                // (-15,22,3). Two 90° turns make 180°, hence diag(-1,-1,1).
                Apply(po, 1, 0, 0, 90);
                AssertNear(new double[] { -15, 22, 3 }, ball.Origin);
                AssertNear(new double[] { -1, 0, 0, 0, -1, 0, 0, 0, 1 }, ball.Orientation);
                ExplorerWindow.Find<Button>(po, "btnResetOrientation").PerformClick();
                AssertNear(new double[] { 1, 0, 0, 0, 1, 0, 0, 0, 1 }, ball.Orientation);

                Type(po, "tbOriginX", 5);
                Type(po, "tbOriginY", 6);
                Type(po, "tbOriginZ", 7);
                ExplorerWindow.Find<Button>(po, "btnMoveOrigin").PerformClick();
                AssertNear(new double[] { 5, 6, 7 }, ball.Origin);

                ExplorerWindow.Find<Button>(po, "btnClose").PerformClick();
                // Closing only hides the window, so pressing btnPosition shows the same instance
                // again.
                Assert.False(po.Visible || po.IsDisposed);
                w.PressButton("btnPosition");
                Assert.True(po.Visible);
            }
        }

        [Fact]
        public void ApplyTakesOneObjectPerBranchAndTheOriginASingleSection()
        {
            using (ExplorerWindow w = new ExplorerWindow())
            {
                PositionAndOrientationForm po = w.Field<PositionAndOrientationForm>("m_poForm");
                w.Click("Ball");
                // A control-click adds to the selection. With two sections selected, the local
                // frame origin is disabled.
                w.Click("Base plate", control: true);
                w.PressButton("btnPosition");
                Assert.False(po.EnableLocalFrameOrigin);
                // One apply moves every selected section by the same z step.
                Apply(po, 0, 0, 1, 0);
                AssertNear(new double[] { 20, 12, 1 }, w.Section("Ball").Origin);
                AssertNear(new double[] { 0, 0, 1 }, w.Section("Base plate").Origin);

                w.Click("Shaft");
                // Selecting a parent together with its child in one branch disables both
                // btnPosition and Apply.
                w.Click("Shaft/Collar", control: true);
                Assert.False(w.Control<Button>("btnPosition").Enabled || po.EnableApplyButton);
                // Title selected alone leaves Apply and Reset Orientation disabled.
                w.Click("Title");
                Assert.False(po.EnableApplyButton || po.EnableResetOrientationButton);
            }
        }
    }
}
