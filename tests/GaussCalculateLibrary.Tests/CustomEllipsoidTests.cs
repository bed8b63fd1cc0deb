/*
 * Checks that a GaussPrjBase subclass that fills in its own ellipsoid constants, here those of
 * CGCS2000, gives the expected figures. It checks a projected square's area, a lon/lat cell's area
 * and an inverse projection.
 */
using System;
using ESRI.ArcGIS.Geometry;
using Xunit;

namespace GaussCalculateLibrary.Tests
{
    /// <summary>
    /// Job 5: a caller's own ellipsoid through GaussPrjBase, here with the CGCS2000 constants.
    /// </summary>
    public class CustomEllipsoidTests
    {
        private class CallersCGCS2000 : GaussPrjBase
        {
            public CallersCGCS2000()
            {
                aRadius = 6378137M;
                bRadius = 6356752.31414036M;
                ParaE1 = 0.0066943800229M;
                ParaE2 = 0.00673949677548M;
                // ParamA to ParamE are series in ParaE1 up to its fourth power, so they follow
                // from it, while k0 to k4 are set as literals.
                ParamA = 1 + ParaE1 / 2 + 3M / 8 * ParaE1 * ParaE1 + 5M / 16 * ParaE1 * ParaE1 * ParaE1 + 35M / 128 * ParaE1 * ParaE1 * ParaE1 * ParaE1;
                ParamB = ParaE1 / 6 + 3M / 16 * ParaE1 * ParaE1 + 3M / 16 * ParaE1 * ParaE1 * ParaE1 + 35M / 192 * ParaE1 * ParaE1 * ParaE1 * ParaE1;
                ParamC = 3M / 80 * ParaE1 * ParaE1 + 1M / 16 * ParaE1 * ParaE1 * ParaE1 + 5M / 64 * ParaE1 * ParaE1 * ParaE1 * ParaE1;
                ParamD = 1M / 112 * ParaE1 * ParaE1 * ParaE1 + 5M / 256 * ParaE1 * ParaE1 * ParaE1 * ParaE1;
                ParamE = 5M / 2304 * ParaE1 * ParaE1 * ParaE1 * ParaE1;
                k0 = 0.000000157048761144159M;
                k1 = 0.00505250178820567M;
                k2 = 0.0000298472900956587M;
                k3 = 0.000000241626669230084M;
                k4 = 0.00000000222241238938534M;
            }
        }

        [Fact]
        public void SubclassGetsAreasAndTheInverseProjection()
        {
            CallersCGCS2000 ellipsoid = new CallersCGCS2000();
            // The false easting carries no zone, so it is read from the points.
            Polygon square = new Polygon(Shapes.Square(39500000, null));
            square.SpatialReference = new ProjectedCoordinateSystemClass(117, 500000);
            decimal B, L;

            // The reference's false easting of 500000 holds no zone, so 39 is taken from the
            // eastings. The square's western edge lies on the central meridian, giving about
            // 1,000,000 m².
            Assert.Equal(999999.99, ellipsoid.CalculateTerranArea(square), 0.1);
            // The sign is dropped: SphCGCS2000 gives -961620.33 for this same cell.
            Assert.Equal(961620.33, Math.Abs((double)ellipsoid.CalcTFArea(Shapes.Cell())), 0.1);
            // The point is northing 4300000 and easting 39600000. The central meridian of 117 goes
            // through TransDegreeToArc, and zone 39 is passed separately.
            ellipsoid.ComputeXYGeo(4300000, 39600000, out B, out L, ellipsoid.TransDegreeToArc(117), 39);
            // Unlike SphCGCS2000, whose ComputeXYGeo result is compared in arc seconds, this
            // subclass's B and L are compared in radians.
            Assert.Equal(38.827642 * Math.PI / 180, (double)B, 1e-8);
            Assert.Equal(118.151577 * Math.PI / 180, (double)L, 1e-8);
        }
    }
}
