using System;
using System.Windows.Forms;
namespace UiBase
{
    /// <summary>
    /// Shows a point as "x ; y ; z". The designer makes it read-only with a hand cursor: a click
    /// opens a small dialog that edits X, Y and Z.
    /// </summary>
    class Point3dTextBox : TextBox
    {
        private SydaNex.DIPoint m_point = Edit.Point3d.NewPoint();

        /// <summary>
        /// Hands out and takes copies, so no caller shares the box's own array.
        /// </summary>
        public SydaNex.DIPoint Point {
            get {
                return Edit.Point3d.NewPoint(m_point.x[0], m_point.x[1], m_point.x[2]);
            }
            set {
                m_point = Edit.Point3d.NewPoint(value.x[0], value.x[1], value.x[2]);
                Text = String.Format("{0} ; {1} ; {2}", value.x[0], value.x[1], value.x[2]);
            }
        }

        protected override void OnClick(EventArgs e) {
            base.OnClick(e);
            using (Point3dEditForm form = new Point3dEditForm(Point)) {
                if (form.ShowDialog(FindForm()) == DialogResult.OK)
                    Point = form.Point;
            }
        }
    }
}
