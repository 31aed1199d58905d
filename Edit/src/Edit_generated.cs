/*
 * Wraps scene objects from the SydaNex COM model for the editor and keeps a selection set of
 * TreeView nodes that point at those wrappers. SceneItemOrientedExp and SectionExp hold item and
 * section interface pointers and return neutral values (false, 0, null, an empty wrapper) when
 * nothing is wrapped, so callers can chain calls without null checks. StdShapeBuilder checks its
 * parameters, asks the model's shape interface for one primitive section, then gives it a
 * geometric resolution, the origin and the name set on the builder. TreeNodesSelectionSet stores
 * selected nodes whose Tag holds a wrapper, answers queries over them, sets visibility on them and
 * raises SelectionChanged after each change it makes. The second namespace block declares two
 * IUnknown-based COM interfaces by GUID.
 */
namespace Edit
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;

    using SydaNex;

    /// <summary>
    /// Item wrapper whose emptiness also depends on the inherited m_iItem pointer; frame-visibility
    /// calls reach the item only when it supports ISection2.
    /// </summary>
    public class SceneItemOrientedExp : SceneItemExp
    {
        /// <summary>
        /// Empty when the base wrapper reports empty or when no item pointer was stored, so the
        /// parameterless constructor always gives an empty wrapper.
        /// </summary>
        public override bool IsEmpty()
        {
            if ( base.IsEmpty())
                return true;

            if ( m_iItem == null)
                return true;

            return false;
        }

        public SceneItemOrientedExp(SydaNex.IItem iItem) {
            m_iItem = iItem;
        }

        public SceneItemOrientedExp() { }

        private SceneItemOrientedExp AccessSceneItemOriented()
        {
            IFrame iFrame = (IFrame)m_iItem;
            if ( iFrame == null)
                return null;

            SceneItemOrientedExp iSceneItemOriented = m_iItem as SceneItemOrientedExp;
            return iSceneItemOriented;
        }

        /// <summary>
        /// Does nothing on an empty wrapper or on an item without ISection2; no error is reported
        /// to the caller in either case.
        /// </summary>
        public void SetFrameFlag( bool bDrawFrame)
        {
            if ( IsEmpty())
                return;

            // The "as" cast gives null instead of throwing, which lets plain items fall through to
            // the silent return below.
            ISection2 iSection = m_iItem as ISection2;
            if ( iSection == null)
                return;

            iSection.SetFrameVisible( bDrawFrame);
        }

        /// <summary>
        /// False here means either "frame hidden" or "no section behind this item"; callers cannot
        /// tell the two cases apart from the result.
        /// </summary>
        public bool GetFrameFlag()
        {
            if ( IsEmpty())
                return false;

            ISection2 iSection = m_iItem as ISection2;
            if ( iSection == null)
                return false;

            return iSection.GetFrameVisibleFlag();
        }
    }

    /// <summary>
    /// Section wrapper that keeps the same COM object twice, as m_iSection and as the inherited
    /// m_iItem, so both the section calls here and the item calls of the base classes reach it.
    /// </summary>
    public class SectionExp : SceneItemOrientedExp
    {
        /// <summary>
        /// Null means the wrapper is empty; every public method except SetVisible tests this
        /// through IsEmpty before using the pointer.
        /// </summary>
        private ISection m_iSection;

        public SectionExp() { }

        /// <summary>
        /// A null section gives an empty wrapper, because the cast of null to IItem stays null.
        /// </summary>
        public SectionExp( ISection iSection)
        {
            m_iSection = iSection;
            m_iItem = (IItem) m_iSection;
        }

        /// <summary>
        /// The cast to ISection is a hard cast, so an item that is not a section fails here instead
        /// of yielding an empty wrapper; a null item leaves both pointers null.
        /// </summary>
        public SectionExp( IItem iItem)
        {
            m_iItem = iItem;
            if ( iItem!=null)
                m_iSection = (ISection) iItem;
        }

        public ISection GetISection()
        {
            return m_iSection;
        }

        /// <summary>
        /// Overrides the base test and looks only at m_iSection, not at the base class's own check.
        /// </summary>
        public override bool IsEmpty()
        {
            return (m_iSection == null);
        }

        public int GetChildCount()
        {
            if ( IsEmpty())
                return 0;

            return m_iSection.GetChildCount();
        }

        /// <summary>
        /// GetChildCount returns 0 for an empty wrapper, so the range test rejects every index
        /// there. With 3 children, indices 0 to 2 work and index 3 returns null.
        /// </summary>
        public SectionExp GetChild(int iChildIdx)
        {
            int iChildCount = GetChildCount();
            if ( iChildIdx < 0 || iChildIdx >= iChildCount)
                return null;

            ISection iChild = m_iSection.GetChild( iChildIdx);

            return new SectionExp( iChild);
        }
        
        /// <summary>
        /// Looks the child up through the section's IArray view and returns whatever Find reports;
        /// -1 when this wrapper is empty. aSection itself must not be null.
        /// </summary>
        public int FindChild( SectionExp aSection)
        {
            if ( IsEmpty())
                return -1;

            IArray iArr = (IArray) m_iSection;
            int iIndex = iArr.Find( aSection.GetISection());

            return iIndex;
        }

        /// <summary>
        /// Swaps the children at i and i + 1, so i must lie in 0..count-2. With 4 children, i = 2
        /// swaps the last two and i = 3 returns false.
        /// </summary>
        public bool SwapSections(int i)
        {
            if ( IsEmpty())
                return false;

            int iChildCount = GetChildCount();
            if ( i < 0 || i >= iChildCount - 1)
                return false;

            IArray iArr = (IArray) m_iSection;
            ISection iSection0 = (ISection) iArr.GetAt(i);
            ISection iSection1 = (ISection) iArr.GetAt(i + 1);

            // The higher index is removed first so index i still holds iSection0; removing i first
            // would shift iSection1 down to i. The inserts then put iSection1 at i and iSection0
            // right after it.
            iArr.RemoveAt(i+1);
            iArr.RemoveAt(i);

            iArr.InsertAt(i, iSection1);
            iArr.InsertAt(i+1, iSection0);

            return true;
        }

        /// <summary>
        /// Items live in the section's "ItemArray" property, which is a different list from the
        /// child sections used by GetChild and SwapSections.
        /// </summary>
        private IArray2 GetItemArray()
        {
            if ( IsEmpty())
                return null;

            IPropertyArray2 iProp = (IPropertyArray2) m_iSection;
            IArray2 iArr = (IArray2) iProp.GetProperty( "ItemArray");

            return iArr;
        }

        /// <summary>
        /// The index goes straight to GetAt without a range test here; null is returned for an
        /// empty wrapper or an empty slot, and other results are wrapped as plain SceneItemExp even
        /// if they are sections.
        /// </summary>
        public SceneItemExp GetItem(int i)
        {
            IArray2 iArr = GetItemArray();
            if ( iArr == null)
                return null;

            IItem iItem = (IItem) iArr.GetAt( i);
            if ( iItem == null)
                return null;

            return new SceneItemExp( iItem);
        }

        public int GetItemCount()
        {
            IArray2 iArr = GetItemArray();
            if ( iArr == null)
                return 0;

            return iArr.GetCount();
        }

        public bool GetFrameFlag()
        {
            if ( IsEmpty())
                return false;

            ISection2 iSec = (ISection2) m_iSection;
            return iSec.GetFrameVisibleFlag();
        }

        /// <summary>
        /// Walks the parent chain upward and compares interface references. The search starts at
        /// the parent, so a section is never its own descendant, and an empty wrapper on either
        /// side gives false.
        /// </summary>
        public bool IsDescendantOf(SectionExp aSection)
        {
            if ( IsEmpty())
                return false;

            if ( aSection.IsEmpty())
                return false;

            // The loop ends when GetParent yields null at the top level; a match at any depth
            // returns at once.
            ISection iSection = m_iSection.GetParent();
            while ( iSection != null)
            {
                if ( iSection == aSection.m_iSection)
                    return true;

                iSection = iSection.GetParent();
            }

            return false;
        }

        /// <summary>
        /// At the top level GetParent yields null, and the result is an empty SectionExp rather
        /// than null; an empty section gives an empty SectionExp too.
        /// </summary>
        public SectionExp GetParentSection()
        {
            if ( IsEmpty())
                return new SectionExp();

            ISection iParentSection = m_iSection.GetParent();
            return new SectionExp( iParentSection);
        }

        /// <summary>
        /// Sets the origin through the I3DObject view of the section; does nothing on an empty
        /// wrapper.
        /// </summary>
        public void SetOrigin( double x, double y, double z)
        {
            if ( IsEmpty())
                return;

            I3DObject iObj = (I3DObject) m_iSection;
            iObj.SetOrigin( x, y, z);
        }

        /// <summary>
        /// The local variant goes through IFrame2.Translate, while TranslateByGlobalVector below
        /// goes through I3DObject.Translate; both take the same three components.
        /// </summary>
        public void TranslateByLocalVector( double x, double y, double z)
        {
            if ( IsEmpty())
                return;

            IFrame2 iFrame = (IFrame2) m_iSection;
            iFrame.Translate( x, y, z);
        }

        public void TranslateByGlobalVector( double x, double y, double z)
        {
            if ( IsEmpty())
                return;

            I3DObject iObj = (I3DObject) m_iSection;
            iObj.Translate( x, y, z);
        }

        /// <summary>
        /// The six rotation methods only choose an axis index (0 = X, 1 = Y, 2 = Z) and whether
        /// RotateBy uses the local or the global interface.
        /// </summary>
        public void RotateAboutTheLocalXAxisBy( double angle)
        {
            RotateBy( angle, 0, true);
        }

        public void RotateAboutTheLocalYAxisBy( double angle)
        {
            RotateBy( angle, 1, true);
        }

        public void RotateAboutTheLocalZAxisBy( double angle)
        {
            RotateBy( angle, 2, true);
        }

        public void RotateAboutTheGlobalXAxisBy( double angle)
        {
            RotateBy( angle, 0, false);
        }

        public void RotateAboutTheGlobalYAxisBy( double angle)
        {
            RotateBy( angle, 1, false);
        }

        public void RotateAboutTheGlobalZAxisBy( double angle)
        {
            RotateBy( angle, 2, false);
        }

        /// <summary>
        /// Always returns a new point from Point3d.NewPoint; for an empty wrapper it comes back as
        /// created, otherwise GetOrigin fills its three coordinates through out parameters.
        /// </summary>
        public DIPoint GetLocalFrameOrigin()
        {
            DIPoint pt = Point3d.NewPoint();

            if ( IsEmpty())
                return pt;

            I3DObject iObj = (I3DObject) m_iSection;
            iObj.GetOrigin( out pt.x[0], out pt.x[1], out pt.x[2]);

            return pt;
        }

        public void ResetOrientation()
        {
            if ( IsEmpty())
                return;

            IFrame iFrame = (IFrame) m_iSection;
            if ( iFrame == null)
                return;

            iFrame.ResetOrientation();
        }

        /// <summary>
        /// An axis index outside 0..2 returns without rotating, the same as an empty wrapper.
        /// </summary>
        private void RotateBy( double angle, int axisIdx, bool isLocal)
        {
            if ( IsEmpty())
                return;

            if ( axisIdx < 0 || axisIdx > 2)
                return;

            // Builds a unit vector on the chosen axis; for axisIdx 1 it is (0, 1, 0).
            double[] axis = new double[3]{ 0.0, 0.0, 0.0};
            axis[axisIdx] = 1.0;

            if ( isLocal)
            {
                IFrame2 iFrame = (IFrame2) m_iSection;
                iFrame.Rotate( angle, axis[0], axis[1], axis[2]);
            }
            else
            {
                // The global branch calls the seven-argument I3DObject.Rotate and passes three
                // zeros ahead of the unit axis; the local branch passes only the angle and the
                // axis to IFrame2.Rotate.
                I3DObject iObj = (I3DObject) m_iSection;
                if ( iObj == null)
                    return;
                iObj.Rotate( angle, 0.0, 0.0, 0.0, axis[0], axis[1], axis[2]);
            }
        }

        /// <summary>
        /// Unlike the other members, this does not test IsEmpty; the last argument to Show is
        /// always false here.
        /// </summary>
        public void SetVisible( bool bVisible, bool bIncludeChildren)
        {
            ISection2 iSection = (ISection2) m_iSection;
            iSection.Show( bVisible, bIncludeChildren, false);
        }
    }

    /// <summary>
    /// Creates primitive sections in one model. The name and local frame origin set through the
    /// setters are applied to every shape made afterwards, so they act as state shared by all
    /// drawing calls until changed.
    /// </summary>
    class StdShapeBuilder
    {
        private ModelExp m_model;
        private string m_name;
        private DIPoint m_sectionOrigin;
        /// <summary>
        /// Tolerance for the size checks: any length or radius at or below 1e-8 is rejected, so
        /// 1e-9 throws while 1e-7 passes.
        /// </summary>
        private double g_tol;

        private bool m_useBSplines;
        /// <summary>
        /// Interface that actually builds the shapes; it stays null when the builder is made with a
        /// null model.
        /// </summary>
        private IStdShape m_iStdShape;

        //------------------------------------------------------------------------------
        // CONSTRUCTORS & DESTRUCTOR
        //------------------------------------------------------------------------------
        public StdShapeBuilder(ModelExp model)
        {
            m_model = model;

            if ( m_model != null)
                m_iStdShape = ( IStdShape) m_model.GetIModel();

            // Initial settings
            g_tol = 1e-8;
            m_useBSplines = false;
        }

        /// <summary>
        /// With useBSplines the shape interface is taken from the model's "IKO_Model" property
        /// instead of from the model itself, and Polygon also follows that path.
        /// </summary>
        public StdShapeBuilder(ModelExp model, bool useBSplines)
        {
            m_model = model;
            m_useBSplines = useBSplines;

            if ( m_model != null)
            {
                IModel iModel = m_model.GetIModel();

                // The property object is cast to IStdShape, so both paths expose the same drawing
                // calls to the shape methods below.
                if( useBSplines)
                {
                    IPropertyArray iProp = (IPropertyArray) iModel;
                    IKO_Model iKO = (IKO_Model) iProp.GetProperty( "IKO_Model");
                    m_iStdShape = (IStdShape) iKO;
                }
                else
                    m_iStdShape = (IStdShape) iModel;
            }

            // Initial settings
            g_tol = 1e-8;
        }

        ~StdShapeBuilder()
        {
        }

        //------------------------------------------------------------------------------
        // DRAWING SETTINGS
        //------------------------------------------------------------------------------
        public void SetObjectName( string name)
        {
            m_name = name;
        }

        public void SetSectionLocalFrameOrigin( DIPoint origin)
        {
            m_sectionOrigin = origin;
        }

        //------------------------------------------------------------------------------
        // DRAWING FUNCTIONS
        //------------------------------------------------------------------------------
        public void Cylinder( double radius, double height, int geomResolution)
        {
            // Every shape method checks its input first, so a bad value throws before anything is
            // added to the model.
            CheckCylinderParams( radius, height, geomResolution);

            // Equal bottom and top radii make a cylinder; Cone below passes 0.0 as the top radius.
            ISection iSection = m_iStdShape.Cylinder( radius, radius, height);

            SetGeomResolution( iSection, geomResolution);
            SetOrigin( iSection);
        }

        /// <summary>
        /// Each surface-of-revolution shape reports the shared default from
        /// SORSectionDefaultResolution, currently 15.
        /// </summary>
        public int CylindefDefaultResolution()
        {
            return SORSectionDefaultResolution();
        }

        /// <summary>
        /// The height message still says "Circle"; a radius or height at or below g_tol throws, and
        /// so does a resolution outside 1..10000.
        /// </summary>
        public void CheckCylinderParams( double radius, double height, int geomResolution)
        {
            if ( radius <= g_tol)
                throw new Exception( "Circle radius should be positive value");

            if ( height <= g_tol)
                throw new Exception( "Circle height should be positive value");

            CheckGeomResolution( geomResolution);
        }

        public void Cone( double baseRadius, double height, int geomResolution)
        {
            CheckConeParams( baseRadius, height, geomResolution);

            ISection iSection = m_iStdShape.Cylinder( baseRadius, 0.0, height);

            SetGeomResolution( iSection, geomResolution);
            SetOrigin( iSection);
        }

        public int ConeDefaultResolution()
        {
            return SORSectionDefaultResolution();
        }

        public void CheckConeParams( double baseRadius, double height, int geomResolution)
        {
            if ( baseRadius <= g_tol)
                throw new Exception( "Cone base radius should be positive value");

            if ( height <= g_tol)
                throw new Exception( "Cone height should be positive value");

            CheckGeomResolution( geomResolution);
        }

        public void Disk( double innerRadius, double outerRadius, int geomResolution)
        {
            //-----------------------------------
            // Check input
            CheckDiskParams( innerRadius, outerRadius, geomResolution);
            //-----------------------------------

            ISection iSection = m_iStdShape.Disk( innerRadius, outerRadius);

            SetGeomResolution( iSection, geomResolution);
            SetOrigin( iSection);
        }

        public int DiskDefaultResolution()
        {
            return SORSectionDefaultResolution();
        }

        /// <summary>
        /// Each radius must exceed g_tol on its own; the two are not compared with each other here.
        /// </summary>
        public void CheckDiskParams( double innerRadius, double outerRadius, int geomResolution)
        {
            if ( innerRadius <= g_tol)
                throw new Exception( "Disk inner radius should be positive value");

            if ( outerRadius <= g_tol)
                throw new Exception( "Disk outer radius should be positive value");

            CheckGeomResolution( geomResolution);
        }

        public void Sphere( double radius, int geomResolution)
        {
            CheckSphereParams( radius, geomResolution);

            ISection iSection = m_iStdShape.Sphere( radius);

            SetGeomResolution( iSection, geomResolution);
            SetOrigin( iSection);
        }

        public int SphereDefaultResolution()
        {
            return SORSectionDefaultResolution();
        }

        public void CheckSphereParams( double radius, int geomResolution)
        {
            if ( radius <= g_tol)
                throw new Exception( "Sphere radius should be positive value");

            CheckGeomResolution( geomResolution);
        }

        /// <summary>
        /// Boxes take no resolution, so only the origin and name are applied after creation.
        /// </summary>
        public void Box( double width, double height, double length)
        {
            //-----------------------------------
            // Check input
            CheckBoxParams( width, height, length);
            //-----------------------------------

            ISection iSection = m_iStdShape.Box( width, height, length);

            SetOrigin( iSection);
        }

        public void CheckBoxParams( double width, double height, double length)
        {
            if ( width <= g_tol)
                throw new Exception( "Box width should be positive value");

            if ( height <= g_tol)
                throw new Exception( "Box height should be positive value");

            if ( length <= g_tol)
                throw new Exception( "Box length should be positive value");
        }

        public void Torus( double radius, double radiusTube, int geomResolution)
        {
            //-----------------------------------
            // Check input
            CheckTorusParams( radius, radiusTube, geomResolution);
            //-----------------------------------

            ISection iSection = m_iStdShape.Torus( radius, radiusTube);

            SetGeomResolution( iSection, geomResolution);
            SetOrigin( iSection);
        }

        public int TorusDefaultResolution()
        {
            return SORSectionDefaultResolution();
        }

        public void CheckTorusParams( double radius, double radiusTube, int geomResolution)
        {
            if ( radius <= g_tol)
                throw new Exception( "Torus radius should be positive value");

            if ( radiusTube <= g_tol)
                throw new Exception( "Torus tube radius should be positive value");

            CheckGeomResolution( geomResolution);
        }

        /// <summary>
        /// Points go by ref to the COM call; no input check is made for triangles, lines or rays.
        /// </summary>
        public void Triangle( DIPoint pt0, DIPoint pt1, DIPoint pt2)
        {
            ISection iSection = m_iStdShape.Triangle( ref pt0, ref pt1, ref pt2);

            SetOrigin( iSection);
        }

        public void Line( DIPoint pt0, DIPoint pt1)
        {
            ISection iSection = m_iStdShape.line( ref pt0, ref pt1);

            SetOrigin( iSection);
        }

        /// <summary>
        /// The direction is pt1 minus pt0: for pt0 (1, 0, 0) and pt1 (3, 2, 0) it is (2, 2, 0).
        /// LineInf gets pt0, that vector and a true flag.
        /// </summary>
        public void Ray( DIPoint pt0, DIPoint pt1)
        {
            DIVect dir = Point3d.NewVect( pt1.x[0] - pt0.x[0], 
                                          pt1.x[1] - pt0.x[1], 
                                          pt1.x[2] - pt0.x[2]);

            ISection iSection = m_iStdShape.LineInf( ref pt0, ref dir, true);

            SetOrigin( iSection);
        }

        public void Circle( double radius)
        {
            //-----------------------------------
            // Check input
            CheckCircleParams( radius);
            //-----------------------------------

            ISection iSection = m_iStdShape.Circle( radius);

            SetOrigin( iSection);
        }

        public void CheckCircleParams( double radius)
        {
            if ( radius <= g_tol)
                throw new Exception( "Circle radius should be positive value");
        }

        public void Ellipse( double bigRadius, double smallRadius)
        {
            //-----------------------------------
            // Check input
            CheckEllipseParams( bigRadius, smallRadius);
            //-----------------------------------

            ISection iSection = m_iStdShape.Ellipse( bigRadius, smallRadius);

            SetOrigin( iSection);
        }

        public void CheckEllipseParams( double bigRadius, double smallRadius)
        {
            if ( bigRadius <= g_tol)
                throw new Exception( "Ellipse big radius should be positive value");

            if ( smallRadius <= g_tol)
                throw new Exception( "Ellipse small radius should be positive value");
        }

        /// <summary>
        /// Builds a closed polygon from the vertices in order. m_model must be non-null here, since
        /// the model is read directly instead of through m_iStdShape.
        /// </summary>
        public void Polygon( List<DIPoint> vertices)
        {
            ISection iSection;

            if ( m_useBSplines)
            {
                IModel iModel = m_model.GetIModel();
                IPropertyArray iProp = (IPropertyArray) iModel;
                IKO_Model iKO = (IKO_Model) iProp.GetProperty( "IKO_Model");
                var iPolygon = (IKO_BRepBuilderAPI_MakePolygon) iKO;

                // One point buffer is reused for all vertices; its coordinates are overwritten
                // before each Add, which gets the buffer by ref.
                DIPoint pt = new DIPoint();
                pt.x = new Double[3];

                foreach ( var ptV in vertices)
                {
                    pt.x[0] = ptV.x[0];
                    pt.x[1] = ptV.x[1];
                    pt.x[2] = ptV.x[2];

                    iPolygon.Add( ref pt);
                }

                iPolygon.Close( true);

                // The polygon builder returns no section, so the newest one is taken as the last
                // in the model: with 5 sections, index 4. With none, the method returns without
                // setting origin or name.
                int iIdx = iModel.GetSectionCount();
                if ( iIdx < 1)
                    return;

                iSection = iModel.GetSection( iIdx - 1);
            }
            else
            {
                IModel iModel = m_model.GetIModel();
                IModel2 iAdd = iModel as IModel2;

                // Without B-splines a new BRep section is added and the polygon is drawn into it
                // vertex by vertex between Begin and end.
                iSection = (ISection) iAdd.AddNewItem( EObjectType.eObjTypeBRepSection);

                IDraw iDraw = (IDraw) iSection;
                iDraw.Begin( EDrawPrimitive.ePolygon);

                foreach ( var pt in vertices)
                    iDraw.Vertex( pt.x[0], pt.x[1], pt.x[2]);

                iDraw.end();
            }

            SetOrigin( iSection);
        }

        public string GetCurrentObjectName()
        {
            return m_name;
        }

        //------------------------------------------------------------------------------
        // AUXILIAR FUNCTIONS
        //------------------------------------------------------------------------------
        public void SetGeomResolution(ISection iSection, int resolution)
        {
            iSection.SetGeomResolution(resolution);
        }

        /// <summary>
        /// Every builder ends here, so SetSectionLocalFrameOrigin must run before the first shape.
        /// m_sectionOrigin.x is read directly. The section also takes the name given to
        /// SetObjectName.
        /// </summary>
        public void SetOrigin( ISection iSection)
        {
            I3DObject iObj = (I3DObject) iSection;
            iObj.SetOrigin( m_sectionOrigin.x[0], m_sectionOrigin.x[1], m_sectionOrigin.x[2]);
            iSection.SetName( m_name);
        }

        /// <summary>
        /// Default resolution shared by cylinder, cone, disk, sphere and torus.
        /// </summary>
        public int SORSectionDefaultResolution()
        {
            return 15;
        }

        public int C3DSectionDefaultResolution()
        {
            return 7;
        }

        /// <summary>
        /// Accepts 1 to 10000 inclusive; 0, negatives and 10001 throw.
        /// </summary>
        public void CheckGeomResolution( int geomResolution)
        {
            if (geomResolution <= 0 || geomResolution > 10000)
                throw new Exception( "Resolution must be between 1 and 10000");
        }
    }

    /// <summary>
    /// Selection of TreeView nodes whose Tag holds a SceneItemExp or SectionExp. Public changes
    /// raise SelectionChanged once per call; queries and visibility changes read the Tags.
    /// </summary>
    class TreeNodesSelectionSet
    {
        public delegate void TreeNodesSelectionSetEvent();

        /// <summary>
        /// Holds TreeNode references in selection order; ArrayList does not reject a node already
        /// present.
        /// </summary>
        private ArrayList m_nodesArray = new ArrayList();
        private TreeView m_tree;

        public TreeNodesSelectionSet() { }

        public TreeNodesSelectionSet(TreeView aTree)
        {
            m_tree = aTree;
        }

        public event TreeNodesSelectionSetEvent SelectionChanged;

        public int Count
        {
            get
            {
                return m_nodesArray.Count;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return m_nodesArray.GetEnumerator();
        }

        public int IndexOf( object value)
        {
            return m_nodesArray.IndexOf( value);
        }

        /// <summary>
        /// Nodes whose Tag is not a SceneItemExp are skipped, so the result may be shorter than
        /// Count.
        /// </summary>
        public ArrayList GetSelectedSceneItems()
        {
            ArrayList aItems = new ArrayList();

            IEnumerator iNodeEn = GetEnumerator();
            while ( iNodeEn.MoveNext())
            {
                TreeNode node = iNodeEn.Current as TreeNode;
                SceneItemExp aItem = node.Tag as SceneItemExp;
                if ( aItem != null)
                    aItems.Add( aItem);
            }

            return aItems;
        }

        /// <summary>
        /// For each top-level node, counts selected nodes in its whole subtree; two selected nodes
        /// under one root give false. An empty selection also gives false.
        /// </summary>
        public bool IsOnlyOneObjectFromEachBranchSelected()
        {
            if ( Count == 0)
                return false;

            for( int i=0;i<m_tree.Nodes.Count;i++)
            {
                if ( GetSelectedNodesCountInBranch( m_tree.Nodes[i]) > 1)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Counts the root itself if selected, then adds the counts of every child subtree
        /// recursively.
        /// </summary>
        private int GetSelectedNodesCountInBranch(TreeNode rootNode) 
        {
            int iCount = 0;

            if ( HasNode( rootNode))
                iCount++;

            for( int i=0;i<rootNode.Nodes.Count;i++)
                iCount += GetSelectedNodesCountInBranch( rootNode.Nodes[i]);

            return iCount;
        }

        private bool HasNode( TreeNode node)
        {
            return (m_nodesArray.IndexOf( node) >= 0);
        }

        /// <summary>
        /// Both nodes are needed; the range runs from node toward nodePrevClick, and nodePrevClick
        /// itself is not added by GetSemiRange.
        /// </summary>
        public void Expand( TreeNode node, TreeNode nodePrevClick)
        {
            if ( node == null || nodePrevClick == null)
                return;

            // TreeView selection like a file explorer with ctrl + shift expands
            // Collect the nodes lying between node and nodePrevClick
            ArrayList peripheralNodes = new ArrayList();
            GetSemiRange( nodePrevClick, node, peripheralNodes);
            AddRange( peripheralNodes);
        }

        /// <summary>
        /// First walks backward in tree order from node1 until node0 is reached. If that walk runs
        /// out with null, node0 must lie ahead, so the list is rebuilt walking forward. node1 is
        /// included and node0 is not.
        /// </summary>
        public void GetSemiRange( TreeNode node0, TreeNode node1, ArrayList aSet)
        {
            aSet.Clear();

            TreeNode iNext = node1;
            do
            {
                aSet.Add( iNext);
                iNext = GetNextFlat( iNext, false);

                if ( iNext == node0)
                    return;

            } while ( iNext != null);

            // Reached only when node0 was not found behind node1; the partial backward list is
            // thrown away.
            aSet.Clear();

            iNext = node1;
            do
            {
                aSet.Add( iNext);
                iNext = GetNextFlat( iNext, true);

                if ( iNext == node0)
                    return;

            } while ( iNext != null);
        }

        /// <summary>
        /// Steps one node in pre-order across the whole tree, ignoring expansion. Forward: first
        /// child, else next sibling, else the next sibling of the nearest ancestor that has one.
        /// Backward: the deepest last descendant of the previous sibling, else the parent.
        /// </summary>
        private TreeNode GetNextFlat( TreeNode node, bool bNext)
        {
            if ( bNext)
            {
                if ( node.FirstNode != null)
                    return node.FirstNode;

                if ( node.NextNode != null)
                    return node.NextNode;
            }
            else
            {
                // Going back from a node that has a previous sibling lands on that sibling's
                // deepest last descendant, as pre-order requires.
                if ( node.PrevNode != null)
                    return GetLastInBranch( node.PrevNode);
            }

            if ( node.Parent == null)
                return null;

            if ( bNext)
            {
                if ( node.Nodes.Count > 0)
                    return node.Nodes[0];

                // Children were already handled by FirstNode above; for a leaf with no next
                // sibling this climbs upward. With root A (children A1, A2) and root B, the step
                // after A2 is B.
                return GetNextParent( node);
            }

            return node.Parent;
        }

        /// <summary>
        /// Follows LastNode down until a leaf is found; a leaf input is returned as is.
        /// </summary>
        private TreeNode GetLastInBranch( TreeNode node)
        {
            while ( true)
            {
                if ( node.Nodes.Count == 0)
                    return node;

                node = node.LastNode;
            }
        }

        /// <summary>
        /// Returns the next sibling of the closest ancestor that has one, or null once the top
        /// level is passed.
        /// </summary>
        private TreeNode GetNextParent( TreeNode node)
        {
            while( node != null && node.Parent != null)
            {
                if ( node.Parent.NextNode != null)
                    return node.Parent.NextNode;

                node = node.Parent;
            }

            return null;
        }

        /// <summary>
        /// Null when nothing is selected, or when the first entry is not a TreeNode.
        /// </summary>
        public TreeNode GetFirstSafe()
        {
            if ( Count == 0)
                return null;

            return m_nodesArray[0] as TreeNode;
        }

        //------------------------------------------------------------------------------
        // Events handling

        private void OnSelectionChanged()
        {
            // Null-conditional invoke, so raising the event with no subscribers does nothing.
            SelectionChanged?.Invoke();
        }

        //------------------------------------------------------------------------------
        // Raising callback

        public void Clear()
        {
            m_nodesArray.Clear();
            this.OnSelectionChanged();
        }

        /// <summary>
        /// Removes only the first match; the event is raised even when the node was not in the set.
        /// </summary>
        public void Remove( TreeNode obj)
        {
            m_nodesArray.Remove( obj);
            this.OnSelectionChanged();
        }

        /// <summary>
        /// Returns the index ArrayList.Add gave the node, which is its position at the end of the
        /// list.
        /// </summary>
        public int Add( TreeNode value)
        {
            int iIdx = m_nodesArray.Add( value);
            this.OnSelectionChanged();

            return iIdx;
        }

        private void AddRange( ArrayList collection)
        {
            m_nodesArray.AddRange( collection);
            this.OnSelectionChanged();
        }

        /// <summary>
        /// The recursion below adds directly to the list, so SelectionChanged fires only once,
        /// after the whole tree has been added.
        /// </summary>
        public void AddAll( TreeNodeCollection nodes, bool bDrillDown)
        {
            // DRILL DOWN includes all childs too
            this.RecursiveAddAllNodesFromTree( nodes, bDrillDown);
            
            this.OnSelectionChanged();
        }

        /// <summary>
        /// Adds each level as a block, then recurses into each node's children when drilling down,
        /// so parents come before their descendants.
        /// </summary>
        private void RecursiveAddAllNodesFromTree( TreeNodeCollection nodes, bool bDrillDown)
        {
            m_nodesArray.AddRange( nodes);

            if ( bDrillDown)
            {
                IEnumerator iNodeEn = nodes.GetEnumerator();
                while ( iNodeEn.MoveNext())
                {
                    TreeNode node = iNodeEn.Current as TreeNode;
                    RecursiveAddAllNodesFromTree( node.Nodes, bDrillDown);
                }
            }
        }

        //------------------------------------------------------------------------------
        // Query functions

        public string GetObjectsType()
        {
            // Returns the one type shared by every selected node, else "". Two "Box" sections give
            // "Box"; "Box" and "Sphere" give "". A Tag that is not a scene item also gives "".
            if ( Count == 0)
                return "";

            string strT = "";

            IEnumerator iNodeEn = GetEnumerator();
            while ( iNodeEn.MoveNext())
            {
                TreeNode node = iNodeEn.Current as TreeNode;
                // SectionExp is tested first because a section also passes the SceneItemExp cast;
                // sections use their section type while other items use GetTypeName.
                SectionExp aSection = node.Tag as SectionExp;
                if ( aSection == null)
                {
                    SceneItemExp aItem = node.Tag as SceneItemExp;
                    if ( aItem == null)
                        return "";

                    // A plain item's type name is compared like a section's.
                    if ( strT != "" && strT != aItem.GetTypeName())
                        return "";
                    strT = aItem.GetTypeName();
                }
                else
                {
                    string strTItem = aSection.GetISection().GetSectionType();

                    if ( strT == "")
                        strT = strTItem;

                    // At least two types! only common type is returned. Give up!
                    if ( strT != strTItem)
                        return "";
                }
            }

            return strT;
        }

        /// <summary>
        /// Returns true at the first selected item on another layer than the first item's, and
        /// false when all share one layer, including when nothing is selected.
        /// </summary>
        public bool IsMultipleLayers()
        {
            bool bSetFirst = true;
            string layer0 = "";

            IEnumerator iNodeEn = GetEnumerator();
            while ( iNodeEn.MoveNext())
            {
                TreeNode node = iNodeEn.Current as TreeNode;
                SceneItemExp aItem = node.Tag as SceneItemExp;

                string layer = aItem.GetLayerName();

                if ( bSetFirst)
                {
                    layer0 = layer;
                    bSetFirst = false;
                }

                if ( layer0 != layer)
                    return true;
            }

            return false;
        }

        //------------------------------------------------------------------------------
        // Visibility functions

        public void ShowAll( bool bShow)
        {
            ShowAll( bShow, false);
        }

        /// <summary>
        /// Children are included only for sections; other items, or any item when bIncludeChildren
        /// is false, get the single-item SetVisible.
        /// </summary>
        public void ShowAll( bool bShow, bool bIncludeChildren)
        {
            IEnumerator iNodeEn = GetEnumerator();
            while ( iNodeEn.MoveNext())
            {
                TreeNode node = iNodeEn.Current as TreeNode;
                SceneItemExp aItem = node.Tag as SceneItemExp;

                bool isSection = false;

                // IsSection is asked only when children are requested, so without that flag even
                // sections take the plain path.
                if ( bIncludeChildren)
                    isSection = aItem.IsSection();

                if ( isSection)
                {
                    SectionExp aSection = aItem as SectionExp;
                    aSection.SetVisible( bShow, bIncludeChildren);
                }
                else
                    aItem.SetVisible( bShow);
            }
        }
    };
}

namespace Edit
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using System.Runtime.InteropServices;
    using SydaNex;

    //COM interfaces private to KC
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
    Guid( "3645FDD9-34CF-4B22-8B0B-27DE71A50003")]
    public interface IModelPrivate_KC
    {
        /// <summary>
        /// PreserveSig makes interop use the signature as declared, so no HRESULT is checked or
        /// turned into an exception for this call. Members of a COM interface must stay in vtable
        /// order.
        /// </summary>
        [PreserveSig]
        void RegisterClient( Int64 clientID, int flagsRequestedEvents);
    }

    /// <summary>
    /// The GUID must match the interface ID the native side exposes, or the cast to this interface
    /// fails; members must keep their native vtable order.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
     Guid( "7E89D216-AEB0-4D4C-A3FD-969719DD86B2")]
    public interface IViewAdaptorPriv_KC
    {
        /// <summary>
        /// Parameter types and order must match the native method exactly; clientID has the same
        /// Int64 type as the one passed to RegisterClient.
        /// </summary>
        void Notify( Int64 clientID, int eventID, int param0, IListUnkn_KC64 iUnknPar1,
            double dParam2, string szParam3);
    }
}
