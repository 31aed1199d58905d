/*
 * Gathers a translation, a rotation angle with its axis, a coordinate system choice and a local
 * frame origin from number boxes and radio buttons. Each button raises an event with no arguments,
 * and the listener then reads the read-only properties, so it gets whatever the boxes hold at
 * click time. The owner enables or disables the Apply, Reset Orientation and origin controls
 * through the Enable properties and pushes the current origin in with SetLocalFrameOrigin.
 */
using System;
using System.Windows.Forms;
using UiBase;

namespace Edit
{
    /// <summary>
    /// The window behind the Explorer's "Position and Orientation" button. It only collects the
    /// values and raises events; the Explorer applies them to the selection. Closing the window
    /// hides it, so one instance serves the Explorer's whole life.
    /// </summary>
    public class PositionAndOrientationForm : Form
    {
        /// <summary>
        /// Carries no arguments; handlers pull what they need from TranslateBy, RotateBy,
        /// TransformationAxis, TransformCoordSystem and LocalFrameOrigin.
        /// </summary>
        public delegate void PositionAndOrientationFormEvent();

        public event PositionAndOrientationFormEvent ApplyTransformation;
        public event PositionAndOrientationFormEvent ResetOrientation;
        /// <summary>
        /// Raised only after a user close has been turned into a hide, not when the window really
        /// closes.
        /// </summary>
        public event PositionAndOrientationFormEvent CloseForm;
        public event PositionAndOrientationFormEvent MoveLocalFrameOrigin;

        public enum Axis
        {
            X,
            Y,
            Z
        }

        public enum CoordSystem
        {
            Local,
            Global
        }

        public struct TranslateValue
        {
            public double x;
            public double y;
            public double z;
        }

        public struct LocalFrameOriginCoords
        {
            public double x;
            public double y;
            public double z;
        }

        private GroupBox gbTranslate;
        private Label lblTranslateX;
        private DoubleTextBox tbTranslateX;
        private Label lblTranslateY;
        private DoubleTextBox tbTranslateY;
        private Label lblTranslateZ;
        private DoubleTextBox tbTranslateZ;
        private GroupBox gbRotate;
        private Label lblRotateBy;
        private DoubleTextBox tbRotateBy;
        private RadioButton rbAxisX;
        private RadioButton rbAxisY;
        private RadioButton rbAxisZ;
        private GroupBox gbCoordSystem;
        private RadioButton rbLocal;
        private RadioButton rbGlobal;
        private Button btnApply;
        private Button btnResetOrientation;
        private GroupBox gbLocalFrameOrigin;
        private Label lblOriginX;
        private DoubleTextBox tbOriginX;
        private Label lblOriginY;
        private DoubleTextBox tbOriginY;
        private Label lblOriginZ;
        private DoubleTextBox tbOriginZ;
        private Button btnMoveOrigin;
        private Button btnClose;

        public PositionAndOrientationForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Enables or disables the whole origin group, its Move origin button included.
        /// </summary>
        public bool EnableLocalFrameOrigin
        {
            get { return gbLocalFrameOrigin.Enabled; }
            set { gbLocalFrameOrigin.Enabled = value; }
        }

        public bool EnableApplyButton
        {
            get { return btnApply.Enabled; }
            set { btnApply.Enabled = value; }
        }

        public bool EnableResetOrientationButton
        {
            get { return btnResetOrientation.Enabled; }
            set { btnResetOrientation.Enabled = value; }
        }

        /// <summary>
        /// The boxes format with four decimals in the current culture, so 1.23456 shows as 1.2346
        /// and LocalFrameOrigin then reads 1.2346 back.
        /// </summary>
        public void SetLocalFrameOrigin(double x, double y, double z)
        {
            tbOriginX.DoubleValue = x;
            tbOriginY.DoubleValue = y;
            tbOriginZ.DoubleValue = z;
        }

        /// <summary>
        /// A new value on each read; a box whose text does not parse counts as 0, so an empty X box
        /// gives x = 0.
        /// </summary>
        public TranslateValue TranslateBy
        {
            get
            {
                TranslateValue value = new TranslateValue();
                value.x = tbTranslateX.DoubleValue;
                value.y = tbTranslateY.DoubleValue;
                value.z = tbTranslateZ.DoubleValue;
                return value;
            }
        }

