using System;
using ESRI.ArcGIS.Geometry;
using Xunit;

namespace GaussCalculateLibrary.Tests
{
    /// <summary>
    /// Jobs 2 and 3: areas of polygons given in degrees.
    /// </summary>
    public class LonLatAreaTests
    {
        [Fact]
        public void GeoFindsTheZoneProjectsAndMeasures()
        {
            ICoordinate coordinate = CoordinateFactory.CreateCoordinate(Spheroid.SphCGCS2000Geo);
            Polygon cell = Shapes.LonLatPolygon(117, 39, 117.01, 39, 117.01, 39.01, 117, 39.01);

            Assert.Equal(961620.3, coordinate.CalculateTerranArea(cell), 0.1);
            // The caller's polygon keeps its degrees.
            Assert.Equal(117, cell.Envelope.XMin);
            // Centred on the edge at 115.5°E: twice the width of the cell, twice its area.
            Assert.Equal(2 * 961620.33, coordinate.CalculateTerranArea(Shapes.LonLatPolygon(115.49, 39, 115.51, 39, 115.51, 39.01, 115.49, 39.01)), 1.0);
            Assert.Throws<Exception>(() => coordinate.CalculateTerranArea(Shapes.LonLatPolygon(9.99, 39, 10.01, 39, 10.01, 39.01, 9.99, 39.01)));
        }

        [Fact]
        public void AreaStraightFromDegrees()
        {
            Ring cell = Shapes.Cell();
            cell.SpatialReference = new GeographicCoordinateSystemClass();

            Assert.Equal(961620.33, CoordinateFactory.CreateCoordinateGlod().CalculateTerranArea(cell), 0.1);
            // Metres are not degrees.
            Assert.Equal(-1, CoordinateFactory.CreateCoordinateGlod().CalculateTerranArea(Shapes.Square(39500000, Shapes.Zone39())));
            Assert.Equal(961620.33, (double)CoordinateFactory.CreateCoordinateGlod().CalcEllipseArea(cell), 0.1);
            Assert.Equal(-961620.33, (double)new SphCGCS2000().CalcTFArea(cell), 0.1);
            Assert.Equal(961620.33, (double)new SphCGCS2000Geo().CalcEllipseArea(cell), 0.1);
        }
    }
}
