/*
 * Builds an L-shaped parcel from longitude and latitude pairs and tags it as geographic CGCS2000.
 * It then prints the area that the CGCS2000Geo coordinate from CoordinateFactory gives for it,
 * rounded to whole square metres.
 */
using System;
using ESRI.ArcGIS.Geometry;
using GaussCalculateLibrary;

namespace Example
{
    /// <summary>
    /// Prints the CGCS2000 area of an L-shaped parcel given in longitude and latitude.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // Fourteen numbers make seven x, y pairs: six corners, then the first corner again so
            // that the ring closes.
            double[] lonLat = { 116.40, 39.90, 116.43, 39.90, 116.43, 39.91, 116.41, 39.91, 116.41, 39.93, 116.40, 39.93, 116.40, 39.90 };
            IPoint[] points = new IPoint[lonLat.Length / 2];
            for (int i = 0; i < points.Length; i++)
            {
                points[i] = new Point(lonLat[2 * i], lonLat[2 * i + 1]);
            }
            Polygon parcel = new Polygon(new Ring(points));
            parcel.SpatialReference = new GeographicCoordinateSystemClass();

            double area = CoordinateFactory.CreateCoordinate(Spheroid.SphCGCS2000Geo).CalculateTerranArea(parcel);
            Console.WriteLine("Area of the parcel: {0:N0} m²", area);
        }
    }
}