        /// <summary>
        /// The angle in degrees.
        /// </summary>
        public double RotateBy
        {
            get { return tbRotateBy.DoubleValue; }
        }

        public Axis TransformationAxis
        {
            // Y and Z are tested first; with neither checked the result is X, which is also the
            // designer's default.
            get
            {
                if (rbAxisY.Checked)
                    return Axis.Y;
                if (rbAxisZ.Checked)
                    return Axis.Z;
                return Axis.X;
            }
        }

        public CoordSystem TransformCoordSystem
        {
            // Local is checked by default; any state other than Global reads as Local.
            get { return rbGlobal.Checked ? CoordSystem.Global : CoordSystem.Local; }
        }

        public LocalFrameOriginCoords LocalFrameOrigin
        {
            get
            {
                LocalFrameOriginCoords value = new LocalFrameOriginCoords();
                value.x = tbOriginX.DoubleValue;
                value.y = tbOriginY.DoubleValue;
                value.z = tbOriginZ.DoubleValue;
                return value;
            }
        }

        /// <summary>
        /// The parameter holds the event's delegate, so the null test and the call see the same
        /// one; null means nothing is subscribed.
        /// </summary>
        private static void Raise(PositionAndOrientationFormEvent formEvent)
        {
            if (formEvent != null)
                formEvent();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            Raise(ApplyTransformation);
        }

        private void btnResetOrientation_Click(object sender, EventArgs e)
        {
            Raise(ResetOrientation);
        }

        private void btnMoveOrigin_Click(object sender, EventArgs e)
        {
            Raise(MoveLocalFrameOrigin);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Close() goes through OnFormClosing, where a user close becomes a hide.
            Close();
        }

        /// <summary>
        /// A user's close only hides the window, so it can be shown again.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes for other reasons, such as the application exiting, go through and really
            // close the window without raising CloseForm.
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            // Cancelling keeps the form and its entered values for the next Show.
            e.Cancel = true;
            Hide();
            Raise(CloseForm);
        }

