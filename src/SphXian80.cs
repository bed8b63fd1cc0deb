/*
 * Supplies the Xian 80 ellipsoid to the inherited area and inverse-projection code: the
 * constructor sets the radii and squared eccentricities, then Initialization derives ParamA to
 * ParamE from ParaE1.
 */
namespace GaussCalculateLibrary
{
    /// <summary>
    /// 西安地理坐标系统基本信息及面积计算
    /// </summary>
    public class SphXian80 : GaussPrjBaseNew
    {
        /// <summary>
        /// The base() call runs GaussPrjBaseNew's field initializers first; its default k0 to k4
        /// already equal the values Initialization assigns here.
        /// </summary>
        public SphXian80()
            : base()
        {
            //长轴长度:6378140

            //椭球扁率:1/298.257

            //短轴长度:6356755.29

            aRadius = new decimal(6378140);
            // aRadius and bRadius set both the b² factor of the strip area and the a²/b curvature
            // radius used in ComputeXYGeo.
            bRadius = new decimal(6356755.29);

            ParaAF = (decimal)1 / (decimal)298.257;

            //椭球第一偏心率平方
            ParaE1 = new decimal(0.00669438499958795);
            //椭球第二偏心率平方
            ParaE2 = new decimal(0.00673950181947292);

            Initialization();
        }

        //初始化
        public void Initialization()
        {
            // Reads ParaE1, so it must run after the assignment above; for example, ParaE1 ≈
            // 0.0066944 gives ParamA ≈ 1.00336.
            ParamA = (decimal)1 + (decimal)0.5 * ParaE1 + (decimal)3.0 / 8 * ParaE1 * ParaE1 + (decimal)5.0 / 16 * ParaE1 * ParaE1 * ParaE1 + (decimal)35.0 / 128 * ParaE1 * ParaE1 * ParaE1 * ParaE1;

            ParamB = (decimal)1.0 / 6 * ParaE1 + (decimal)3.0 / 16 * ParaE1 * ParaE1 + (decimal)3.0 / 16 * ParaE1 * ParaE1 * ParaE1 + (decimal)35.0 / 192 * ParaE1 * ParaE1 * ParaE1 * ParaE1;

            ParamC = (decimal)3.0 / 80 * ParaE1 * ParaE1 + (decimal)1.0 / 16 * ParaE1 * ParaE1 * ParaE1 + (decimal)5.0 / 64 * ParaE1 * ParaE1 * ParaE1 * ParaE1;

            ParamD = (decimal)1.0 / 112 * ParaE1 * ParaE1 * ParaE1 + (decimal)5.0 / 256 * ParaE1 * ParaE1 * ParaE1 * ParaE1;

            ParamE = (decimal)5.0 / 2304 * ParaE1 * ParaE1 * ParaE1 * ParaE1;

            k0 = new decimal(0.000000157048687472752);
            k1 = new decimal(0.00505250559291393);
            k2 = new decimal(0.0000298473350966158);
            k3 = new decimal(0.000000241627215981336);
            k4 = new decimal(0.00000000222241909461273);

        }
    }
}
