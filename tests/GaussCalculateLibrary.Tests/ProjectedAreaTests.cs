/*
 * Checks CalculateTerranArea on 1 km squares in Gauss-Krüger metres. It covers each of four
 * ellipsoids, a zone read from the eastings, a polygon summed over its rings, and -1 for a null,
 * unknown or geographic reference.
 */
using ESRI.ArcGIS.Geometry;
using Xunit;

namespace GaussCalculateLibrary.Tests
{
    /// <summary>
    /// Job 1: the area of a polygon in Gauss-Krüger metres.
    /// </summary>
    public class ProjectedAreaTests
    {
        [Theory]
        [InlineData(Spheroid.SphXian80, 999751.40)]
        [InlineData(Spheroid.SphBeijing54, 999751.41)]
        [InlineData(Spheroid.SphWGS84, 999751.40)]
        [InlineData(Spheroid.SphCGCS2000, 999751.40)]
        public void SquareHasItsEllipsoidalAreaOnEachEllipsoid(Spheroid spheroid, double expected)
        {
            // Easting 39600000 lies 100 km east of zone 39's central meridian at 117°E, which sits
            // at false easting 39500000. The projection stretches lengths away from that meridian,
            // so the 1 km grid square covers only about 999751 m² on the ellipsoid.
            double area = CoordinateFactory.CreateCoordinate(spheroid).CalculateTerranArea(Shapes.Square(39600000, Shapes.Zone39()));

            Assert.Equal(expected, area, 0.1);
        }

        [Fact]
        public void ZoneIsReadFromThePointWhenTheFalseEastingCarriesNone()
        {
            ISpatialReference unprefixed = new ProjectedCoordinateSystemClass(117, 500000);

            // The false easting of 500000 holds no zone, so zone 39 comes from the prefix of the
            // eastings. The square's western edge lies on the central meridian, giving about
            // 1,000,000 m².
            Assert.Equal(999999.99, CoordinateFactory.CreateCoordinate().CalculateTerranArea(Shapes.Square(39500000, unprefixed)), 0.1);
            // Six-digit eastings carry no zone at all.
            Assert.Equal(999999.99, CoordinateFactory.CreateCoordinate().CalculateTerranArea(Shapes.Square(500000, unprefixed)), 0.1);
        }

        [Fact]
        public void PolygonSumsItsRings()
        {
            // The rings carry no reference of their own; only the polygon is tagged with zone 39.
            Polygon polygon = new Polygon(Shapes.Square(39500000, null), Shapes.Square(39600000, null));
            polygon.SpatialReference = Shapes.Zone39();

            // The result is the two rings' separate areas added: one at the central meridian and
            // one 100 km east of it.
            Assert.Equal(999999.99 + 999751.40, CoordinateFactory.CreateCoordinate().CalculateTerranArea(polygon), 0.1);
        }

        [Fact]
        public void MissingUnknownOrGeographicReferenceGivesMinusOne()
        {
            ICoordinate coordinate = CoordinateFactory.CreateCoordinate();

            // A null reference also gives -1, rather than an exception.
            Assert.Equal(-1, coordinate.CalculateTerranArea(Shapes.Square(39500000, null)));
            Assert.Equal(-1, coordinate.CalculateTerranArea(Shapes.Square(39500000, new UnknownCoordinateSystemClass())));
            Assert.Equal(-1, coordinate.CalculateTerranArea(Shapes.Square(39500000, new GeographicCoordinateSystemClass())));
        }
    }
}
