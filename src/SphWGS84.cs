/*
 * Supplies the WGS84 ellipsoid to the inherited area and inverse-projection code. Its semi-major
 * axis matches CGCS2000's, but the flattening, semi-minor axis and squared eccentricities differ
 * slightly, so ParamA to ParamE and k0 to k4 come out marginally different. The constructor fills
 * the ellipsoid fields, and Initialization then derives the coefficients from ParaE1.
 */
namespace GaussCalculateLibrary
{
    /// <summary>
    /// WGS84地理坐标系统基本信息及面积计算
    /// </summary>
    public class SphWGS84 : GaussPrjBaseNew
    {
        public SphWGS84()
        {
            //长轴长度:6378137

            //椭球扁率:1/298.257223563

            //短轴长度:6356752.3142451

            aRadius = new decimal(6378137.0);
            bRadius = new decimal(6356752.3142451);

            ParaAF = (decimal)1 / (decimal)298.257223563;

            //椭球第一偏心率平方
            ParaE1 = new decimal(0.0066943799013);
            //椭球第二偏心率平方
            ParaE2 = new decimal(0.00673949674227);

            // Initialization also sets the k0..k4 constants of the footpoint latitude.
            Initialization();
        }

        /// <summary>
		/// 初始化
		/// </summary>
        public void Initialization()
        {
            // ParamA to ParamE are series in ParaE1 up to its fourth power. TrapeziaArea and
            // TFArea read them as the weights of the sin(kΔB/2)·cos(kB) terms, for k = 1, 3, 5, 7
            // and 9.
            ParamA = (decimal)1 + (decimal)0.5 * ParaE1 + (decimal)3.0 / 8 * ParaE1 * ParaE1 + (decimal)5.0 / 16 * ParaE1 * ParaE1 * ParaE1 + (decimal)35.0 / 128 * ParaE1 * ParaE1 * ParaE1 * ParaE1;

            ParamB = (decimal)1.0 / 6 * ParaE1 + (decimal)3.0 / 16 * ParaE1 * ParaE1 + (decimal)3.0 / 16 * ParaE1 * ParaE1 * ParaE1 + (decimal)35.0 / 192 * ParaE1 * ParaE1 * ParaE1 * ParaE1;

            ParamC = (decimal)3.0 / 80 * ParaE1 * ParaE1 + (decimal)1.0 / 16 * ParaE1 * ParaE1 * ParaE1 + (decimal)5.0 / 64 * ParaE1 * ParaE1 * ParaE1 * ParaE1;

            ParamD = (decimal)1.0 / 112 * ParaE1 * ParaE1 * ParaE1 + (decimal)5.0 / 256 * ParaE1 * ParaE1 * ParaE1 * ParaE1;

            ParamE = (decimal)5.0 / 2304 * ParaE1 * ParaE1 * ParaE1 * ParaE1;

            // Footpoint-latitude constants for this ellipsoid, replacing the base defaults (Xian80's).
            k0 = new decimal(0.000000157048761140665);
            k1 = new decimal(0.00505250172073010);
            k2 = new decimal(0.0000298472892975780);
            k3 = new decimal(0.000000241626659533591);
            k4 = new decimal(0.00000000222241227046990);
        }

    }
}
