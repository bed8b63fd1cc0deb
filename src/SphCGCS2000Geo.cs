/*
 * Fills the fields inherited from GaussPrjBaseGeo with the same CGCS2000 semi-axes,
 * eccentricities, series coefficients and k0 to k4 values that SphCGCS2000 uses, so only the base
 * class differs between the two. CoordinateFactory returns it for Spheroid.SphCGCS2000Geo.
 */
namespace GaussCalculateLibrary
{
    public class SphCGCS2000Geo : GaussPrjBaseGeo
    {
        public SphCGCS2000Geo()
        {
            //长轴长度:6378137

            //椭球扁率:1/298.257222101

            //短轴长度:6356752.31414036

            aRadius = new decimal(6378137);
            bRadius = new decimal(6356752.31414036);

            ParaAF = (decimal)1 / (decimal)298.257222101;

            //椭球第一偏心率平方
            ParaE1 = new decimal(0.0066943800229);
            //椭球第二偏心率平方
            ParaE2 = new decimal(0.00673949677548);

            // Must follow the ParaE1 assignment, since Initialization derives ParamA to ParamE
            // from it.
            Initialization();
        }

        public void Initialization()
        {
            ParamA = (decimal)1 + (decimal)0.5 * ParaE1 + (decimal)3.0 / 8 * ParaE1 * ParaE1 + (decimal)5.0 / 16 * ParaE1 * ParaE1 * ParaE1 + (decimal)35.0 / 128 * ParaE1 * ParaE1 * ParaE1 * ParaE1;

            ParamB = (decimal)1.0 / 6 * ParaE1 + (decimal)3.0 / 16 * ParaE1 * ParaE1 + (decimal)3.0 / 16 * ParaE1 * ParaE1 * ParaE1 + (decimal)35.0 / 192 * ParaE1 * ParaE1 * ParaE1 * ParaE1;

            ParamC = (decimal)3.0 / 80 * ParaE1 * ParaE1 + (decimal)1.0 / 16 * ParaE1 * ParaE1 * ParaE1 + (decimal)5.0 / 64 * ParaE1 * ParaE1 * ParaE1 * ParaE1;

            ParamD = (decimal)1.0 / 112 * ParaE1 * ParaE1 * ParaE1 + (decimal)5.0 / 256 * ParaE1 * ParaE1 * ParaE1 * ParaE1;

            ParamE = (decimal)5.0 / 2304 * ParaE1 * ParaE1 * ParaE1 * ParaE1;

            // These are the same constants as in SphCGCS2000, so a change to one must be copied to
            // the other to keep their results equal.
            k0 = new decimal(0.000000157048761144159);
            k1 = new decimal(0.00505250178820567);
            k2 = new decimal(0.0000298472900956587);
            k3 = new decimal(0.000000241626669230084);
            k4 = new decimal(0.00000000222241238938534);

        }

    }
}