        private void InitializeComponent()
        {
            this.gbTranslate = new System.Windows.Forms.GroupBox();
            this.lblTranslateX = new System.Windows.Forms.Label();
            this.tbTranslateX = new DoubleTextBox();
            this.lblTranslateY = new System.Windows.Forms.Label();
            this.tbTranslateY = new DoubleTextBox();
            this.lblTranslateZ = new System.Windows.Forms.Label();
            this.tbTranslateZ = new DoubleTextBox();
            this.gbRotate = new System.Windows.Forms.GroupBox();
            this.lblRotateBy = new System.Windows.Forms.Label();
            this.tbRotateBy = new DoubleTextBox();
            this.rbAxisX = new System.Windows.Forms.RadioButton();
            this.rbAxisY = new System.Windows.Forms.RadioButton();
            this.rbAxisZ = new System.Windows.Forms.RadioButton();
            this.gbCoordSystem = new System.Windows.Forms.GroupBox();
            this.rbLocal = new System.Windows.Forms.RadioButton();
            this.rbGlobal = new System.Windows.Forms.RadioButton();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnResetOrientation = new System.Windows.Forms.Button();
            this.gbLocalFrameOrigin = new System.Windows.Forms.GroupBox();
            this.lblOriginX = new System.Windows.Forms.Label();
            this.tbOriginX = new DoubleTextBox();
            this.lblOriginY = new System.Windows.Forms.Label();
            this.tbOriginY = new DoubleTextBox();
            this.lblOriginZ = new System.Windows.Forms.Label();
            this.tbOriginZ = new DoubleTextBox();
            this.btnMoveOrigin = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.gbTranslate.SuspendLayout();
            this.gbRotate.SuspendLayout();
            this.gbCoordSystem.SuspendLayout();
            this.gbLocalFrameOrigin.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbTranslate
            // 
            this.gbTranslate.Controls.Add(this.lblTranslateX);
            this.gbTranslate.Controls.Add(this.tbTranslateX);
            this.gbTranslate.Controls.Add(this.lblTranslateY);
            this.gbTranslate.Controls.Add(this.tbTranslateY);
            this.gbTranslate.Controls.Add(this.lblTranslateZ);
            this.gbTranslate.Controls.Add(this.tbTranslateZ);
            this.gbTranslate.Location = new System.Drawing.Point(12, 12);
            this.gbTranslate.Name = "gbTranslate";
            this.gbTranslate.Size = new System.Drawing.Size(236, 50);
            this.gbTranslate.TabIndex = 0;
            this.gbTranslate.TabStop = false;
            this.gbTranslate.Text = "Translate by";
            // 
            // lblTranslateX
            // 
            this.lblTranslateX.AutoSize = true;
            this.lblTranslateX.Location = new System.Drawing.Point(5, 22);
            this.lblTranslateX.Name = "lblTranslateX";
            this.lblTranslateX.Size = new System.Drawing.Size(17, 13);
            this.lblTranslateX.TabIndex = 0;
            this.lblTranslateX.Text = "X:";
            // 
            // tbTranslateX
            // 
            this.tbTranslateX.Location = new System.Drawing.Point(24, 19);
            this.tbTranslateX.Name = "tbTranslateX";
            this.tbTranslateX.Size = new System.Drawing.Size(50, 20);
            this.tbTranslateX.TabIndex = 1;
            // 
            // lblTranslateY
            // 
            this.lblTranslateY.AutoSize = true;
            this.lblTranslateY.Location = new System.Drawing.Point(81, 22);
            this.lblTranslateY.Name = "lblTranslateY";
            this.lblTranslateY.Size = new System.Drawing.Size(17, 13);
            this.lblTranslateY.TabIndex = 2;
            this.lblTranslateY.Text = "Y:";
            // 
            // tbTranslateY
            // 
            this.tbTranslateY.Location = new System.Drawing.Point(100, 19);
            this.tbTranslateY.Name = "tbTranslateY";
            this.tbTranslateY.Size = new System.Drawing.Size(50, 20);
            this.tbTranslateY.TabIndex = 3;
            // 
            // lblTranslateZ
            // 
            this.lblTranslateZ.AutoSize = true;
            this.lblTranslateZ.Location = new System.Drawing.Point(157, 22);
            this.lblTranslateZ.Name = "lblTranslateZ";
            this.lblTranslateZ.Size = new System.Drawing.Size(17, 13);
            this.lblTranslateZ.TabIndex = 4;
            this.lblTranslateZ.Text = "Z:";
            // 
            // tbTranslateZ
            // 
            this.tbTranslateZ.Location = new System.Drawing.Point(176, 19);
            this.tbTranslateZ.Name = "tbTranslateZ";
            this.tbTranslateZ.Size = new System.Drawing.Size(50, 20);
            this.tbTranslateZ.TabIndex = 5;
            // 
            // gbRotate
            // 
            this.gbRotate.Controls.Add(this.lblRotateBy);
            this.gbRotate.Controls.Add(this.tbRotateBy);
            this.gbRotate.Controls.Add(this.rbAxisX);
            this.gbRotate.Controls.Add(this.rbAxisY);
            this.gbRotate.Controls.Add(this.rbAxisZ);
            this.gbRotate.Location = new System.Drawing.Point(12, 68);
            this.gbRotate.Name = "gbRotate";
            this.gbRotate.Size = new System.Drawing.Size(236, 72);
            this.gbRotate.TabIndex = 1;
            this.gbRotate.TabStop = false;
            this.gbRotate.Text = "Rotate";
            // 
            // lblRotateBy
            // 
            this.lblRotateBy.AutoSize = true;
            this.lblRotateBy.Location = new System.Drawing.Point(6, 22);
            this.lblRotateBy.Name = "lblRotateBy";
            this.lblRotateBy.Size = new System.Drawing.Size(79, 13);
            this.lblRotateBy.TabIndex = 0;
            this.lblRotateBy.Text = "Angle (degrees):";
            // 
            // tbRotateBy
            // 
            this.tbRotateBy.Location = new System.Drawing.Point(99, 19);
            this.tbRotateBy.Name = "tbRotateBy";
            this.tbRotateBy.Size = new System.Drawing.Size(70, 20);
            this.tbRotateBy.TabIndex = 1;
            // 
            // rbAxisX
            // 
            this.rbAxisX.AutoSize = true;
            this.rbAxisX.Checked = true;
            this.rbAxisX.Location = new System.Drawing.Point(9, 45);
            this.rbAxisX.Name = "rbAxisX";
            this.rbAxisX.Size = new System.Drawing.Size(50, 17);
            this.rbAxisX.TabIndex = 2;
            this.rbAxisX.TabStop = true;
            this.rbAxisX.Text = "X axis";
            this.rbAxisX.UseVisualStyleBackColor = true;
            // 
            // rbAxisY
            // 
            this.rbAxisY.AutoSize = true;
            this.rbAxisY.Location = new System.Drawing.Point(86, 45);
            this.rbAxisY.Name = "rbAxisY";
            this.rbAxisY.Size = new System.Drawing.Size(50, 17);
            this.rbAxisY.TabIndex = 3;
            this.rbAxisY.Text = "Y axis";
            this.rbAxisY.UseVisualStyleBackColor = true;
            // 
            // rbAxisZ
            // 
            this.rbAxisZ.AutoSize = true;
            this.rbAxisZ.Location = new System.Drawing.Point(163, 45);
            this.rbAxisZ.Name = "rbAxisZ";
            this.rbAxisZ.Size = new System.Drawing.Size(50, 17);
            this.rbAxisZ.TabIndex = 4;
            this.rbAxisZ.Text = "Z axis";
            this.rbAxisZ.UseVisualStyleBackColor = true;
            // 
            // gbCoordSystem
            // 
            this.gbCoordSystem.Controls.Add(this.rbLocal);
            this.gbCoordSystem.Controls.Add(this.rbGlobal);
            this.gbCoordSystem.Location = new System.Drawing.Point(12, 146);
            this.gbCoordSystem.Name = "gbCoordSystem";
            this.gbCoordSystem.Size = new System.Drawing.Size(236, 45);
            this.gbCoordSystem.TabIndex = 2;
            this.gbCoordSystem.TabStop = false;
            this.gbCoordSystem.Text = "Coordinate system";
            // 
            // rbLocal
            // 
            this.rbLocal.AutoSize = true;
            this.rbLocal.Checked = true;
            this.rbLocal.Location = new System.Drawing.Point(9, 19);
            this.rbLocal.Name = "rbLocal";
            this.rbLocal.Size = new System.Drawing.Size(51, 17);
            this.rbLocal.TabIndex = 0;
            this.rbLocal.TabStop = true;
            this.rbLocal.Text = "Local";
            this.rbLocal.UseVisualStyleBackColor = true;
            // 
            // rbGlobal
            // 
            this.rbGlobal.AutoSize = true;
            this.rbGlobal.Location = new System.Drawing.Point(86, 19);
            this.rbGlobal.Name = "rbGlobal";
            this.rbGlobal.Size = new System.Drawing.Size(55, 17);
            this.rbGlobal.TabIndex = 1;
            this.rbGlobal.Text = "Global";
            this.rbGlobal.UseVisualStyleBackColor = true;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(12, 197);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(115, 23);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnResetOrientation
            // 
            this.btnResetOrientation.Location = new System.Drawing.Point(133, 197);
            this.btnResetOrientation.Name = "btnResetOrientation";
            this.btnResetOrientation.Size = new System.Drawing.Size(115, 23);
            this.btnResetOrientation.TabIndex = 4;
            this.btnResetOrientation.Text = "Reset Orientation";
            this.btnResetOrientation.UseVisualStyleBackColor = true;
            this.btnResetOrientation.Click += new System.EventHandler(this.btnResetOrientation_Click);
            // 
            // gbLocalFrameOrigin
            // 
            this.gbLocalFrameOrigin.Controls.Add(this.lblOriginX);
            this.gbLocalFrameOrigin.Controls.Add(this.tbOriginX);
            this.gbLocalFrameOrigin.Controls.Add(this.lblOriginY);
            this.gbLocalFrameOrigin.Controls.Add(this.tbOriginY);
            this.gbLocalFrameOrigin.Controls.Add(this.lblOriginZ);
            this.gbLocalFrameOrigin.Controls.Add(this.tbOriginZ);
            this.gbLocalFrameOrigin.Controls.Add(this.btnMoveOrigin);
            this.gbLocalFrameOrigin.Location = new System.Drawing.Point(12, 230);
            this.gbLocalFrameOrigin.Name = "gbLocalFrameOrigin";
            this.gbLocalFrameOrigin.Size = new System.Drawing.Size(236, 79);
            this.gbLocalFrameOrigin.TabIndex = 5;
            this.gbLocalFrameOrigin.TabStop = false;
            this.gbLocalFrameOrigin.Text = "Local frame origin";
            // 
            // lblOriginX
            // 
            this.lblOriginX.AutoSize = true;
            this.lblOriginX.Location = new System.Drawing.Point(5, 22);
            this.lblOriginX.Name = "lblOriginX";
            this.lblOriginX.Size = new System.Drawing.Size(17, 13);
            this.lblOriginX.TabIndex = 0;
            this.lblOriginX.Text = "X:";
            // 
            // tbOriginX
            // 
            this.tbOriginX.Location = new System.Drawing.Point(24, 19);
            this.tbOriginX.Name = "tbOriginX";
            this.tbOriginX.Size = new System.Drawing.Size(50, 20);
            this.tbOriginX.TabIndex = 1;
            // 
            // lblOriginY
            // 
            this.lblOriginY.AutoSize = true;
            this.lblOriginY.Location = new System.Drawing.Point(81, 22);
            this.lblOriginY.Name = "lblOriginY";
            this.lblOriginY.Size = new System.Drawing.Size(17, 13);
            this.lblOriginY.TabIndex = 2;
            this.lblOriginY.Text = "Y:";
            // 
            // tbOriginY
            // 
            this.tbOriginY.Location = new System.Drawing.Point(100, 19);
            this.tbOriginY.Name = "tbOriginY";
            this.tbOriginY.Size = new System.Drawing.Size(50, 20);
            this.tbOriginY.TabIndex = 3;
            // 
            // lblOriginZ
            // 
            this.lblOriginZ.AutoSize = true;
            this.lblOriginZ.Location = new System.Drawing.Point(157, 22);
            this.lblOriginZ.Name = "lblOriginZ";
            this.lblOriginZ.Size = new System.Drawing.Size(17, 13);
            this.lblOriginZ.TabIndex = 4;
            this.lblOriginZ.Text = "Z:";
            // 
            // tbOriginZ
            // 
            this.tbOriginZ.Location = new System.Drawing.Point(176, 19);
            this.tbOriginZ.Name = "tbOriginZ";
            this.tbOriginZ.Size = new System.Drawing.Size(50, 20);
            this.tbOriginZ.TabIndex = 5;
            // 
            // btnMoveOrigin
            // 
            this.btnMoveOrigin.Location = new System.Drawing.Point(9, 47);
            this.btnMoveOrigin.Name = "btnMoveOrigin";
            this.btnMoveOrigin.Size = new System.Drawing.Size(115, 23);
            this.btnMoveOrigin.TabIndex = 6;
            this.btnMoveOrigin.Text = "Move origin";
            this.btnMoveOrigin.UseVisualStyleBackColor = true;
            this.btnMoveOrigin.Click += new System.EventHandler(this.btnMoveOrigin_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(133, 315);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(115, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // PositionAndOrientationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 350);
            this.Controls.Add(this.gbTranslate);
            this.Controls.Add(this.gbRotate);
            this.Controls.Add(this.gbCoordSystem);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnResetOrientation);
            this.Controls.Add(this.gbLocalFrameOrigin);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PositionAndOrientationForm";
            this.ShowInTaskbar = false;
            this.Text = "Position and Orientation";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.gbTranslate.ResumeLayout(false);
            this.gbTranslate.PerformLayout();
            this.gbRotate.ResumeLayout(false);
            this.gbRotate.PerformLayout();
            this.gbCoordSystem.ResumeLayout(false);
            this.gbCoordSystem.PerformLayout();
            this.gbLocalFrameOrigin.ResumeLayout(false);
            this.gbLocalFrameOrigin.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
