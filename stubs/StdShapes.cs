// Stand-in of the CAD kernel (not the real kernel): standard shapes for the model and the B-spline modeller.
using System;
using System.Collections.Generic;
using System.Linq;
using Edit;
using SydaNex;

namespace KernelStandIn
{
    /// <summary>
    /// Each shape appends a section that keeps its type name, its sizes and its points. SOR shapes,
    /// 3DS solids, lines and curves have their own class, unless the maker gives one class to all.
    /// </summary>
    public abstract class StdShapes : IStdShape
    {
        private readonly Explorer.KernelCadClassId? m_classId;

        protected StdShapes(Explorer.KernelCadClassId? classId)
        {
            m_classId = classId;
        }

        protected abstract StandInModel Model { get; }

        protected StandInSection NewSection(string type, Explorer.KernelCadClassId classId, double size, double[] parameters, params DIPoint[] points)
        {
            StandInSection section = new StandInSection(Model, type, type, m_classId ?? classId, size, parameters);
            foreach (DIPoint point in points)
                section.Vertices.Add((double[])point.x.Clone());
            return section;
        }

        private ISection Add(string type, Explorer.KernelCadClassId classId, double size, double[] parameters, params DIPoint[] points)
        {
            StandInSection section = NewSection(type, classId, size, parameters, points);
            Model.AddItem(section, null);
            return section;
        }

        private static double Max(params double[] values)
        {
            return values.Max(v => Math.Abs(v));
        }

        protected static double Extent(params DIPoint[] points)
        {
            return points.Select(p => Max(p.x)).DefaultIfEmpty(0).Max();
        }

        public ISection Cylinder(double baseRadius, double topRadius, double height)
        {
            string type = topRadius == 0 ? "Cone" : "Cylinder";
            return Add(type, Explorer.KernelCadClassId.eCSectSORId, Max(baseRadius, topRadius, height), new double[] { baseRadius, topRadius, height });
        }

        public ISection Disk(double innerRadius, double outerRadius)
        {
            return Add("Disk", Explorer.KernelCadClassId.eCSectSORId, Max(innerRadius, outerRadius), new double[] { innerRadius, outerRadius });
        }

        public ISection Sphere(double radius)
        {
            return Add("Sphere", Explorer.KernelCadClassId.eCSectSORId, radius, new double[] { radius });
        }

        public ISection Box(double width, double height, double Length)
        {
            return Add("Box", Explorer.KernelCadClassId.eC3DSectionId, Max(width, height, Length), new double[] { width, height, Length });
        }

        public ISection Torus(double radius, double radiusTube)
        {
            return Add("Torus", Explorer.KernelCadClassId.eCSectSORId, radius + radiusTube, new double[] { radius, radiusTube });
        }

        public ISection Triangle(ref DIPoint pt0, ref DIPoint pt1, ref DIPoint pt2)
        {
            return Add("Triangle", Explorer.KernelCadClassId.eC3DSectionId, Extent(pt0, pt1, pt2), new double[0], pt0, pt1, pt2);
        }

        public ISection line(ref DIPoint pt0, ref DIPoint pt1)
        {
            return Add("Line", Explorer.KernelCadClassId.eLineSectionId, Extent(pt0, pt1), new double[0], pt0, pt1);
        }

        public ISection Circle(double radius)
        {
            return Add("Circle", Explorer.KernelCadClassId.eSegmentStripSectionId, radius, new double[] { radius });
        }

        /// <summary>
        /// Keeps the origin as its point and the direction as its parameters.
        /// </summary>
        public ISection LineInf(ref DIPoint origin, ref DIVect direction, bool ray)
        {
            return Add(ray ? "Ray" : "Line", Explorer.KernelCadClassId.eLineSectionId, Extent(origin), (double[])direction.v.Clone(), origin);
        }

        public ISection Ellipse(double A, double B)
        {
            return Add("Ellipse", Explorer.KernelCadClassId.eSegmentStripSectionId, Max(A, B), new double[] { A, B });
        }
    }

    /// <summary>
    /// The B-spline modeller behind the model's "IKO_Model" property: its sections are of the
    /// OCC class, and it closes polygons from the points it is given.
    /// </summary>
    public class StandInBSplines : StdShapes, IKO_Model, IKO_BRepBuilderAPI_MakePolygon
    {
        private readonly StandInModel m_model;
        private readonly List<DIPoint> m_polygon = new List<DIPoint>();

        public StandInBSplines(StandInModel model)
            : base(Explorer.KernelCadClassId.eSectionOccId)
        {
            m_model = model;
        }

        protected override StandInModel Model { get { return m_model; } }

        public void Add(ref DIPoint P)
        {
            m_polygon.Add(Point3d.NewPoint(P.x[0], P.x[1], P.x[2]));
        }

        public IKO_TopoDS_Wire Close(bool addToModel)
        {
            StandInSection section = NewSection("Polygon", Explorer.KernelCadClassId.eSectionOccId, Extent(m_polygon.ToArray()), new double[0], m_polygon.ToArray());
            section.DrawMode = EDrawPrimitive.ePolygon;
            m_polygon.Clear();
            if (addToModel)
                m_model.AddItem(section, null);
            return section;
        }
    }
}
