/*
 * Supplies the CGCS2000 ellipsoid, the one CoordinateFactory returns by default, to the inherited
 * area code. The constructor fills the radii and squared eccentricities before calling
 * Initialization, which derives ParamA to ParamE from ParaE1 and sets the footpoint-latitude
 * constants k0 to k4.
 */
namespace GaussCalculateLibrary
{
    /// <summary>
    /// CGCS2000地理坐标系统基本信息及面积计算
    /// </summary>
    public class SphCGCS2000 : GaussPrjBaseNew
    {
        public SphCGCS2000()
        {
            //长轴长度:6378137

            //椭球扁率:1/298.257222101

            //短轴长度:6356752.31414036

            aRadius = new decimal(6378137);
            // bRadius feeds both the b² factor of the strip formula and the curvature radius a²/b
            // in ComputeXYGeo.
            bRadius = new decimal(6356752.31414036);

            ParaAF = (decimal)1 / (decimal)298.257222101;

            //椭球第一偏心率平方
            ParaE1 = new decimal(0.0066943800229);
            //椭球第二偏心率平方
            ParaE2 = new decimal(0.00673949677548);

            Initialization();
        }

        /// <summary>
        /// Overwrites the base class's default k0 to k4 with this ellipsoid's values; since field
        /// initializers run before this constructor body, these are the values ComputeXYGeo reads.
        /// </summary>
        public void Initialization()
        {
            ParamA = (decimal)1 + (decimal)0.5 * ParaE1 + (decimal)3.0 / 8 * ParaE1 * ParaE1 + (decimal)5.0 / 16 * ParaE1 * ParaE1 * ParaE1 + (decimal)35.0 / 128 * ParaE1 * ParaE1 * ParaE1 * ParaE1;

            ParamB = (decimal)1.0 / 6 * ParaE1 + (decimal)3.0 / 16 * ParaE1 * ParaE1 + (decimal)3.0 / 16 * ParaE1 * ParaE1 * ParaE1 + (decimal)35.0 / 192 * ParaE1 * ParaE1 * ParaE1 * ParaE1;

            ParamC = (decimal)3.0 / 80 * ParaE1 * ParaE1 + (decimal)1.0 / 16 * ParaE1 * ParaE1 * ParaE1 + (decimal)5.0 / 64 * ParaE1 * ParaE1 * ParaE1 * ParaE1;

            ParamD = (decimal)1.0 / 112 * ParaE1 * ParaE1 * ParaE1 + (decimal)5.0 / 256 * ParaE1 * ParaE1 * ParaE1 * ParaE1;

            ParamE = (decimal)5.0 / 2304 * ParaE1 * ParaE1 * ParaE1 * ParaE1;

            k0 = new decimal(0.000000157048761144159);
            k1 = new decimal(0.00505250178820567);
            k2 = new decimal(0.0000298472900956587);
            k3 = new decimal(0.000000241626669230084);
            k4 = new decimal(0.00000000222241238938534);

        }

    }
}
