namespace Edit
{
    /// <summary>
    /// Makes points and vectors whose arrays hold the three elements that DIPoint and DIVect
    /// must carry.
    /// </summary>
    public static class Point3d
    {
        public static SydaNex.DIPoint NewPoint()
        {
            return NewPoint(0, 0, 0);
        }

        public static SydaNex.DIPoint NewPoint(double x, double y, double z)
        {
            SydaNex.DIPoint p = new SydaNex.DIPoint();
            p.x = new double[3] { x, y, z };
            return p;
        }

        public static SydaNex.DIVect NewVect(double x, double y, double z)
        {
            SydaNex.DIVect v = new SydaNex.DIVect();
            v.v = new double[3] { x, y, z };
            return v;
        }
    }
}
