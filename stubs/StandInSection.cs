// Stand-in of the CAD kernel (not the real kernel): a section of the in-memory model.
using System;
using System.Collections.Generic;
using System.Linq;
using Edit;
using SydaNex;

namespace KernelStandIn
{
    /// <summary>
    /// A section: its shape data, child sections, own items and a local frame (origin and
    /// orientation; angles in degrees).
    /// </summary>
    public class StandInSection : StandInItem, ISection, ISection2, IArray, IPropertyArray2, I3DObject,
        IFrame, IFrame2, IDraw, IBoolSection, IKO_TopoDS_Wire
    {
        public readonly string Type;
        public int Resolution;
        /// <summary>Largest extent of the shape, for the model's dimensions.</summary>
        public double Size;
        public double[] Parameters;
        public List<double[]> Vertices = new List<double[]>();
        public EDrawPrimitive DrawMode = EDrawPrimitive.eDrawPrimitiveUnknown;
        public List<StandInSection> Children = new List<StandInSection>();
        public List<StandInItem> Items = new List<StandInItem>();
        public List<StandInSection> Subtracted = new List<StandInSection>();
        public double[] Origin = { 0, 0, 0 };
        /// <summary>Row-major 3x3; its columns are the local axes in global coordinates.</summary>
        public double[] Orientation = Identity();
        public bool FrameVisible;

        public StandInSection(StandInModel model, string name, string type, Explorer.KernelCadClassId classId, double size, params double[] parameters)
            : base(model, name, classId, "")
        {
            Type = type;
            Size = size;
            Parameters = parameters;
        }

        // ISection
        public string GetSectionType() { return Type; }
        void ISection.SetName(string szName) { SetName(szName); }
        public void SetGeomResolution(int nMinSimplexPerDim) { Resolution = nMinSimplexPerDim; }
        public int GetChildCount() { return Children.Count; }
        public ISection GetChild(int Index) { return Children[Index]; }
        ISection ISection.GetParent() { return Parent; }

        // ISection2
        public bool GetFrameVisibleFlag() { return FrameVisible; }
        public void SetFrameVisible(bool bVisible) { FrameVisible = bVisible; }

        public void Show(bool Show, bool includeChildren, bool childrenOnly)
        {
            if (!childrenOnly)
                Visible = Show;
            if (!includeChildren)
                return;
            foreach (StandInSection child in Children)
                child.Show(Show, true, false);
            foreach (StandInItem item in Items)
                item.Visible = Show;
        }

        // IArray over the child sections
        public object GetAt(int Index) { return Children[Index]; }

        public void InsertAt(int indexAt, object pIUnkn)
        {
            StandInSection child = (StandInSection)pIUnkn;
            Children.Insert(indexAt, child);
            child.Parent = this;
            m_model.RaiseStructureChanged();
        }

        public void RemoveAt(int Index)
        {
            Children[Index].Parent = null;
            Children.RemoveAt(Index);
            m_model.RaiseStructureChanged();
        }

        public int Find(object pIUnkn) { return Children.IndexOf(pIUnkn as StandInSection); }

        /// <summary>
        /// "ItemArray": the child sections first, then the section's own items.
        /// </summary>
        public object GetProperty(string szPropertyName)
        {
            if (szPropertyName != "ItemArray")
                return null;
            return new ItemList(Children.Cast<object>().Concat(Items).ToList());
        }

        // I3DObject: global coordinates
        public void GetOrigin(out double x, out double y, out double z)
        {
            x = Origin[0];
            y = Origin[1];
            z = Origin[2];
        }

        public void SetOrigin(double x, double y, double z) { Origin = new double[] { x, y, z }; }

        void I3DObject.Translate(double Vx, double Vy, double vz)
        {
            Origin = Add(Origin, new double[] { Vx, Vy, vz });
        }

        /// <summary>
        /// Turns the section about the axis through (XAxis, YAxis, ZAxis) along the direction.
        /// </summary>
        void I3DObject.Rotate(double dAng, double XAxis, double YAxis, double ZAxis, double vxDirAxis, double vyDirAxis, double vzDirAxis)
        {
            double[] rotation = Rotation(dAng, vxDirAxis, vyDirAxis, vzDirAxis);
            double[] pivot = { XAxis, YAxis, ZAxis };
            Origin = Add(pivot, Apply(rotation, Add(Origin, Apply(Scale(-1), pivot))));
            Orientation = Multiply(rotation, Orientation);
        }

        // IFrame, IFrame2: the section's own axes
        public void ResetOrientation() { Orientation = Identity(); }

        void IFrame2.Translate(double Vx, double Vy, double Vz)
        {
            Origin = Add(Origin, Apply(Orientation, new double[] { Vx, Vy, Vz }));
        }

        void IFrame2.Rotate(double dAng, double vxDirAxis, double vyDirAxis, double vzDirAxis)
        {
            Orientation = Multiply(Orientation, Rotation(dAng, vxDirAxis, vyDirAxis, vzDirAxis));
        }

        // IDraw keeps the vertices
        public void Begin(EDrawPrimitive mode)
        {
            DrawMode = mode;
            Vertices.Clear();
        }

        public void Vertex(double x, double y, double z) { Vertices.Add(new double[] { x, y, z }); }
        public void end() { }

        /// <summary>
        /// Takes the other section out of the model and keeps it as a tool of this one.
        /// </summary>
        public void Subtract(ISection iObject)
        {
            StandInSection tool = (StandInSection)iObject;
            m_model.TakeOut(tool);
            Subtracted.Add(tool);
            m_model.RaiseStructureChanged();
        }

        public bool IsDescendantOf(StandInSection section)
        {
            for (StandInSection parent = Parent; parent != null; parent = parent.Parent)
            {
                if (parent == section)
                    return true;
            }
            return false;
        }

        internal override StandInItem Copy()
        {
            StandInSection copy = (StandInSection)base.Copy();
            copy.Vertices = Vertices.Select(v => (double[])v.Clone()).ToList();
            copy.Children = Children.Select(c => (StandInSection)c.Copy()).ToList();
            copy.Items = Items.Select(i => i.Copy()).ToList();
            copy.Subtracted = new List<StandInSection>();
            foreach (StandInItem child in copy.Children.Cast<StandInItem>().Concat(copy.Items))
                child.Parent = copy;
            return copy;
        }

        private static double[] Identity() { return Scale(1); }

        private static double[] Scale(double s) { return new double[] { s, 0, 0, 0, s, 0, 0, 0, s }; }

        private static double[] Add(double[] a, double[] b) { return new double[] { a[0] + b[0], a[1] + b[1], a[2] + b[2] }; }

        private static double[] Apply(double[] m, double[] v)
        {
            double[] r = new double[3];
            for (int i = 0; i < 3; i++)
                r[i] = m[3 * i] * v[0] + m[3 * i + 1] * v[1] + m[3 * i + 2] * v[2];
            return r;
        }

        private static double[] Multiply(double[] a, double[] b)
        {
            double[] r = new double[9];
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    r[3 * i + j] = a[3 * i] * b[j] + a[3 * i + 1] * b[3 + j] + a[3 * i + 2] * b[6 + j];
            return r;
        }

        /// <summary>
        /// Rodrigues' rotation by an angle in degrees about a direction.
        /// </summary>
        private static double[] Rotation(double degrees, double x, double y, double z)
        {
            double length = Math.Sqrt(x * x + y * y + z * z);
            x /= length;
            y /= length;
            z /= length;
            double c = Math.Cos(degrees * Math.PI / 180), s = Math.Sin(degrees * Math.PI / 180), t = 1 - c;
            return new double[] {
                c + t * x * x,     t * x * y - s * z, t * x * z + s * y,
                t * x * y + s * z, c + t * y * y,     t * y * z - s * x,
                t * x * z - s * y, t * y * z + s * x, c + t * z * z };
        }
    }
}
