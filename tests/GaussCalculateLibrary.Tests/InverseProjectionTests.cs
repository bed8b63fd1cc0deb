/*
 * Checks that three inverse-projection calls turn one Gauss-Krüger point into the same latitude
 * and longitude. Each call returns its result in its own unit.
 */
using Xunit;

namespace GaussCalculateLibrary.Tests
{
    /// <summary>
    /// Job 4: x 4300000, y 39600000 in zone 39 (117°E) is 38.827642°N, 118.151577°E.
    /// </summary>
    public class InverseProjectionTests
    {
        [Fact]
        public void XYGivesLatitudeAndLongitude()
        {
            SphCGCS2000 gauss = (SphCGCS2000)CoordinateFactory.CreateCoordinate();
            ICoordinate2 gold = CoordinateFactory.CreateCoordinateGlod();
            decimal B, L;

            // The point is northing 4300000 and easting 39600000, whose prefix 39 matches the zone
            // argument.
            gauss.ComputeXYGeo(4300000, 39600000, out B, out L, gauss.TransDegreeToArc(117), 39);
            // ComputeXYGeo gives arc seconds, hence the division by 3600.
            Assert.Equal(38.827642, (double)B / 3600, 1e-6);
            Assert.Equal(118.151577, (double)L / 3600, 1e-6);
            gauss.ComputeXYGeo2(4300000, 39600000, out B, out L, gauss.TransDegreeToArc(117), 39);
            // ComputeXYGeo2 gives degrees directly.
            Assert.Equal(38.827642, (double)B, 1e-6);
            Assert.Equal(118.151577, (double)L, 1e-6);
            // The CreateCoordinateGlod coordinate, like SphCGCS2000's ComputeXYGeo, gives arc
            // seconds.
            gold.ComputeXYGeo(4300000, 39600000, out B, out L, gold.TransDegreeToArc(117), 39);
            Assert.Equal(38.827642, (double)B / 3600, 1e-6);
            Assert.Equal(118.151577, (double)L / 3600, 1e-6);
        }
    }
}
