/*
 * Shows a dialog in which the user picks one of twelve shape kinds, edits its parameters and
 * builds it into a model through StdShapeBuilder. Load fills the panel and name tables, shrinks
 * the window, stacks the settings panels in one spot, fills in unit-scaled defaults and then
 * checks the cylinder button. After that, every radio change updates m_objectTypeSelected, and
 * that one field decides the visible panel, the suggested name and whether the initial location
 * box is enabled. OK builds the shape from the current values and closes the dialog only if the
 * build succeeds. Every close stores the technique choice in a static field for the next dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using UiBase;

namespace Edit
{
    public class NewStandardObjectForm : Form
    {
        /// <summary>
        /// The declaration order is relied on. EnableInitialLocationControls compares values with
        /// &lt;= eTorus and &gt;= eCircle, so inserting or moving a member changes which types get
        /// an initial location.
        /// </summary>
        private enum StandardObjectType
        {
            /// <summary>
            /// An explicit zero also makes eCylinder the value m_objectTypeSelected holds before
            /// Load assigns it, because an enum field starts at zero.
            /// </summary>
            eCylinder=0,
            eCone,
            eDisk,
            eSphere,
            eBox,
            eTorus,
            eTriangle,
            ePolygon,
            eLine,
            eRay,
            eCircle,
            eEllipse
        };



        /// <summary>
        /// This is static, so it outlives each dialog instance. It is written in OnFormClosing,
        /// which runs whether the dialog is closed with OK, with Cancel or by the frame.
        /// </summary>
        private static bool m_b3DSTechnologyLastSelection = true;
        /// <summary>
        /// This is the single selection state. It is read by panel visibility, the default name,
        /// initial location enabling and the build switch, and it is written only in Load and in
        /// SetCurrentVisibleSettingsPanelId.
        /// </summary>
        private StandardObjectType      m_objectTypeSelected;
        
        /// <summary>
        /// Maps each object type to its settings panel. The table is filled once in Load and is
        /// only iterated after that, so a type left out here would never have a panel shown.
        /// </summary>
        private Dictionary<StandardObjectType, Panel> m_settingPanels = new Dictionary<StandardObjectType, Panel>();
        /// <summary>
        /// This table is read with the indexer, not TryGetValue, so a type without an entry throws
        /// when it is selected.
        /// </summary>
        private Dictionary<StandardObjectType, string> m_defaultNames = new Dictionary<StandardObjectType, string>();
        /// <summary>
        /// The target model. It supplies the unit size for the defaults and is passed to both
        /// builders the dialog creates.
        /// </summary>
        private ModelExp                    m_model;
        #region designer

        private IContainer components;
        private Label lblName;
        private TextBox tbName;
        private GroupBox groupBox1;
        private Panel pnlObjectTypes;
        private RadioButton rbCylinder;
        private RadioButton rbCone;
        private RadioButton rbSphere;
        private RadioButton rbDisk;
        private RadioButton rbBox;
        private RadioButton rbTorus;
        private RadioButton rbTriangle;
        private RadioButton rbPolygon;
        private RadioButton rbLine;
        private RadioButton rbRay;
        private RadioButton rbCircle;
        private RadioButton rbEllipse;
        private Panel pnlCylinderSettings;
        private GroupBox groupBox2;
        private Panel pnlConeSettings;
        private DoubleTextBox tbCylinderHeight;
        private DoubleTextBox tbCylinderRadius;
        private Label label1;
        private Label label2;
        private GroupBox groupBox3;
        private Label label3;
        private DoubleTextBox tbConeHeight;
        private DoubleTextBox tbConeBaseRadius;
        private Label label4;
        private Button btnOK;
        private Button btnCancel;
        private Panel pnlDiskSettings;
        private GroupBox groupBox4;
        private Label label5;
        private DoubleTextBox tbDiskOuterRadius;
        private DoubleTextBox tbDiskInnerRadius;
        private Label label6;
        private Panel pnlBoxSettings;
        private GroupBox groupBox5;
        private Label label7;
        private DoubleTextBox tbBoxHeight;
        private DoubleTextBox tbBoxWidth;
        private Label label8;
        private Panel pnlTorusSettings;
        private GroupBox groupBox6;
        private Label label9;
        private DoubleTextBox tbTorusTubeRadius;
        private DoubleTextBox tbTorusRadius;
        private Label label10;
        private Panel pnlPolygonSettings;
        private GroupBox groupBox7;
        private Panel pnlLineSettings;
        private GroupBox groupBox8;
        private Label label13;
        private Point3dTextBox tbLineEndPoint;
        private Point3dTextBox tbLineStartPoint;
        private Label label14;
        private Panel pnlTriangleSettings;
        private GroupBox groupBox9;
        private Label label15;
        private Point3dTextBox tbTrianglePoint3;
        private Point3dTextBox tbTrianglePoint1;
        private Label label16;
        private Panel pnlCircleSettings;
        private GroupBox groupBox10;
        private DoubleTextBox tbCircleRadius;
        private Label label18;
        private Panel pnlRaySettings;
        private GroupBox groupBox11;
        private Panel pnlEllipseSetings;
        private GroupBox groupBox12;
        private Label label21;
        private DoubleTextBox tbEllipseRadius2;
        private DoubleTextBox tbEllipseRadius1;
        private Label label22;
        private Panel pnlSphereSettings;
        private GroupBox groupBox13;
        private DoubleTextBox tbSphereRadius;
        private Label label24;
        private IntegerTextBox tbCylinderGeomResolution;
        private Label label25;
        private IntegerTextBox tbConeGeomResolution;
        private Label label26;
        private IntegerTextBox tbDiskGeomResolution;
        private Label label27;
        private IntegerTextBox tbSphereGeomResolution;
        private Label label23;
        private Label label28;
        private DoubleTextBox tbBoxLength;
        private IntegerTextBox tbTorusGeomResolution;
        private Label label29;
        private Point3dTextBox tbTrianglePoint2;
        private Label label30;
        private Label label11;
        private Point3dTextBox tbRayOrigin;
        private Point3dTextBox tbRayDirection;
        private Label label12;
        private PolygonEditPanel pnlEditPolygonVertices;
        private VScrollBar sbVertexListScroll;
        private Point3dTextBox tbVertexPlaceholder;
        private Label lblVtxIndexPlaceholder;
        private Button btnAddVtxPlaceholder;
        private Button btnDeleteVtxPlaceholder;
        /// <summary>
        /// This panel holds no controls. Its size alone sets the final window size in ResizeDialog,
        /// and it covers the left column of name, type, location, settings and buttons.
        /// </summary>
        private Panel pnlFormSizeMarker;
        /// <summary>
        /// This group is enabled or disabled per type by EnableInitialLocationControls, and the
        /// point in it is passed to the builder as the section origin.
        /// </summary>
        private GroupBox gbInitialLocation;
        private Point3dTextBox tbInitialLocation;
        private GroupBox groupTechnology;
        private RadioButton rbTechnologySpline;
        private RadioButton rbTechnology3DS;

        /// <summary>
        /// Lays every settings panel out in a grid across a 989x647 client area, where each one can
        /// be edited. Load then shrinks the form and moves them all to one spot. All twelve type
        /// radio buttons share rbObjectTypeRadio_CheckedChanged, while the two technique buttons
        /// have no handler. The designer checks rbTechnology3DS, but Load replaces that with the
        /// remembered choice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewStandardObjectForm));
            this.lblName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlObjectTypes = new System.Windows.Forms.Panel();
            this.groupTechnology = new System.Windows.Forms.GroupBox();
            this.rbTechnologySpline = new System.Windows.Forms.RadioButton();
            this.rbTechnology3DS = new System.Windows.Forms.RadioButton();
            this.rbEllipse = new System.Windows.Forms.RadioButton();
            this.rbCircle = new System.Windows.Forms.RadioButton();
            this.rbRay = new System.Windows.Forms.RadioButton();
            this.rbLine = new System.Windows.Forms.RadioButton();
            this.rbPolygon = new System.Windows.Forms.RadioButton();
            this.rbTriangle = new System.Windows.Forms.RadioButton();
            this.rbTorus = new System.Windows.Forms.RadioButton();
            this.rbBox = new System.Windows.Forms.RadioButton();
            this.rbSphere = new System.Windows.Forms.RadioButton();
            this.rbDisk = new System.Windows.Forms.RadioButton();
            this.rbCone = new System.Windows.Forms.RadioButton();
            this.rbCylinder = new System.Windows.Forms.RadioButton();
            this.pnlCylinderSettings = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tbCylinderGeomResolution = new IntegerTextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbCylinderHeight = new DoubleTextBox();
            this.tbCylinderRadius = new DoubleTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlConeSettings = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tbConeGeomResolution = new IntegerTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.tbConeHeight = new DoubleTextBox();
            this.tbConeBaseRadius = new DoubleTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlDiskSettings = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tbDiskGeomResolution = new IntegerTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.tbDiskOuterRadius = new DoubleTextBox();
            this.tbDiskInnerRadius = new DoubleTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlBoxSettings = new System.Windows.Forms.Panel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label28 = new System.Windows.Forms.Label();
            this.tbBoxLength = new DoubleTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbBoxHeight = new DoubleTextBox();
            this.tbBoxWidth = new DoubleTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.pnlTorusSettings = new System.Windows.Forms.Panel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.tbTorusGeomResolution = new IntegerTextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tbTorusTubeRadius = new DoubleTextBox();
            this.tbTorusRadius = new DoubleTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.pnlPolygonSettings = new System.Windows.Forms.Panel();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.pnlEditPolygonVertices = new PolygonEditPanel();
            this.btnAddVtxPlaceholder = new System.Windows.Forms.Button();
            this.btnDeleteVtxPlaceholder = new System.Windows.Forms.Button();
            this.tbVertexPlaceholder = new Point3dTextBox();
            this.sbVertexListScroll = new System.Windows.Forms.VScrollBar();
            this.lblVtxIndexPlaceholder = new System.Windows.Forms.Label();
            this.pnlLineSettings = new System.Windows.Forms.Panel();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbLineEndPoint = new Point3dTextBox();
            this.tbLineStartPoint = new Point3dTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.pnlTriangleSettings = new System.Windows.Forms.Panel();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.tbTrianglePoint2 = new Point3dTextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.tbTrianglePoint3 = new Point3dTextBox();
            this.tbTrianglePoint1 = new Point3dTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.pnlCircleSettings = new System.Windows.Forms.Panel();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.tbCircleRadius = new DoubleTextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.pnlRaySettings = new System.Windows.Forms.Panel();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbRayOrigin = new Point3dTextBox();
            this.tbRayDirection = new Point3dTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.pnlEllipseSetings = new System.Windows.Forms.Panel();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tbEllipseRadius2 = new DoubleTextBox();
            this.tbEllipseRadius1 = new DoubleTextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.pnlSphereSettings = new System.Windows.Forms.Panel();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.tbSphereGeomResolution = new IntegerTextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tbSphereRadius = new DoubleTextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.pnlFormSizeMarker = new System.Windows.Forms.Panel();
            this.gbInitialLocation = new System.Windows.Forms.GroupBox();
            this.tbInitialLocation = new Point3dTextBox();
            this.groupBox1.SuspendLayout();
            this.pnlObjectTypes.SuspendLayout();
            this.groupTechnology.SuspendLayout();
            this.pnlCylinderSettings.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnlConeSettings.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.pnlDiskSettings.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.pnlBoxSettings.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.pnlTorusSettings.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.pnlPolygonSettings.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.pnlEditPolygonVertices.SuspendLayout();
            this.pnlLineSettings.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.pnlTriangleSettings.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.pnlCircleSettings.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.pnlRaySettings.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.pnlEllipseSetings.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.pnlSphereSettings.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.gbInitialLocation.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(35, 15);
            this.lblName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(38, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name:";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(75, 14);
            this.tbName.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(121, 20);
            this.tbName.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pnlObjectTypes);
            this.groupBox1.Location = new System.Drawing.Point(9, 37);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox1.Size = new System.Drawing.Size(211, 224);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Type";
            // 
            // pnlObjectTypes
            // 
            this.pnlObjectTypes.Controls.Add(this.groupTechnology);
            this.pnlObjectTypes.Controls.Add(this.rbEllipse);
            this.pnlObjectTypes.Controls.Add(this.rbCircle);
            this.pnlObjectTypes.Controls.Add(this.rbRay);
            this.pnlObjectTypes.Controls.Add(this.rbLine);
            this.pnlObjectTypes.Controls.Add(this.rbPolygon);
            this.pnlObjectTypes.Controls.Add(this.rbTriangle);
            this.pnlObjectTypes.Controls.Add(this.rbTorus);
            this.pnlObjectTypes.Controls.Add(this.rbBox);
            this.pnlObjectTypes.Controls.Add(this.rbSphere);
            this.pnlObjectTypes.Controls.Add(this.rbDisk);
            this.pnlObjectTypes.Controls.Add(this.rbCone);
            this.pnlObjectTypes.Controls.Add(this.rbCylinder);
            this.pnlObjectTypes.Location = new System.Drawing.Point(4, 17);
            this.pnlObjectTypes.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnlObjectTypes.Name = "pnlObjectTypes";
            this.pnlObjectTypes.Size = new System.Drawing.Size(202, 201);
            this.pnlObjectTypes.TabIndex = 0;
            // 
            // groupTechnology
            // 
            this.groupTechnology.Controls.Add(this.rbTechnologySpline);
            this.groupTechnology.Controls.Add(this.rbTechnology3DS);
            this.groupTechnology.Location = new System.Drawing.Point(7, 147);
            this.groupTechnology.Name = "groupTechnology";
            this.groupTechnology.Size = new System.Drawing.Size(185, 44);
            this.groupTechnology.TabIndex = 12;
            this.groupTechnology.TabStop = false;
            this.groupTechnology.Text = "Implementation Technology";
            // 
            // rbTechnologySpline
            // 
            this.rbTechnologySpline.AutoSize = true;
            this.rbTechnologySpline.Location = new System.Drawing.Point(109, 19);
            this.rbTechnologySpline.Name = "rbTechnologySpline";
            this.rbTechnologySpline.Size = new System.Drawing.Size(69, 17);
            this.rbTechnologySpline.TabIndex = 1;
            this.rbTechnologySpline.Text = "B-Splines";
            this.rbTechnologySpline.UseVisualStyleBackColor = true;
            // 
            // rbTechnology3DS
            // 
            this.rbTechnology3DS.AutoSize = true;
            this.rbTechnology3DS.Checked = true;
            this.rbTechnology3DS.Location = new System.Drawing.Point(13, 19);
            this.rbTechnology3DS.Name = "rbTechnology3DS";
            this.rbTechnology3DS.Size = new System.Drawing.Size(80, 17);
            this.rbTechnology3DS.TabIndex = 0;
            this.rbTechnology3DS.TabStop = true;
            this.rbTechnology3DS.Text = "3DS / SOR";
            this.rbTechnology3DS.UseVisualStyleBackColor = true;
            // 
            // rbEllipse
            // 
            this.rbEllipse.AutoSize = true;
            this.rbEllipse.Location = new System.Drawing.Point(116, 120);
            this.rbEllipse.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbEllipse.Name = "rbEllipse";
            this.rbEllipse.Size = new System.Drawing.Size(55, 17);
            this.rbEllipse.TabIndex = 11;
            this.rbEllipse.TabStop = true;
            this.rbEllipse.Text = "Ellipse";
            this.rbEllipse.UseVisualStyleBackColor = true;
            this.rbEllipse.CheckedChanged += new System.EventHandler(this.rbObjectTypeRadio_CheckedChanged);
            // 
            // rbCircle
            // 
            this.rbCircle.AutoSize = true;
            this.rbCircle.Location = new System.Drawing.Point(116, 98);
            this.rbCircle.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbCircle.Name = "rbCircle";
            this.rbCircle.Size = new System.Drawing.Size(51, 17);
            this.rbCircle.TabIndex = 10;
            this.rbCircle.TabStop = true;
            this.rbCircle.Text = "Circle";
            this.rbCircle.UseVisualStyleBackColor = true;
            this.rbCircle.CheckedChanged += new System.EventHandler(this.rbObjectTypeRadio_CheckedChanged);
            // 
            // rbRay
            // 
            this.rbRay.AutoSize = true;
            this.rbRay.Location = new System.Drawing.Point(116, 76);
            this.rbRay.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbRay.Name = "rbRay";
            this.rbRay.Size = new System.Drawing.Size(44, 17);
            this.rbRay.TabIndex = 9;
            this.rbRay.TabStop = true;
            this.rbRay.Text = "Ray";
            this.rbRay.UseVisualStyleBackColor = true;
            this.rbRay.CheckedChanged += new System.EventHandler(this.rbObjectTypeRadio_CheckedChanged);
            // 
            // rbLine
            // 
            this.rbLine.AutoSize = true;
            this.rbLine.Location = new System.Drawing.Point(116, 54);
            this.rbLine.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbLine.Name = "rbLine";
            this.rbLine.Size = new System.Drawing.Size(45, 17);
            this.rbLine.TabIndex = 8;
            this.rbLine.TabStop = true;
            this.rbLine.Text = "Line";
            this.rbLine.UseVisualStyleBackColor = true;
            this.rbLine.CheckedChanged += new System.EventHandler(this.rbObjectTypeRadio_CheckedChanged);
            // 
            // rbPolygon
            // 
            this.rbPolygon.AutoSize = true;
            this.rbPolygon.Location = new System.Drawing.Point(116, 32);
            this.rbPolygon.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbPolygon.Name = "rbPolygon";
            this.rbPolygon.Size = new System.Drawing.Size(63, 17);
            this.rbPolygon.TabIndex = 7;
            this.rbPolygon.TabStop = true;
            this.rbPolygon.Text = "Polygon";
            this.rbPolygon.UseVisualStyleBackColor = true;
            this.rbPolygon.CheckedChanged += new System.EventHandler(this.rbObjectTypeRadio_CheckedChanged);
            // 
            // rbTriangle
            // 
            this.rbTriangle.AutoSize = true;
            this.rbTriangle.Location = new System.Drawing.Point(116, 11);
            this.rbTriangle.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbTriangle.Name = "rbTriangle";
            this.rbTriangle.Size = new System.Drawing.Size(63, 17);
            this.rbTriangle.TabIndex = 6;
            this.rbTriangle.TabStop = true;
            this.rbTriangle.Text = "Triangle";
            this.rbTriangle.UseVisualStyleBackColor = true;
            this.rbTriangle.CheckedChanged += new System.EventHandler(this.rbObjectTypeRadio_CheckedChanged);
            // 
            // rbTorus
            // 
            this.rbTorus.AutoSize = true;
            this.rbTorus.Location = new System.Drawing.Point(19, 120);
            this.rbTorus.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbTorus.Name = "rbTorus";
            this.rbTorus.Size = new System.Drawing.Size(52, 17);
            this.rbTorus.TabIndex = 5;
            this.rbTorus.TabStop = true;
            this.rbTorus.Text = "Torus";
            this.rbTorus.UseVisualStyleBackColor = true;
            this.rbTorus.CheckedChanged += new System.EventHandler(this.rbObjectTypeRadio_CheckedChanged);
            // 
            // rbBox
            // 
            this.rbBox.AutoSize = true;
            this.rbBox.Location = new System.Drawing.Point(19, 98);
            this.rbBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbBox.Name = "rbBox";
            this.rbBox.Size = new System.Drawing.Size(43, 17);
            this.rbBox.TabIndex = 4;
            this.rbBox.TabStop = true;
            this.rbBox.Text = "Box";
            this.rbBox.UseVisualStyleBackColor = true;
            this.rbBox.CheckedChanged += new System.EventHandler(this.rbObjectTypeRadio_CheckedChanged);
            // 
            // rbSphere
            // 
            this.rbSphere.AutoSize = true;
            this.rbSphere.Location = new System.Drawing.Point(19, 76);
            this.rbSphere.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbSphere.Name = "rbSphere";
            this.rbSphere.Size = new System.Drawing.Size(59, 17);
            this.rbSphere.TabIndex = 3;
            this.rbSphere.TabStop = true;
            this.rbSphere.Text = "Sphere";
            this.rbSphere.UseVisualStyleBackColor = true;
            this.rbSphere.CheckedChanged += new System.EventHandler(this.rbObjectTypeRadio_CheckedChanged);
            // 
            // rbDisk
            // 
            this.rbDisk.AutoSize = true;
            this.rbDisk.Location = new System.Drawing.Point(19, 54);
            this.rbDisk.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbDisk.Name = "rbDisk";
            this.rbDisk.Size = new System.Drawing.Size(46, 17);
            this.rbDisk.TabIndex = 2;
            this.rbDisk.TabStop = true;
            this.rbDisk.Text = "Disk";
            this.rbDisk.UseVisualStyleBackColor = true;
            this.rbDisk.CheckedChanged += new System.EventHandler(this.rbObjectTypeRadio_CheckedChanged);
            // 
            // rbCone
            // 
            this.rbCone.AutoSize = true;
            this.rbCone.Location = new System.Drawing.Point(19, 32);
            this.rbCone.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbCone.Name = "rbCone";
            this.rbCone.Size = new System.Drawing.Size(50, 17);
            this.rbCone.TabIndex = 1;
            this.rbCone.TabStop = true;
            this.rbCone.Text = "Cone";
            this.rbCone.UseVisualStyleBackColor = true;
            this.rbCone.CheckedChanged += new System.EventHandler(this.rbObjectTypeRadio_CheckedChanged);
            // 
            // rbCylinder
            // 
            this.rbCylinder.AutoSize = true;
            this.rbCylinder.Location = new System.Drawing.Point(19, 11);
            this.rbCylinder.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbCylinder.Name = "rbCylinder";
            this.rbCylinder.Size = new System.Drawing.Size(62, 17);
            this.rbCylinder.TabIndex = 0;
            this.rbCylinder.TabStop = true;
            this.rbCylinder.Text = "Cylinder";
            this.rbCylinder.UseVisualStyleBackColor = true;
            this.rbCylinder.CheckedChanged += new System.EventHandler(this.rbObjectTypeRadio_CheckedChanged);
            // 
            // pnlCylinderSettings
            // 
            this.pnlCylinderSettings.Controls.Add(this.groupBox2);
            this.pnlCylinderSettings.Location = new System.Drawing.Point(9, 330);
            this.pnlCylinderSettings.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnlCylinderSettings.Name = "pnlCylinderSettings";
            this.pnlCylinderSettings.Size = new System.Drawing.Size(211, 129);
            this.pnlCylinderSettings.TabIndex = 3;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tbCylinderGeomResolution);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.tbCylinderHeight);
            this.groupBox2.Controls.Add(this.tbCylinderRadius);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(0, 5);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox2.Size = new System.Drawing.Size(211, 124);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Cylinder settings";
            // 
            // tbCylinderGeomResolution
            // 
            this.tbCylinderGeomResolution.IntegerValue = 0;
            this.tbCylinderGeomResolution.Location = new System.Drawing.Point(72, 84);
            this.tbCylinderGeomResolution.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbCylinderGeomResolution.Name = "tbCylinderGeomResolution";
            this.tbCylinderGeomResolution.Size = new System.Drawing.Size(104, 20);
            this.tbCylinderGeomResolution.TabIndex = 5;
            this.tbCylinderGeomResolution.Text = "0";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(12, 86);
            this.label25.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(60, 13);
            this.label25.TabIndex = 4;
            this.label25.Text = "Resolution:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(31, 58);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Height:";
            // 
            // tbCylinderHeight
            // 
            this.tbCylinderHeight.DoubleValue = 0;
            this.tbCylinderHeight.Location = new System.Drawing.Point(72, 56);
            this.tbCylinderHeight.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbCylinderHeight.Name = "tbCylinderHeight";
            this.tbCylinderHeight.Size = new System.Drawing.Size(104, 20);
            this.tbCylinderHeight.TabIndex = 2;
            this.tbCylinderHeight.Text = "0.0000";
            // 
            // tbCylinderRadius
            // 
            this.tbCylinderRadius.DoubleValue = 0;
            this.tbCylinderRadius.Location = new System.Drawing.Point(72, 28);
            this.tbCylinderRadius.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbCylinderRadius.Name = "tbCylinderRadius";
            this.tbCylinderRadius.Size = new System.Drawing.Size(104, 20);
            this.tbCylinderRadius.TabIndex = 1;
            this.tbCylinderRadius.Text = "0.0000";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 29);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Radius:";
            // 
            // pnlConeSettings
            // 
            this.pnlConeSettings.Controls.Add(this.groupBox3);
            this.pnlConeSettings.Location = new System.Drawing.Point(251, 10);
            this.pnlConeSettings.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnlConeSettings.Name = "pnlConeSettings";
            this.pnlConeSettings.Size = new System.Drawing.Size(211, 129);
            this.pnlConeSettings.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tbConeGeomResolution);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label26);
            this.groupBox3.Controls.Add(this.tbConeHeight);
            this.groupBox3.Controls.Add(this.tbConeBaseRadius);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Location = new System.Drawing.Point(0, 2);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox3.Size = new System.Drawing.Size(211, 124);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Cone settings";
            // 
            // tbConeGeomResolution
            // 
            this.tbConeGeomResolution.IntegerValue = 0;
            this.tbConeGeomResolution.Location = new System.Drawing.Point(84, 86);
            this.tbConeGeomResolution.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbConeGeomResolution.Name = "tbConeGeomResolution";
            this.tbConeGeomResolution.Size = new System.Drawing.Size(104, 20);
            this.tbConeGeomResolution.TabIndex = 9;
            this.tbConeGeomResolution.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(45, 58);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Height:";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(26, 87);
            this.label26.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(60, 13);
            this.label26.TabIndex = 8;
            this.label26.Text = "Resolution:";
            // 
            // tbConeHeight
            // 
            this.tbConeHeight.DoubleValue = 0;
            this.tbConeHeight.Location = new System.Drawing.Point(84, 57);
            this.tbConeHeight.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbConeHeight.Name = "tbConeHeight";
            this.tbConeHeight.Size = new System.Drawing.Size(104, 20);
            this.tbConeHeight.TabIndex = 2;
            this.tbConeHeight.Text = "0.0000";
            // 
            // tbConeBaseRadius
            // 
            this.tbConeBaseRadius.DoubleValue = 0;
            this.tbConeBaseRadius.Location = new System.Drawing.Point(84, 28);
            this.tbConeBaseRadius.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbConeBaseRadius.Name = "tbConeBaseRadius";
            this.tbConeBaseRadius.Size = new System.Drawing.Size(104, 20);
            this.tbConeBaseRadius.TabIndex = 1;
            this.tbConeBaseRadius.Text = "0.0000";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 30);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Base radius:";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(33, 472);
            this.btnOK.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(56, 21);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(140, 472);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(56, 21);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlDiskSettings
            // 
            this.pnlDiskSettings.Controls.Add(this.groupBox4);
            this.pnlDiskSettings.Location = new System.Drawing.Point(251, 152);
            this.pnlDiskSettings.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnlDiskSettings.Name = "pnlDiskSettings";
            this.pnlDiskSettings.Size = new System.Drawing.Size(211, 129);
            this.pnlDiskSettings.TabIndex = 5;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tbDiskGeomResolution);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.label27);
            this.groupBox4.Controls.Add(this.tbDiskOuterRadius);
            this.groupBox4.Controls.Add(this.tbDiskInnerRadius);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Location = new System.Drawing.Point(0, 2);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox4.Size = new System.Drawing.Size(211, 124);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Disk settings";
            // 
            // tbDiskGeomResolution
            // 
            this.tbDiskGeomResolution.IntegerValue = 0;
            this.tbDiskGeomResolution.Location = new System.Drawing.Point(84, 85);
            this.tbDiskGeomResolution.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbDiskGeomResolution.Name = "tbDiskGeomResolution";
            this.tbDiskGeomResolution.Size = new System.Drawing.Size(104, 20);
            this.tbDiskGeomResolution.TabIndex = 11;
            this.tbDiskGeomResolution.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 57);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Outer radius:";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(26, 86);
            this.label27.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(60, 13);
            this.label27.TabIndex = 10;
            this.label27.Text = "Resolution:";
            // 
            // tbDiskOuterRadius
            // 
            this.tbDiskOuterRadius.DoubleValue = 0;
            this.tbDiskOuterRadius.Location = new System.Drawing.Point(84, 55);
            this.tbDiskOuterRadius.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbDiskOuterRadius.Name = "tbDiskOuterRadius";
            this.tbDiskOuterRadius.Size = new System.Drawing.Size(104, 20);
            this.tbDiskOuterRadius.TabIndex = 2;
            this.tbDiskOuterRadius.Text = "0.0000";
            // 
            // tbDiskInnerRadius
            // 
            this.tbDiskInnerRadius.DoubleValue = 0;
            this.tbDiskInnerRadius.Location = new System.Drawing.Point(84, 25);
            this.tbDiskInnerRadius.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbDiskInnerRadius.Name = "tbDiskInnerRadius";
            this.tbDiskInnerRadius.Size = new System.Drawing.Size(104, 20);
            this.tbDiskInnerRadius.TabIndex = 1;
            this.tbDiskInnerRadius.Text = "0.0000";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(19, 28);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Inner radius:";
            // 
            // pnlBoxSettings
            // 
            this.pnlBoxSettings.Controls.Add(this.groupBox5);
            this.pnlBoxSettings.Location = new System.Drawing.Point(492, 10);
            this.pnlBoxSettings.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnlBoxSettings.Name = "pnlBoxSettings";
            this.pnlBoxSettings.Size = new System.Drawing.Size(211, 129);
            this.pnlBoxSettings.TabIndex = 5;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label28);
            this.groupBox5.Controls.Add(this.tbBoxLength);
            this.groupBox5.Controls.Add(this.label7);
            this.groupBox5.Controls.Add(this.tbBoxHeight);
            this.groupBox5.Controls.Add(this.tbBoxWidth);
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Location = new System.Drawing.Point(0, 2);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox5.Size = new System.Drawing.Size(211, 124);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Box settings";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(37, 89);
            this.label28.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(43, 13);
            this.label28.TabIndex = 5;
            this.label28.Text = "Length:";
            // 
            // tbBoxLength
            // 
            this.tbBoxLength.DoubleValue = 0;
            this.tbBoxLength.Location = new System.Drawing.Point(79, 87);
            this.tbBoxLength.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbBoxLength.Name = "tbBoxLength";
            this.tbBoxLength.Size = new System.Drawing.Size(104, 20);
            this.tbBoxLength.TabIndex = 4;
            this.tbBoxLength.Text = "0.0000";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(39, 58);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "Height:";
            // 
            // tbBoxHeight
            // 
            this.tbBoxHeight.DoubleValue = 0;
            this.tbBoxHeight.Location = new System.Drawing.Point(79, 56);
            this.tbBoxHeight.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbBoxHeight.Name = "tbBoxHeight";
            this.tbBoxHeight.Size = new System.Drawing.Size(104, 20);
            this.tbBoxHeight.TabIndex = 2;
            this.tbBoxHeight.Text = "0.0000";
            // 
            // tbBoxWidth
            // 
            this.tbBoxWidth.DoubleValue = 0;
            this.tbBoxWidth.Location = new System.Drawing.Point(79, 25);
            this.tbBoxWidth.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbBoxWidth.Name = "tbBoxWidth";
            this.tbBoxWidth.Size = new System.Drawing.Size(104, 20);
            this.tbBoxWidth.TabIndex = 1;
            this.tbBoxWidth.Text = "0.0000";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(43, 28);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(38, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Width:";
            // 
            // pnlTorusSettings
            // 
            this.pnlTorusSettings.Controls.Add(this.groupBox6);
            this.pnlTorusSettings.Location = new System.Drawing.Point(492, 152);
            this.pnlTorusSettings.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnlTorusSettings.Name = "pnlTorusSettings";
            this.pnlTorusSettings.Size = new System.Drawing.Size(211, 129);
            this.pnlTorusSettings.TabIndex = 5;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.tbTorusGeomResolution);
            this.groupBox6.Controls.Add(this.label29);
            this.groupBox6.Controls.Add(this.label9);
            this.groupBox6.Controls.Add(this.tbTorusTubeRadius);
            this.groupBox6.Controls.Add(this.tbTorusRadius);
            this.groupBox6.Controls.Add(this.label10);
            this.groupBox6.Location = new System.Drawing.Point(0, 2);
            this.groupBox6.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox6.Size = new System.Drawing.Size(211, 124);
            this.groupBox6.TabIndex = 4;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Torus settings";
            // 
            // tbTorusGeomResolution
            // 
            this.tbTorusGeomResolution.IntegerValue = 0;
            this.tbTorusGeomResolution.Location = new System.Drawing.Point(79, 87);
            this.tbTorusGeomResolution.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbTorusGeomResolution.Name = "tbTorusGeomResolution";
            this.tbTorusGeomResolution.Size = new System.Drawing.Size(104, 20);
            this.tbTorusGeomResolution.TabIndex = 13;
            this.tbTorusGeomResolution.Text = "0";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(21, 88);
            this.label29.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(60, 13);
            this.label29.TabIndex = 12;
            this.label29.Text = "Resolution:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(14, 59);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(66, 13);
            this.label9.TabIndex = 3;
            this.label9.Text = "Tube radius:";
            // 
            // tbTorusTubeRadius
            // 
            this.tbTorusTubeRadius.DoubleValue = 0;
            this.tbTorusTubeRadius.Location = new System.Drawing.Point(79, 58);
            this.tbTorusTubeRadius.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbTorusTubeRadius.Name = "tbTorusTubeRadius";
            this.tbTorusTubeRadius.Size = new System.Drawing.Size(104, 20);
            this.tbTorusTubeRadius.TabIndex = 2;
            this.tbTorusTubeRadius.Text = "0.0000";
            // 
            // tbTorusRadius
            // 
            this.tbTorusRadius.DoubleValue = 0;
            this.tbTorusRadius.Location = new System.Drawing.Point(79, 28);
            this.tbTorusRadius.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbTorusRadius.Name = "tbTorusRadius";
            this.tbTorusRadius.Size = new System.Drawing.Size(104, 20);
            this.tbTorusRadius.TabIndex = 1;
            this.tbTorusRadius.Text = "0.0000";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(38, 31);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(43, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Radius:";
            // 
            // pnlPolygonSettings
            // 
            this.pnlPolygonSettings.Controls.Add(this.groupBox7);
            this.pnlPolygonSettings.Location = new System.Drawing.Point(719, 10);
            this.pnlPolygonSettings.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnlPolygonSettings.Name = "pnlPolygonSettings";
            this.pnlPolygonSettings.Size = new System.Drawing.Size(211, 129);
            this.pnlPolygonSettings.TabIndex = 6;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.pnlEditPolygonVertices);
            this.groupBox7.Location = new System.Drawing.Point(0, 2);
            this.groupBox7.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox7.Size = new System.Drawing.Size(211, 124);
            this.groupBox7.TabIndex = 4;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Polygon settings";
            // 
            // pnlEditPolygonVertices
            // 
            this.pnlEditPolygonVertices.Controls.Add(this.btnAddVtxPlaceholder);
            this.pnlEditPolygonVertices.Controls.Add(this.btnDeleteVtxPlaceholder);
            this.pnlEditPolygonVertices.Controls.Add(this.tbVertexPlaceholder);
            this.pnlEditPolygonVertices.Controls.Add(this.sbVertexListScroll);
            this.pnlEditPolygonVertices.Controls.Add(this.lblVtxIndexPlaceholder);
            this.pnlEditPolygonVertices.Location = new System.Drawing.Point(4, 17);
            this.pnlEditPolygonVertices.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnlEditPolygonVertices.Name = "pnlEditPolygonVertices";
            this.pnlEditPolygonVertices.Size = new System.Drawing.Size(202, 100);
            this.pnlEditPolygonVertices.TabIndex = 0;
            // 
            // btnAddVtxPlaceholder
            // 
            this.btnAddVtxPlaceholder.Location = new System.Drawing.Point(164, 5);
            this.btnAddVtxPlaceholder.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnAddVtxPlaceholder.Name = "btnAddVtxPlaceholder";
            this.btnAddVtxPlaceholder.Size = new System.Drawing.Size(17, 19);
            this.btnAddVtxPlaceholder.TabIndex = 7;
            this.btnAddVtxPlaceholder.Text = "+";
            this.btnAddVtxPlaceholder.UseVisualStyleBackColor = true;
            this.btnAddVtxPlaceholder.Visible = false;
            // 
            // btnDeleteVtxPlaceholder
            // 
            this.btnDeleteVtxPlaceholder.Location = new System.Drawing.Point(146, 5);
            this.btnDeleteVtxPlaceholder.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnDeleteVtxPlaceholder.Name = "btnDeleteVtxPlaceholder";
            this.btnDeleteVtxPlaceholder.Size = new System.Drawing.Size(17, 19);
            this.btnDeleteVtxPlaceholder.TabIndex = 6;
            this.btnDeleteVtxPlaceholder.Text = "X";
            this.btnDeleteVtxPlaceholder.UseVisualStyleBackColor = true;
            this.btnDeleteVtxPlaceholder.Visible = false;
            // 
            // tbVertexPlaceholder
            // 
            this.tbVertexPlaceholder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbVertexPlaceholder.Location = new System.Drawing.Point(40, 6);
            this.tbVertexPlaceholder.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbVertexPlaceholder.Name = "tbVertexPlaceholder";
            this.tbVertexPlaceholder.ReadOnly = true;
            this.tbVertexPlaceholder.Size = new System.Drawing.Size(104, 20);
            this.tbVertexPlaceholder.TabIndex = 5;
            this.tbVertexPlaceholder.Text = "0 ; 0 ; 0";
            this.tbVertexPlaceholder.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbVertexPlaceholder.Visible = false;
            // 
            // sbVertexListScroll
            // 
            this.sbVertexListScroll.Location = new System.Drawing.Point(190, 0);
            this.sbVertexListScroll.Name = "sbVertexListScroll";
            this.sbVertexListScroll.Size = new System.Drawing.Size(15, 100);
            this.sbVertexListScroll.TabIndex = 0;
            this.sbVertexListScroll.Visible = false;
            // 
            // lblVtxIndexPlaceholder
            // 
            this.lblVtxIndexPlaceholder.Location = new System.Drawing.Point(2, 8);
            this.lblVtxIndexPlaceholder.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblVtxIndexPlaceholder.Name = "lblVtxIndexPlaceholder";
            this.lblVtxIndexPlaceholder.Size = new System.Drawing.Size(38, 14);
            this.lblVtxIndexPlaceholder.TabIndex = 4;
            this.lblVtxIndexPlaceholder.Text = "Vtx 1:";
            this.lblVtxIndexPlaceholder.Visible = false;
            // 
            // pnlLineSettings
            // 
            this.pnlLineSettings.Controls.Add(this.groupBox8);
            this.pnlLineSettings.Location = new System.Drawing.Point(719, 152);
            this.pnlLineSettings.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnlLineSettings.Name = "pnlLineSettings";
            this.pnlLineSettings.Size = new System.Drawing.Size(211, 129);
            this.pnlLineSettings.TabIndex = 5;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label13);
            this.groupBox8.Controls.Add(this.tbLineEndPoint);
            this.groupBox8.Controls.Add(this.tbLineStartPoint);
            this.groupBox8.Controls.Add(this.label14);
            this.groupBox8.Location = new System.Drawing.Point(0, 2);
            this.groupBox8.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox8.Size = new System.Drawing.Size(211, 124);
            this.groupBox8.TabIndex = 4;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Line settings";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(26, 72);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(55, 13);
            this.label13.TabIndex = 3;
            this.label13.Text = "End point:";
            // 
            // tbLineEndPoint
            // 
            this.tbLineEndPoint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbLineEndPoint.Location = new System.Drawing.Point(79, 71);
            this.tbLineEndPoint.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbLineEndPoint.Name = "tbLineEndPoint";
            this.tbLineEndPoint.ReadOnly = true;
            this.tbLineEndPoint.Size = new System.Drawing.Size(104, 20);
            this.tbLineEndPoint.TabIndex = 2;
            this.tbLineEndPoint.Text = "0 ; 0 ; 0";
            this.tbLineEndPoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbLineStartPoint
            // 
            this.tbLineStartPoint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbLineStartPoint.Location = new System.Drawing.Point(79, 35);
            this.tbLineStartPoint.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbLineStartPoint.Name = "tbLineStartPoint";
            this.tbLineStartPoint.ReadOnly = true;
            this.tbLineStartPoint.Size = new System.Drawing.Size(104, 20);
            this.tbLineStartPoint.TabIndex = 1;
            this.tbLineStartPoint.Text = "0 ; 0 ; 0";
            this.tbLineStartPoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(22, 37);
            this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(58, 13);
            this.label14.TabIndex = 0;
            this.label14.Text = "Start point:";
            // 
            // pnlTriangleSettings
            // 
            this.pnlTriangleSettings.Controls.Add(this.groupBox9);
            this.pnlTriangleSettings.Location = new System.Drawing.Point(492, 304);
            this.pnlTriangleSettings.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnlTriangleSettings.Name = "pnlTriangleSettings";
            this.pnlTriangleSettings.Size = new System.Drawing.Size(211, 129);
            this.pnlTriangleSettings.TabIndex = 5;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.tbTrianglePoint2);
            this.groupBox9.Controls.Add(this.label30);
            this.groupBox9.Controls.Add(this.label15);
            this.groupBox9.Controls.Add(this.tbTrianglePoint3);
            this.groupBox9.Controls.Add(this.tbTrianglePoint1);
            this.groupBox9.Controls.Add(this.label16);
            this.groupBox9.Location = new System.Drawing.Point(0, 2);
            this.groupBox9.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox9.Size = new System.Drawing.Size(211, 124);
            this.groupBox9.TabIndex = 4;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Triangle settings";
            // 
            // tbTrianglePoint2
            // 
            this.tbTrianglePoint2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbTrianglePoint2.Location = new System.Drawing.Point(79, 50);
            this.tbTrianglePoint2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbTrianglePoint2.Name = "tbTrianglePoint2";
            this.tbTrianglePoint2.ReadOnly = true;
            this.tbTrianglePoint2.Size = new System.Drawing.Size(104, 20);
            this.tbTrianglePoint2.TabIndex = 5;
            this.tbTrianglePoint2.Text = "0 ; 0 ; 0";
            this.tbTrianglePoint2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(37, 52);
            this.label30.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(43, 13);
            this.label30.TabIndex = 4;
            this.label30.Text = "Point 2:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(37, 83);
            this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(43, 13);
            this.label15.TabIndex = 3;
            this.label15.Text = "Point 3:";
            // 
            // tbTrianglePoint3
            // 
            this.tbTrianglePoint3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbTrianglePoint3.Location = new System.Drawing.Point(79, 81);
            this.tbTrianglePoint3.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbTrianglePoint3.Name = "tbTrianglePoint3";
            this.tbTrianglePoint3.ReadOnly = true;
            this.tbTrianglePoint3.Size = new System.Drawing.Size(104, 20);
            this.tbTrianglePoint3.TabIndex = 2;
            this.tbTrianglePoint3.Text = "0 ; 0 ; 0";
            this.tbTrianglePoint3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbTrianglePoint1
            // 
            this.tbTrianglePoint1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbTrianglePoint1.Location = new System.Drawing.Point(79, 20);
            this.tbTrianglePoint1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbTrianglePoint1.Name = "tbTrianglePoint1";
            this.tbTrianglePoint1.ReadOnly = true;
            this.tbTrianglePoint1.Size = new System.Drawing.Size(104, 20);
            this.tbTrianglePoint1.TabIndex = 1;
            this.tbTrianglePoint1.Text = "0 ; 0 ; 0";
            this.tbTrianglePoint1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(37, 21);
            this.label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(43, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "Point 1:";
            // 
            // pnlCircleSettings
            // 
            this.pnlCircleSettings.Controls.Add(this.groupBox10);
            this.pnlCircleSettings.Location = new System.Drawing.Point(251, 451);
            this.pnlCircleSettings.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnlCircleSettings.Name = "pnlCircleSettings";
            this.pnlCircleSettings.Size = new System.Drawing.Size(211, 129);
            this.pnlCircleSettings.TabIndex = 5;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.tbCircleRadius);
            this.groupBox10.Controls.Add(this.label18);
            this.groupBox10.Location = new System.Drawing.Point(0, 2);
            this.groupBox10.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox10.Size = new System.Drawing.Size(211, 124);
            this.groupBox10.TabIndex = 4;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Circle settings";
            // 
            // tbCircleRadius
            // 
            this.tbCircleRadius.DoubleValue = 0;
            this.tbCircleRadius.Location = new System.Drawing.Point(79, 41);
            this.tbCircleRadius.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbCircleRadius.Name = "tbCircleRadius";
            this.tbCircleRadius.Size = new System.Drawing.Size(104, 20);
            this.tbCircleRadius.TabIndex = 1;
            this.tbCircleRadius.Text = "0.0000";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(38, 42);
            this.label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(43, 13);
            this.label18.TabIndex = 0;
            this.label18.Text = "Radius:";
            // 
            // pnlRaySettings
            // 
            this.pnlRaySettings.Controls.Add(this.groupBox11);
            this.pnlRaySettings.Location = new System.Drawing.Point(719, 304);
            this.pnlRaySettings.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnlRaySettings.Name = "pnlRaySettings";
            this.pnlRaySettings.Size = new System.Drawing.Size(211, 129);
            this.pnlRaySettings.TabIndex = 5;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label11);
            this.groupBox11.Controls.Add(this.tbRayOrigin);
            this.groupBox11.Controls.Add(this.tbRayDirection);
            this.groupBox11.Controls.Add(this.label12);
            this.groupBox11.Location = new System.Drawing.Point(0, 2);
            this.groupBox11.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox11.Size = new System.Drawing.Size(211, 124);
            this.groupBox11.TabIndex = 4;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Ray settings";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(28, 72);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(52, 13);
            this.label11.TabIndex = 7;
            this.label11.Text = "Direction:";
            // 
            // tbRayOrigin
            // 
            this.tbRayOrigin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbRayOrigin.Location = new System.Drawing.Point(79, 34);
            this.tbRayOrigin.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbRayOrigin.Name = "tbRayOrigin";
            this.tbRayOrigin.ReadOnly = true;
            this.tbRayOrigin.Size = new System.Drawing.Size(104, 20);
            this.tbRayOrigin.TabIndex = 5;
            this.tbRayOrigin.Text = "0 ; 0 ; 0";
            this.tbRayOrigin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbRayDirection
            // 
            this.tbRayDirection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbRayDirection.Location = new System.Drawing.Point(79, 70);
            this.tbRayDirection.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbRayDirection.Name = "tbRayDirection";
            this.tbRayDirection.ReadOnly = true;
            this.tbRayDirection.Size = new System.Drawing.Size(104, 20);
            this.tbRayDirection.TabIndex = 6;
            this.tbRayDirection.Text = "0 ; 0 ; 0";
            this.tbRayDirection.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(22, 36);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(58, 13);
            this.label12.TabIndex = 4;
            this.label12.Text = "Start point:";
            // 
            // pnlEllipseSetings
            // 
            this.pnlEllipseSetings.Controls.Add(this.groupBox12);
            this.pnlEllipseSetings.Location = new System.Drawing.Point(492, 448);
            this.pnlEllipseSetings.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnlEllipseSetings.Name = "pnlEllipseSetings";
            this.pnlEllipseSetings.Size = new System.Drawing.Size(211, 129);
            this.pnlEllipseSetings.TabIndex = 5;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.label21);
            this.groupBox12.Controls.Add(this.tbEllipseRadius2);
            this.groupBox12.Controls.Add(this.tbEllipseRadius1);
            this.groupBox12.Controls.Add(this.label22);
            this.groupBox12.Location = new System.Drawing.Point(0, 2);
            this.groupBox12.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox12.Size = new System.Drawing.Size(211, 124);
            this.groupBox12.TabIndex = 4;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Ellipse settings";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(26, 73);
            this.label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(52, 13);
            this.label21.TabIndex = 3;
            this.label21.Text = "Radius 2:";
            // 
            // tbEllipseRadius2
            // 
            this.tbEllipseRadius2.DoubleValue = 0;
            this.tbEllipseRadius2.Location = new System.Drawing.Point(79, 72);
            this.tbEllipseRadius2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbEllipseRadius2.Name = "tbEllipseRadius2";
            this.tbEllipseRadius2.Size = new System.Drawing.Size(104, 20);
            this.tbEllipseRadius2.TabIndex = 2;
            this.tbEllipseRadius2.Text = "0.0000";
            // 
            // tbEllipseRadius1
            // 
            this.tbEllipseRadius1.DoubleValue = 0;
            this.tbEllipseRadius1.Location = new System.Drawing.Point(79, 35);
            this.tbEllipseRadius1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbEllipseRadius1.Name = "tbEllipseRadius1";
            this.tbEllipseRadius1.Size = new System.Drawing.Size(104, 20);
            this.tbEllipseRadius1.TabIndex = 1;
            this.tbEllipseRadius1.Text = "0.0000";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(26, 37);
            this.label22.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(52, 13);
            this.label22.TabIndex = 0;
            this.label22.Text = "Radius 1:";
            // 
            // pnlSphereSettings
            // 
            this.pnlSphereSettings.Controls.Add(this.groupBox13);
            this.pnlSphereSettings.Location = new System.Drawing.Point(251, 304);
            this.pnlSphereSettings.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnlSphereSettings.Name = "pnlSphereSettings";
            this.pnlSphereSettings.Size = new System.Drawing.Size(211, 129);
            this.pnlSphereSettings.TabIndex = 7;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.tbSphereGeomResolution);
            this.groupBox13.Controls.Add(this.label23);
            this.groupBox13.Controls.Add(this.tbSphereRadius);
            this.groupBox13.Controls.Add(this.label24);
            this.groupBox13.Location = new System.Drawing.Point(0, 2);
            this.groupBox13.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox13.Size = new System.Drawing.Size(211, 124);
            this.groupBox13.TabIndex = 4;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Sphere settings";
            // 
            // tbSphereGeomResolution
            // 
            this.tbSphereGeomResolution.IntegerValue = 0;
            this.tbSphereGeomResolution.Location = new System.Drawing.Point(79, 63);
            this.tbSphereGeomResolution.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbSphereGeomResolution.Name = "tbSphereGeomResolution";
            this.tbSphereGeomResolution.Size = new System.Drawing.Size(104, 20);
            this.tbSphereGeomResolution.TabIndex = 13;
            this.tbSphereGeomResolution.Text = "0";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(20, 64);
            this.label23.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(60, 13);
            this.label23.TabIndex = 12;
            this.label23.Text = "Resolution:";
            // 
            // tbSphereRadius
            // 
            this.tbSphereRadius.DoubleValue = 0;
            this.tbSphereRadius.Location = new System.Drawing.Point(79, 35);
            this.tbSphereRadius.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbSphereRadius.Name = "tbSphereRadius";
            this.tbSphereRadius.Size = new System.Drawing.Size(104, 20);
            this.tbSphereRadius.TabIndex = 1;
            this.tbSphereRadius.Text = "0.0000";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(38, 37);
            this.label24.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(43, 13);
            this.label24.TabIndex = 0;
            this.label24.Text = "Radius:";
            // 
            // pnlFormSizeMarker
            // 
            this.pnlFormSizeMarker.Location = new System.Drawing.Point(0, 0);
            this.pnlFormSizeMarker.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnlFormSizeMarker.Name = "pnlFormSizeMarker";
            this.pnlFormSizeMarker.Size = new System.Drawing.Size(229, 508);
            this.pnlFormSizeMarker.TabIndex = 8;
            // 
            // gbInitialLocation
            // 
            this.gbInitialLocation.Controls.Add(this.tbInitialLocation);
            this.gbInitialLocation.Location = new System.Drawing.Point(9, 269);
            this.gbInitialLocation.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.gbInitialLocation.Name = "gbInitialLocation";
            this.gbInitialLocation.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.gbInitialLocation.Size = new System.Drawing.Size(211, 53);
            this.gbInitialLocation.TabIndex = 8;
            this.gbInitialLocation.TabStop = false;
            this.gbInitialLocation.Text = "Object initial location";
            // 
            // tbInitialLocation
            // 
            this.tbInitialLocation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbInitialLocation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbInitialLocation.Location = new System.Drawing.Point(4, 20);
            this.tbInitialLocation.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbInitialLocation.Name = "tbInitialLocation";
            this.tbInitialLocation.ReadOnly = true;
            this.tbInitialLocation.Size = new System.Drawing.Size(202, 20);
            this.tbInitialLocation.TabIndex = 0;
            this.tbInitialLocation.Text = "0 ; 0 ; 0";
            this.tbInitialLocation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // NewStandardObjectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(989, 647);
            this.Controls.Add(this.gbInitialLocation);
            this.Controls.Add(this.pnlSphereSettings);
            this.Controls.Add(this.pnlEllipseSetings);
            this.Controls.Add(this.pnlRaySettings);
            this.Controls.Add(this.pnlCircleSettings);
            this.Controls.Add(this.pnlTriangleSettings);
            this.Controls.Add(this.pnlLineSettings);
            this.Controls.Add(this.pnlPolygonSettings);
            this.Controls.Add(this.pnlTorusSettings);
            this.Controls.Add(this.pnlBoxSettings);
            this.Controls.Add(this.pnlDiskSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pnlConeSettings);
            this.Controls.Add(this.pnlCylinderSettings);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.pnlFormSizeMarker);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewStandardObjectForm";
            this.Text = "New Standard Object";
            this.Load += new System.EventHandler(this.NewStandardObjectForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
            this.groupBox1.ResumeLayout(false);
            this.pnlObjectTypes.ResumeLayout(false);
            this.pnlObjectTypes.PerformLayout();
            this.groupTechnology.ResumeLayout(false);
            this.groupTechnology.PerformLayout();
            this.pnlCylinderSettings.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.pnlConeSettings.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.pnlDiskSettings.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.pnlBoxSettings.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.pnlTorusSettings.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.pnlPolygonSettings.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.pnlEditPolygonVertices.ResumeLayout(false);
            this.pnlEditPolygonVertices.PerformLayout();
            this.pnlLineSettings.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.pnlTriangleSettings.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.pnlCircleSettings.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.pnlRaySettings.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.pnlEllipseSetings.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.pnlSphereSettings.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.gbInitialLocation.ResumeLayout(false);
            this.gbInitialLocation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The model is stored before the designer code runs, and the polygon panel is prepared
        /// right after it. The name box is cleared here; the cylinder radio button checked at the
        /// end of Load fills in the real default name.
        /// </summary>
        public NewStandardObjectForm(ModelExp model)
        {
            m_model = model;
            InitializeComponent();
            // This must follow InitializeComponent, because the panel object only exists after
            // that, and SetDefaultValues later adds vertices to it.
            pnlEditPolygonVertices.Initialize();
            tbName.Text = "";
        }

        /// <summary>
        /// The order of these steps matters. The panel and name dictionaries must be filled before
        /// panels are aligned or shown. Checking rbCylinder must come last because it raises
        /// CheckedChanged, which looks up m_defaultNames and would throw KeyNotFoundException if
        /// the table were still empty.
        /// </summary>
        private void NewStandardObjectForm_Load(object sender, EventArgs e)
        {
            // The type is set first so that UpdateSettingPanelsVisibility, a few steps below,
            // already shows the cylinder panel before any radio event fires.
            m_objectTypeSelected = StandardObjectType.eCylinder;
            // The resize needs only pnlFormSizeMarker and the frame size, so it does not depend on
            // the tables built next.
            ResizeDialog();
            InitializeSettingPanelsDictionary();
            AlignSettingPanels();
            UpdateSettingPanelsVisibility();
            // Load runs once per form instance, so the polygon panel gets its four default
            // vertices once and not repeatedly.
            SetDefaultValues();
            // The build technique is restored from the static field, so the last choice carries
            // over to the next dialog opened in the same process.
            rbTechnology3DS.Checked = m_b3DSTechnologyLastSelection;
            // The two technique buttons share groupTechnology, so checking one unchecks the other.
            // Assigning both keeps them consistent whichever way the saved flag points.
            rbTechnologySpline.Checked = !m_b3DSTechnologyLastSelection;
            // The designer leaves rbCylinder unchecked, so this assignment always raises
            // CheckedChanged and sets the default name.
            rbCylinder.Checked = true;
        }

        /// <summary>
        /// Sizes and points are multiples of the model unit size, so the defaults fit the model's
        /// scale. For example, with a unit of 1.5 the cylinder gets radius 1.5 and height 3, and
        /// the box gets 1.5 x 3 x 4.5. Resolutions come from the builder's own defaults.
        /// </summary>
        private void SetDefaultValues()
        {
            // This builder is used only to query default resolutions. It is built without the
            // technique flag.
            StdShapeBuilder defaultBuilder = new StdShapeBuilder(m_model);
            // Every default below is scaled from this one value, so changing the unit changes
            // every size and point together.
            double dModelUnitSize = m_model.GetModelUnitSize();
            // Cylinder default settings
            tbCylinderRadius.DoubleValue = dModelUnitSize;
            tbCylinderHeight.DoubleValue = dModelUnitSize * 2;
            tbCylinderGeomResolution.IntegerValue = defaultBuilder.CylindefDefaultResolution();
            // Cone default setting
            tbConeBaseRadius.DoubleValue = dModelUnitSize * 2;
            tbConeHeight.DoubleValue = dModelUnitSize * 2;
            tbConeGeomResolution.IntegerValue = defaultBuilder.ConeDefaultResolution();
            // Disk
            tbDiskInnerRadius.DoubleValue = dModelUnitSize;
            tbDiskOuterRadius.DoubleValue = dModelUnitSize * 2;
            tbDiskGeomResolution.IntegerValue = defaultBuilder.DiskDefaultResolution();
            // Sphere
            tbSphereRadius.DoubleValue = dModelUnitSize;
            tbSphereGeomResolution.IntegerValue = defaultBuilder.SphereDefaultResolution();
            // Box
            tbBoxWidth.DoubleValue = dModelUnitSize;
            tbBoxHeight.DoubleValue = dModelUnitSize * 2;
            tbBoxLength.DoubleValue = dModelUnitSize * 3;
            // Torus
            tbTorusRadius.DoubleValue = dModelUnitSize * 2;
            tbTorusTubeRadius.DoubleValue = dModelUnitSize;
            tbTorusGeomResolution.IntegerValue = defaultBuilder.TorusDefaultResolution();
            // Triangle
            tbTrianglePoint1.Point = Point3d.NewPoint(0, 0, 0);
            tbTrianglePoint2.Point = Point3d.NewPoint(dModelUnitSize, 0, 0);
            // This is a right triangle in the XY plane with its right angle at the origin. With a
            // unit of 1 the points are (0,0,0), (1,0,0) and (0,2,0).
            tbTrianglePoint3.Point = Point3d.NewPoint(0, dModelUnitSize * 2, 0);
            // Line
            tbLineStartPoint.Point = Point3d.NewPoint(dModelUnitSize, -dModelUnitSize * 2, dModelUnitSize);
            tbLineEndPoint.Point = Point3d.NewPoint(-dModelUnitSize, 0, -dModelUnitSize);
            // Ray
            tbRayOrigin.Point = Point3d.NewPoint(0, 0, 0);
            // With the origin at zero, the builder gets the end point (u,u,u), where u is the unit
            // size, because TryCreateObject adds this direction to the origin.
            tbRayDirection.Point = Point3d.NewPoint(dModelUnitSize, dModelUnitSize, dModelUnitSize);
            // Circle
            tbCircleRadius.DoubleValue = dModelUnitSize;
            // Ellipse
            tbEllipseRadius1.DoubleValue = dModelUnitSize * 2;
            tbEllipseRadius2.DoubleValue = dModelUnitSize;
            // Polygon
            pnlEditPolygonVertices.AddVervex(Point3d.NewPoint(-dModelUnitSize, 0, 0));
            pnlEditPolygonVertices.AddVervex(Point3d.NewPoint(dModelUnitSize, -dModelUnitSize, 0));
            pnlEditPolygonVertices.AddVervex(Point3d.NewPoint(dModelUnitSize * 2, dModelUnitSize * 3, 0));
            pnlEditPolygonVertices.AddVervex(Point3d.NewPoint(-dModelUnitSize * 2, dModelUnitSize * 2, 0));
        }

        /// <summary>
        /// The designer spreads every settings panel across a wide client area. The dialog is
        /// shrunk to the size of pnlFormSizeMarker plus the window frame. For example, bounds
        /// 1005x686 with a 989x647 client give a 16x39 frame, so the new size is 245x547.
        /// </summary>
        private void ResizeDialog()
        {
            int frameWidthOffset = Bounds.Width - ClientRectangle.Width;
            int frameHeightOffset = Bounds.Height - ClientRectangle.Height;
            Rectangle rectNewBounds = ClientRectangle;
            rectNewBounds.Width = pnlFormSizeMarker.Size.Width + frameWidthOffset;
            rectNewBounds.Height = pnlFormSizeMarker.Size.Height + frameHeightOffset;
            // RectangleToScreen turns the client-origin rectangle into screen coordinates. The
            // window keeps the computed width and height and takes the client area's old screen
            // corner as its top-left.
            Bounds = RectangleToScreen(rectNewBounds);
        }

        /// <summary>
        /// Each of the twelve enum members gets both a panel and a name. The name table is written
        /// with the indexer, so running this twice overwrites the entries instead of throwing on
        /// duplicate keys.
        /// </summary>
        private void InitializeSettingPanelsDictionary()
        {
            // Standard objects
            m_settingPanels.Clear();
            m_settingPanels[StandardObjectType.eCylinder] = pnlCylinderSettings;
            m_settingPanels[StandardObjectType.eCone] = pnlConeSettings;
            m_settingPanels[StandardObjectType.eDisk] = pnlDiskSettings;
            m_settingPanels[StandardObjectType.eSphere] = pnlSphereSettings;
            m_settingPanels[StandardObjectType.eBox] = pnlBoxSettings;
            m_settingPanels[StandardObjectType.eTorus] = pnlTorusSettings;
            // Meta objects
            m_settingPanels[StandardObjectType.eTriangle] = pnlTriangleSettings;
            m_settingPanels[StandardObjectType.ePolygon] = pnlPolygonSettings;
            m_settingPanels[StandardObjectType.eLine] = pnlLineSettings;
            m_settingPanels[StandardObjectType.eRay] = pnlRaySettings;
            m_settingPanels[StandardObjectType.eCircle] = pnlCircleSettings;
            m_settingPanels[StandardObjectType.eEllipse] = pnlEllipseSetings;
            // Default Names
            m_defaultNames[StandardObjectType.eCylinder] = "New cylinder";
            m_defaultNames[StandardObjectType.eCone] = "New cone";
            m_defaultNames[StandardObjectType.eDisk] = "New disk";
            m_defaultNames[StandardObjectType.eSphere] = "New sphere";
            m_defaultNames[StandardObjectType.eBox] = "New box";
            m_defaultNames[StandardObjectType.eTorus] = "New torus";
            m_defaultNames[StandardObjectType.eTriangle] = "New triangle";
            m_defaultNames[StandardObjectType.ePolygon] = "New polygon";
            m_defaultNames[StandardObjectType.eLine] = "New line";
            m_defaultNames[StandardObjectType.eRay] = "New ray";
            m_defaultNames[StandardObjectType.eCircle] = "New circle";
            m_defaultNames[StandardObjectType.eEllipse] = "New ellipse";
        }

        /// <summary>
        /// All setting panels are stacked at the cylinder panel's position, so only one occupies
        /// the space at a time. Visibility alone decides which one shows.
        /// </summary>
        private void AlignSettingPanels()
        {
            // The reference is the cylinder panel's designer spot (9,330). It sits below the
            // initial location group and above the buttons at y 472, inside the marker's 229
            // width.
            Point location = pnlCylinderSettings.Location;
            Dictionary<StandardObjectType, Panel>.ValueCollection vc = m_settingPanels.Values;
            foreach (Panel pnl in vc)
            {
                pnl.Location = location;
            }
        }

        /// <summary>
        /// Exactly one panel is visible: the one keyed by m_objectTypeSelected. All the others are
        /// hidden.
        /// </summary>
        private void UpdateSettingPanelsVisibility()
        {
            Dictionary<StandardObjectType, Panel>.Enumerator e = m_settingPanels.GetEnumerator();
            while (e.MoveNext())
            {
                // Every panel gets an assignment, so a panel shown by an earlier selection is
                // hidden again on the next call.
                e.Current.Value.Visible = e.Current.Key == m_objectTypeSelected;
            }
        }

        /// <summary>
        /// If no radio button is checked, the previous selection is kept. Each check is
        /// independent, and the last checked button wins.
        /// </summary>
        private void SetCurrentVisibleSettingsPanelId()
        {
            // The type radio buttons share one container and so exclude each other, which means at
            // most one of these tests is normally true.
            if (rbCylinder.Checked)
            {
                m_objectTypeSelected = StandardObjectType.eCylinder;
            }
            if (rbCone.Checked)
            {
                m_objectTypeSelected = StandardObjectType.eCone;
            }
            if (rbDisk.Checked)
            {
                m_objectTypeSelected = StandardObjectType.eDisk;
            }
            if (rbSphere.Checked)
            {
                m_objectTypeSelected = StandardObjectType.eSphere;
            }
            if (rbBox.Checked)
            {
                m_objectTypeSelected = StandardObjectType.eBox;
            }
            if (rbTorus.Checked)
            {
                m_objectTypeSelected = StandardObjectType.eTorus;
            }
            if (rbTriangle.Checked)
            {
                m_objectTypeSelected = StandardObjectType.eTriangle;
            }
            if (rbPolygon.Checked)
            {
                m_objectTypeSelected = StandardObjectType.ePolygon;
            }
            if (rbLine.Checked)
            {
                m_objectTypeSelected = StandardObjectType.eLine;
            }
            if (rbRay.Checked)
            {
                m_objectTypeSelected = StandardObjectType.eRay;
            }
            if (rbCircle.Checked)
            {
                m_objectTypeSelected = StandardObjectType.eCircle;
            }
            if (rbEllipse.Checked)
            {
                m_objectTypeSelected = StandardObjectType.eEllipse;
            }
        }

        /// <summary>
        /// Switching types raises this event twice, once for the button being unchecked and once
        /// for the one being checked. Both calls read the currently checked button, so they end in
        /// the same state.
        /// </summary>
        private void rbObjectTypeRadio_CheckedChanged(object sender, EventArgs e)
        {
            // The selection is updated first because the three calls after it all read
            // m_objectTypeSelected.
            SetCurrentVisibleSettingsPanelId();
            UpdateSettingPanelsVisibility();
            // Any name the user typed is overwritten whenever the type changes.
            SetDefaultObjectName();
            EnableInitialLocationControls();
        }

        private void SetDefaultObjectName()
        {
            // The KeyNotFoundException risk described for Load applies here, since this lookup has
            // no fallback.
            tbName.Text = m_defaultNames[m_objectTypeSelected];
        }

        private void EnableInitialLocationControls()
        {
            // Solids (eCylinder..eTorus) and curves from eCircle onward enable the location box.
            // eTriangle..eRay do not, because their shapes are given by explicit points.
            bool bEnableInitialLocation = m_objectTypeSelected <= StandardObjectType.eTorus ||
                                         m_objectTypeSelected >= StandardObjectType.eCircle;
            // For example, eLine (8) is above eTorus (5) and below eCircle (10), so it is
            // disabled, while eCircle itself passes the second test. The text box's own flag is
            // set as well so it stays in step with its group.
            gbInitialLocation.Enabled = bEnableInitialLocation;
            tbInitialLocation.Enabled = bEnableInitialLocation;
        }

        /// <summary>
        /// Any exception from building is reported as a message box with its text. The method then
        /// returns false so the dialog stays open with the user's values kept.
        /// </summary>
        private bool CreateObjectOrShowError()
        {
            // This stays true unless the catch block runs. Returning a flag lets btnOK_Click
            // decide whether to close.
            bool bSucceeded = true;
            try
            {
                TryCreateObject();
            }
            catch (Exception e)
            {
                // Only the exception message is shown, so the exception type and stack trace are
                // not displayed.
                MessageBox.Show(e.Message);
                bSucceeded = false;
            }
            return bSucceeded;
        }

        private void TryCreateObject()
        {
            // The spline technique is read when OK is pressed, not when the dialog loads.
            StdShapeBuilder builder = new StdShapeBuilder(m_model, rbTechnologySpline.Checked);
            // The name and the section origin are set before the shape call, so the builder has
            // them when the shape is made.
            builder.SetObjectName(tbName.Text);
            // The location is passed for every type, including Triangle through Ray, whose box is
            // disabled. For those types it holds whatever value the box last had.
            builder.SetSectionLocalFrameOrigin(tbInitialLocation.Point);
            // A type without a case here builds nothing, and no error is raised.
            switch (m_objectTypeSelected)
            {
                case StandardObjectType.eCylinder:
                    // Each case reads only the controls on the selected type's panel. Values in
                    // hidden panels are left alone and are kept if the user switches back.
                    builder.Cylinder(tbCylinderRadius.DoubleValue, tbCylinderHeight.DoubleValue,tbCylinderGeomResolution.IntegerValue);
                    break;
                case StandardObjectType.eCone:
                    builder.Cone(tbConeBaseRadius.DoubleValue, tbConeHeight.DoubleValue, tbConeGeomResolution.IntegerValue);
                    break;
                case StandardObjectType.eDisk:
                    builder.Disk(tbDiskInnerRadius.DoubleValue, tbDiskOuterRadius.DoubleValue,tbDiskGeomResolution.IntegerValue);
                    break;
                case StandardObjectType.eSphere:
                    builder.Sphere(tbSphereRadius.DoubleValue,tbSphereGeomResolution.IntegerValue);
                    break;
                case StandardObjectType.eBox:
                    builder.Box(tbBoxWidth.DoubleValue, tbBoxHeight.DoubleValue, tbBoxLength.DoubleValue);
                    break;
                case StandardObjectType.eTorus:
                    builder.Torus(tbTorusRadius.DoubleValue, tbTorusTubeRadius.DoubleValue,tbTorusGeomResolution.IntegerValue);
                    break;
                case StandardObjectType.eTriangle:
                    builder.Triangle(tbTrianglePoint1.Point, tbTrianglePoint2.Point, tbTrianglePoint3.Point);
                    break;
                case StandardObjectType.ePolygon:
                    // The polygon gets every vertex currently held by the edit panel, which starts
                    // with the four defaults added in SetDefaultValues.
                    builder.Polygon(pnlEditPolygonVertices.GetVertices());
                    break;
                case StandardObjectType.eLine:
                    builder.Line(tbLineStartPoint.Point, tbLineEndPoint.Point);
                    break;
                case StandardObjectType.eRay:
                    // Ray takes a second point, the one the direction leads to from the start.
                    SydaNex.DIPoint rayStart = tbRayOrigin.Point, rayDirection = tbRayDirection.Point;
                    // For example, origin (1,2,3) with direction (1,0,0) gives the second point
                    // (2,2,3).
                    builder.Ray(rayStart, Point3d.NewPoint(rayStart.x[0] + rayDirection.x[0], rayStart.x[1] + rayDirection.x[1], rayStart.x[2] + rayDirection.x[2]));
                    break;
                case StandardObjectType.eCircle:
                    builder.Circle(tbCircleRadius.DoubleValue);
                    break;
                case StandardObjectType.eEllipse:
                    builder.Ellipse(tbEllipseRadius1.DoubleValue, tbEllipseRadius2.DoubleValue);
                    break;
            }

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The dialog closes only after a successful build. On failure the message has already
            // been shown.
            if (!CreateObjectOrShowError())
            {
                return;
            }
            // Close raises FormClosing, so a successful build also stores the technique choice.
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is built on this path. The technique choice is still saved by OnFormClosing.
            Close();
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // The two technique buttons exclude each other, so false here means B-Splines was
            // chosen, and Load restores exactly that state.
            m_b3DSTechnologyLastSelection = rbTechnology3DS.Checked;
        }

        /// <summary>
        /// When disposing is true the components container is released first, and then the base
        /// class disposes the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
