/*
 * Keeps a list of rows, each made of four new controls sized and placed after the designer's
 * placeholders. InsertRow and DeleteRow change the list and the panel's controls together, then
 * LayoutRows renumbers every row and moves it by its offset from the scroll bar's first visible
 * row. Initialize must run before any row is added, since rows copy the placeholders' sizes and
 * layout reads the scroll bar.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace UiBase
{
    /// <summary>
    /// Lists the vertices of a polygon, one row each: index label, point box, "X" that deletes
    /// the vertex and "+" that inserts one after it. Rows are copied from the hidden placeholder
    /// controls the designer puts in the panel, and the scroll bar shows when they overflow.
    /// </summary>
    class PolygonEditPanel : Panel
    {
        private class Row
        {
            public Label Index;
            public Point3dTextBox Vertex;
            public Button Delete;
            public Button Add;
        }

        private List<Row> m_rows = new List<Row>();
        private Label m_indexPlaceholder;
        private Point3dTextBox m_vertexPlaceholder;
        private Button m_deletePlaceholder;
        private Button m_addPlaceholder;
        private VScrollBar m_scroll;

        /// <summary>
        /// Finds the placeholders; call it once the designer has filled the panel.
        /// </summary>
        public void Initialize()
        {
            // Every child is matched by type, so this should run while only the placeholders are
            // present; a button whose text is "+" becomes the add placeholder and any other button
            // the delete one.
            foreach (Control control in Controls)
            {
                if (control is Label)
                    m_indexPlaceholder = (Label)control;
                else if (control is Point3dTextBox)
                    m_vertexPlaceholder = (Point3dTextBox)control;
                else if (control is VScrollBar)
                    m_scroll = (VScrollBar)control;
                else if (control is Button && control.Text == "+")
                    m_addPlaceholder = (Button)control;
                else if (control is Button)
                    m_deletePlaceholder = (Button)control;
            }
            // The panel must hold a VScrollBar, since the handler is attached to it here.
            m_scroll.ValueChanged += new EventHandler(sbScroll_ValueChanged);
        }

        public void AddVervex(SydaNex.DIPoint point)
        {
            InsertRow(m_rows.Count, point);
        }

        public List<SydaNex.DIPoint> GetVertices()
        {
            List<SydaNex.DIPoint> vertices = new List<SydaNex.DIPoint>();
            // Each Point read returns a copy, so changing the list leaves the rows unchanged.
            foreach (Row row in m_rows)
                vertices.Add(row.Vertex.Point);
            return vertices;
        }

        private void InsertRow(int index, SydaNex.DIPoint point)
        {
            Row row = new Row();
            row.Index = new Label();
            row.Index.Size = m_indexPlaceholder.Size;
            row.Vertex = new Point3dTextBox();
            row.Vertex.Size = m_vertexPlaceholder.Size;
            row.Vertex.ReadOnly = true;
            row.Vertex.Cursor = m_vertexPlaceholder.Cursor;
            row.Vertex.TextAlign = m_vertexPlaceholder.TextAlign;
            row.Vertex.Point = point;
            row.Delete = NewRowButton(m_deletePlaceholder, 1);
            row.Delete.Click += delegate { DeleteRow(row); };
            row.Add = NewRowButton(m_addPlaceholder, 0);
            // The position is looked up at click time because earlier inserts and deletes shift
            // the row; the new vertex starts as a copy of this one and goes right after it.
            row.Add.Click += delegate { InsertRow(m_rows.IndexOf(row) + 1, row.Vertex.Point); };
            m_rows.Insert(index, row);
            Controls.AddRange(new Control[] { row.Index, row.Vertex, row.Delete, row.Add });
            LayoutRows();
        }

        private Button NewRowButton(Button placeholder, int imageIndex)
        {
            Button button = new Button();
            button.Size = placeholder.Size;
            button.Text = placeholder.Text;
            ImageList images = Edit.Explorer.g_EditPolygonPanelImageList;
            // Image 1 marks delete and 0 add; without the list or enough images the button shows
            // only the placeholder's text.
            if (images != null && images.Images.Count > imageIndex)
                button.Image = images.Images[imageIndex];
            return button;
        }

        private void DeleteRow(Row row)
        {
            m_rows.Remove(row);
            // All four controls leave the panel and are disposed; the remaining rows are then
            // moved up and renumbered.
            foreach (Control control in new Control[] { row.Index, row.Vertex, row.Delete, row.Add })
            {
                Controls.Remove(control);
                control.Dispose();
            }
            LayoutRows();
        }

        /// <summary>
        /// Places the rows one under another from the scroll bar's first row on, numbered from 1.
        /// </summary>
        private void LayoutRows()
        {
            // Example: a 20-pixel vertex box gives a 24-pixel row, and a 100-pixel high panel then
            // shows 4 rows.
            int rowHeight = m_vertexPlaceholder.Height + 4;
            // At least 1, so a panel shorter than one row still gets a nonzero LargeChange.
            int visibleRows = Math.Max(1, ClientSize.Height / rowHeight);
            m_scroll.Visible = m_rows.Count > visibleRows;
            m_scroll.LargeChange = visibleRows;
            // With 6 rows and 4 visible, Maximum is 5 and LargeChange 4, so the bar reaches at
            // most 2, the same bound the next lines enforce.
            m_scroll.Maximum = Math.Max(0, m_rows.Count - 1);
            if (m_scroll.Value > Math.Max(0, m_rows.Count - visibleRows))
                m_scroll.Value = Math.Max(0, m_rows.Count - visibleRows);
            int first = m_scroll.Visible ? m_scroll.Value : 0;
            for (int i = 0; i < m_rows.Count; i++)
            {
                // Rows before the first visible one get negative offsets and sit above the visible
                // area.
                int offset = (i - first) * rowHeight;
                Row row = m_rows[i];
                row.Index.Text = String.Format("Vtx {0}:", i + 1);
                row.Index.Location = new System.Drawing.Point(m_indexPlaceholder.Left, m_indexPlaceholder.Top + offset);
                row.Vertex.Location = new System.Drawing.Point(m_vertexPlaceholder.Left, m_vertexPlaceholder.Top + offset);
                row.Delete.Location = new System.Drawing.Point(m_deletePlaceholder.Left, m_deletePlaceholder.Top + offset);
                row.Add.Location = new System.Drawing.Point(m_addPlaceholder.Left, m_addPlaceholder.Top + offset);
            }
        }

        private void sbScroll_ValueChanged(object sender, EventArgs e)
        {
            LayoutRows();
        }
    }
}
