using ESRI.ArcGIS.Geometry;

namespace GaussCalculateLibrary.Tests
{
    /// <summary>
    /// The figures of ../shared/JOBS.md, as closed rings.
    /// </summary>
    public static class Shapes
    {
        /// <summary>
        /// A closed ring through the given x, y pairs, with the first point repeated at the end.
        /// </summary>
        public static Ring Ring(params double[] xy)
        {
            IPoint[] points = new IPoint[xy.Length / 2 + 1];
            for (int i = 0; i < xy.Length / 2; i++)
            {
                points[i] = new Point(xy[2 * i], xy[2 * i + 1]);
            }
            points[points.Length - 1] = points[0];
            return new Ring(points);
        }

        /// <summary>
        /// The 1 km square whose south-west corner is (easting, 4300000).
        /// </summary>
        public static Ring Square(double easting, ISpatialReference reference)
        {
            Ring ring = Ring(easting, 4300000, easting + 1000, 4300000, easting + 1000, 4301000, easting, 4301000);
            ring.SpatialReference = reference;
            return ring;
        }

        /// <summary>
        /// The cell 117.00-117.01°E x 39.00-39.01°N: 961,620.33 m².
        /// </summary>
        public static Ring Cell()
        {
            return Ring(117, 39, 117.01, 39, 117.01, 39.01, 117, 39.01);
        }

        public static Polygon LonLatPolygon(params double[] lonLat)
        {
            Polygon polygon = new Polygon(Ring(lonLat));
            polygon.SpatialReference = new GeographicCoordinateSystemClass();
            return polygon;
        }

        /// <summary>
        /// Zone 39: central meridian 117°E, false easting 39500000.
        /// </summary>
        public static ISpatialReference Zone39()
        {
            return new ProjectedCoordinateSystemClass(117, 39500000);
        }
    }
}
