/*
 * Checks the CGCS2000 zone table in CoordinateHelper and the significant-digit and decimal-place
 * rounding extensions on double and decimal.
 */
using Xunit;

namespace GaussCalculateLibrary.Tests
{
    /// <summary>
    /// Jobs 6 and 7: the zone table and the rounding helpers.
    /// </summary>
    public class HelperTests
    {
        [Fact]
        public void ZoneTableListsTheCGCS2000ThreeDegreeZones()
        {
            CoordinateReferenceMapping zone = CoordinateHelper.ListCoordinateReference.Find(x => x.WKID == 4517);

            // There are 21 entries, one for each WKID from 4513 to 4533.
            Assert.Equal(21, CoordinateHelper.ListCoordinateReference.Count);
            // Each zone spans 1.5° on either side of its central meridian: 87 gives 85.5 to 88.5.
            Assert.Equal(87, zone.Central_Meridian);
            Assert.Equal(85.5, zone.MinX);
            Assert.Equal(88.5, zone.MaxX);
        }

        [Fact]
        public void RoundingKeepsSignificantDigits()
        {
            Assert.Equal(0.00012, 0.000123456.RoundWithOutZero(2));
            Assert.Equal(0.00012m, 0.000123456m.RoundWithOutZero(2));
            // The NoRound form cuts off after two significant digits: 0.000126456 gives 0.00012,
            // where rounding would give 0.00013.
            Assert.Equal(0.00012, 0.000126456.RoundWithOutZeroNoRound(2));
            Assert.Equal(0.00012m, 0.000126456m.RoundWithOutZeroNoRound(2));
            // Below 0.0001 the text of a double is an exponent form.
            Assert.Equal(0.000013, 0.000012655.RoundWithOutZero(2));
            Assert.Equal(0.000012, 0.000012655.RoundWithOutZeroNoRound(2));
            // The midpoint 2.5 goes to 3, away from zero; rounding to even would give 2.
            Assert.Equal(3m, 2.5m.RoundWithZero(0));
            Assert.Equal(3.0, 2.5.RoundWithZero(0));
            // A negative digit count leaves the value as it is.
            Assert.Equal(2.5m, 2.5m.RoundWithZero(-1));
            Assert.Equal(0.000123456, 0.000123456.RoundWithOutZero(-1));
        }
    }
}
