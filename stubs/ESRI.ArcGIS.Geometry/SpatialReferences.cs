// Stand-in for the spatial references of ArcGIS Engine's geometry library: unknown, geographic and
// Gauss-Krüger projected references on the CGCS2000 ellipsoid, and a factory for the CGCS2000
// 3-degree zones by WKID. ProjNET does the transverse Mercator projection.
using System;
using System.Collections.Generic;
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;

namespace ESRI.ArcGIS.Geometry
{
    public class UnknownCoordinateSystemClass : ISpatialReference
    {
        public string Name => "Unknown";
    }

    /// <summary>
    /// Longitude and latitude in degrees on CGCS2000.
    /// </summary>
    public class GeographicCoordinateSystemClass : ISpatialReference
    {
        public string Name => "CGCS2000";
    }

    /// <summary>
    /// A Gauss-Krüger (transverse Mercator, scale factor 1, origin on the equator) reference on the
    /// CGCS2000 ellipsoid.
    /// </summary>
    public class ProjectedCoordinateSystemClass : IProjectedCoordinateSystem
    {
        private readonly double centralMeridian;
        private MathTransform fromLonLat;

        public ProjectedCoordinateSystemClass(double centralMeridian, double falseEasting)
        {
            this.centralMeridian = centralMeridian;
            FalseEasting = falseEasting;
        }

        public string Name => "CGCS2000 Gauss-Kruger CM " + centralMeridian + "E";
        public double FalseEasting { get; }

        public double get_CentralMeridian(bool inDegrees)
        {
            return inDegrees ? centralMeridian : centralMeridian * Math.PI / 180;
        }

        /// <summary>
        /// Projects a point whose X is longitude and Y latitude, in degrees.
        /// </summary>
        internal IPoint FromLonLat(IPoint point)
        {
            if (fromLonLat == null)
            {
                CoordinateSystemFactory factory = new CoordinateSystemFactory();
                Ellipsoid ellipsoid = factory.CreateFlattenedSphere("CGCS2000", 6378137, 298.257222101, LinearUnit.Metre);
                HorizontalDatum datum = factory.CreateHorizontalDatum("CGCS2000", DatumType.HD_Geocentric, ellipsoid, null);
                GeographicCoordinateSystem geographic = factory.CreateGeographicCoordinateSystem("CGCS2000", AngularUnit.Degrees, datum,
                    PrimeMeridian.Greenwich, new AxisInfo("Lon", AxisOrientationEnum.East), new AxisInfo("Lat", AxisOrientationEnum.North));
                IProjection projection = factory.CreateProjection(Name, "transverse_mercator", new List<ProjectionParameter>
                {
                    new ProjectionParameter("latitude_of_origin", 0),
                    new ProjectionParameter("central_meridian", centralMeridian),
                    new ProjectionParameter("scale_factor", 1),
                    new ProjectionParameter("false_easting", FalseEasting),
                    new ProjectionParameter("false_northing", 0)
                });
                ProjectedCoordinateSystem projected = factory.CreateProjectedCoordinateSystem(Name, geographic, projection, LinearUnit.Metre,
                    new AxisInfo("East", AxisOrientationEnum.East), new AxisInfo("North", AxisOrientationEnum.North));
                fromLonLat = new CoordinateTransformationFactory().CreateFromCoordinateSystems(geographic, projected).MathTransform;
            }
            (double x, double y) = fromLonLat.Transform(point.X, point.Y);
            return new Point(x, y);
        }
    }

    /// <summary>
    /// Makes the CGCS2000 3-degree Gauss-Krüger zones 25 to 45, WKID 4513 to 4533.
    /// </summary>
    public class SpatialReferenceEnvironmentClass : ISpatialReferenceFactory2
    {
        public ISpatialReference CreateSpatialReference(int WKID)
        {
            if (WKID < 4513 || WKID > 4533)
            {
                throw new ArgumentException("WKID " + WKID + " is not a CGCS2000 3-degree zone");
            }
            int zone = WKID - 4488;
            return new ProjectedCoordinateSystemClass(3 * zone, zone * 1000000 + 500000);
        }
    }
}
