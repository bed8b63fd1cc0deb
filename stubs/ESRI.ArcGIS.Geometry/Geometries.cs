// Stand-in for the geometries of ArcGIS Engine's geometry library: a point, a ring of points and a
// polygon of rings, enough for GaussCalculateLibrary's callers.
using System.Collections.Generic;
using System.Linq;
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.Geometry
{
    public class Point : IPoint
    {
        public Point(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }
        public double Y { get; }
    }

    public class Envelope : IEnvelope
    {
        public Envelope(IEnumerable<IPoint> points)
        {
            XMin = points.Min(p => p.X);
            XMax = points.Max(p => p.X);
        }

        public double XMin { get; }
        public double XMax { get; }
    }

    /// <summary>
    /// A ring of points, in the order given; a closed ring repeats its first point at the end.
    /// </summary>
    public class Ring : IGeometry, IPointCollection, IClone
    {
        private List<IPoint> points;

        public Ring(params IPoint[] points)
        {
            this.points = points.ToList();
        }

        public ISpatialReference SpatialReference { get; set; }
        public IEnvelope Envelope => new Envelope(points);
        public int PointCount => points.Count;
        internal IEnumerable<IPoint> Points => points;

        public IPoint get_Point(int index)
        {
            return points[index];
        }

        public IClone Clone()
        {
            return new Ring(points.ToArray()) { SpatialReference = SpatialReference };
        }

        /// <summary>
        /// Every point is read as longitude and latitude, whatever the ring's current
        /// SpatialReference, and only a ProjectedCoordinateSystemClass passes the cast. ArcGIS
        /// Engine instead projects from the geometry's own reference, and it does nothing when that
        /// reference is missing or unknown.
        /// </summary>
        public void Project(ISpatialReference newReferenceSystem)
        {
            ProjectedCoordinateSystemClass projected = (ProjectedCoordinateSystemClass)newReferenceSystem;
            points = points.Select(projected.FromLonLat).ToList();
            SpatialReference = newReferenceSystem;
        }
    }

    /// <summary>
    /// A polygon made of rings.
    /// </summary>
    public class Polygon : IGeometry, IGeometryCollection, IClone
    {
        private readonly List<Ring> rings;

        public Polygon(params Ring[] rings)
        {
            this.rings = rings.ToList();
        }

        public ISpatialReference SpatialReference { get; set; }
        public IEnvelope Envelope => new Envelope(rings.SelectMany(r => r.Points));
        public int GeometryCount => rings.Count;
        public IReadOnlyList<IGeometry> Geometry => rings;

        public IGeometry get_Geometry(int index)
        {
            return rings[index];
        }

        public IClone Clone()
        {
            return new Polygon(rings.Select(r => (Ring)r.Clone()).ToArray()) { SpatialReference = SpatialReference };
        }

        public void Project(ISpatialReference newReferenceSystem)
        {
            foreach (Ring ring in rings)
            {
                ring.Project(newReferenceSystem);
            }
            SpatialReference = newReferenceSystem;
        }
    }
}
