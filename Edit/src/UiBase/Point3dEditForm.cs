/*
 * Loads a point's three coordinates into number boxes and, when OK closes the dialog, hands them
 * back as a new point; Enter and Escape act as OK and Cancel.
 */
using System;
using System.Windows.Forms;
namespace UiBase
{
    /// <summary>
    /// The small dialog behind Point3dTextBox: X, Y and Z of one point.
    /// </summary>
    class Point3dEditForm : Form
    {
        private Label lblX;
        private Label lblY;
        private Label lblZ;
        private DoubleTextBox tbX;
        private DoubleTextBox tbY;
        private DoubleTextBox tbZ;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// The point's array must hold at least three elements.
        /// </summary>
        public Point3dEditForm(SydaNex.DIPoint point)
        {
            InitializeComponent();
            tbX.DoubleValue = point.x[0];
            tbY.DoubleValue = point.x[1];
            tbZ.DoubleValue = point.x[2];
        }

        public SydaNex.DIPoint Point
        {
            get { return Edit.Point3d.NewPoint(tbX.DoubleValue, tbY.DoubleValue, tbZ.DoubleValue); }
        }

        private void InitializeComponent()
        {
            this.lblX = new System.Windows.Forms.Label();
            this.lblY = new System.Windows.Forms.Label();
            this.lblZ = new System.Windows.Forms.Label();
            this.tbX = new DoubleTextBox();
            this.tbY = new DoubleTextBox();
            this.tbZ = new DoubleTextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblX
            // 
            this.lblX.AutoSize = true;
            this.lblX.Location = new System.Drawing.Point(12, 15);
            this.lblX.Name = "lblX";
            this.lblX.Size = new System.Drawing.Size(17, 13);
            this.lblX.TabIndex = 0;
            this.lblX.Text = "X:";
            // 
            // tbX
            // 
            this.tbX.Location = new System.Drawing.Point(35, 12);
            this.tbX.Name = "tbX";
            this.tbX.Size = new System.Drawing.Size(104, 20);
            this.tbX.TabIndex = 1;
            // 
            // lblY
            // 
            this.lblY.AutoSize = true;
            this.lblY.Location = new System.Drawing.Point(12, 41);
            this.lblY.Name = "lblY";
            this.lblY.Size = new System.Drawing.Size(17, 13);
            this.lblY.TabIndex = 2;
            this.lblY.Text = "Y:";
            // 
            // tbY
            // 
            this.tbY.Location = new System.Drawing.Point(35, 38);
            this.tbY.Name = "tbY";
            this.tbY.Size = new System.Drawing.Size(104, 20);
            this.tbY.TabIndex = 3;
            // 
            // lblZ
            // 
            this.lblZ.AutoSize = true;
            this.lblZ.Location = new System.Drawing.Point(12, 67);
            this.lblZ.Name = "lblZ";
            this.lblZ.Size = new System.Drawing.Size(17, 13);
            this.lblZ.TabIndex = 4;
            this.lblZ.Text = "Z:";
            // 
            // tbZ
            // 
            this.tbZ.Location = new System.Drawing.Point(35, 64);
            this.tbZ.Name = "tbZ";
            this.tbZ.Size = new System.Drawing.Size(104, 20);
            this.tbZ.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(12, 96);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(62, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(80, 96);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(62, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // Point3dEditForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(154, 131);
            this.Controls.Add(this.lblX);
            this.Controls.Add(this.tbX);
            this.Controls.Add(this.lblY);
            this.Controls.Add(this.tbY);
            this.Controls.Add(this.lblZ);
            this.Controls.Add(this.tbZ);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Point3dEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Point";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
