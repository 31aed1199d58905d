/*
 * Text box that turns light green while it has focus: Enter saves the current background colour
 * and applies the highlight, and Leave puts the saved colour back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace Edit
{
    class HighlightedTextBox:TextBox
    {
        public HighlightedTextBox(){
            this.Leave += new EventHandler(tbHighlightedTextBox_Leave);
            this.Enter += new EventHandler(tbHighlightedTextBox_Enter);
        }

        private Color m_nornalBkColor;
        private void tbHighlightedTextBox_Enter(object sender, EventArgs e) {

            // Saved on every Enter, so a BackColor set while the box is unfocused is what Leave
            // restores.
            m_nornalBkColor = this.BackColor;
            this.BackColor = Color.LightGreen;
        }
        private void tbHighlightedTextBox_Leave(object sender, EventArgs e) {
            this.BackColor = m_nornalBkColor;
        }
    }
}
