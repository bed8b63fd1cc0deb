/*
 * Supplies the Beijing 54 ellipsoid to the inherited area and inverse-projection code: the
 * constructor stores the semi-axes and both squared eccentricities, then calls Initialization,
 * which derives ParamA to ParamE from ParaE1 and replaces k0 to k4.
 */
namespace GaussCalculateLibrary
{
    /// <summary>
    /// 北京54地理坐标系统基本信息及面积计算
    /// </summary>
    public class SphBeijing54 : GaussPrjBaseNew
    {
        public SphBeijing54()
        {
            //长轴长度:6378245

            //椭球扁率:1/298.3

            //短轴长度:6356863.018773
            aRadius = new decimal(6378245.0);
            // Initialization sets the k0..k4 constants of this ellipsoid.
            bRadius = new decimal(6356863.018773);
            // 椭圆扁率
            ParaAF = (decimal)1 / (decimal)298.3;
            // 第一偏心率平方
            ParaE1 = new decimal(0.006693421622966);
            // 第二偏心率平方
            ParaE2 = new decimal(0.006738525414683);
            Initialization();
        }

        //初始化
        public void Initialization()
        {
            // ParaE1 must already hold this ellipsoid's value, because the five coefficients are
            // read from it; with ParaE1 about 0.00669, the leading terms give ParamA ≈ 1.00336 and
            // ParamB ≈ 0.00112. Calling Initialization again reproduces the same values.
            ParamA = (decimal)1 + (decimal)0.5 * ParaE1 + (decimal)3.0 / 8 * ParaE1 * ParaE1 + (decimal)5.0 / 16 * ParaE1 * ParaE1 * ParaE1 + (decimal)35.0 / 128 * ParaE1 * ParaE1 * ParaE1 * ParaE1;

            ParamB = (decimal)1.0 / 6 * ParaE1 + (decimal)3.0 / 16 * ParaE1 * ParaE1 + (decimal)3.0 / 16 * ParaE1 * ParaE1 * ParaE1 + (decimal)35.0 / 192 * ParaE1 * ParaE1 * ParaE1 * ParaE1;

            ParamC = (decimal)3.0 / 80 * ParaE1 * ParaE1 + (decimal)1.0 / 16 * ParaE1 * ParaE1 * ParaE1 + (decimal)5.0 / 64 * ParaE1 * ParaE1 * ParaE1 * ParaE1;

            ParamD = (decimal)1.0 / 112 * ParaE1 * ParaE1 * ParaE1 + (decimal)5.0 / 256 * ParaE1 * ParaE1 * ParaE1 * ParaE1;

            // ParamE keeps only the fourth-power term, the smallest weight in the series used by
            // TrapeziaArea.
            ParamE = (decimal)5.0 / 2304 * ParaE1 * ParaE1 * ParaE1 * ParaE1;

            // Footpoint-latitude constants for this ellipsoid, replacing the base defaults (Xian80's).
            k0 = new decimal(0.000000157046064121882);
            k1 = new decimal(0.00505177390258191);
            k2 = new decimal(0.0000298386815065019);
            k3 = new decimal(0.000000241522084454891);
            k4 = new decimal(0.00000000222112987955659);
        }
    }
}
