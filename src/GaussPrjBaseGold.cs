/*
 * Computes ellipsoidal areas of polygons whose vertices are longitude/latitude degrees, and turns
 * Gauss plane coordinates back into latitude and longitude. CalculateTerranArea checks the spatial
 * reference and splits a multipart geometry into parts. Each part's point collection goes to
 * CalcTFArea, which adds one TFArea strip term per pair of consecutive vertices. CalcEllipseArea
 * walks the points the same way through TrapeziaAreawWithPoint and TrapeziaArea, after rounding
 * each coordinate to millionths of a second. Every series reads the shared fields bRadius and
 * ParamA–ParamE. The inverse projection reads aRadius, bRadius, ParaE2 and k0–k4.
 */
using System;
using ESRI.ArcGIS.Geometry;

namespace GaussCalculateLibrary
{
    #region Gauss投影基类

    /// <summary>
    /// The constructor sets none of aRadius, bRadius, ParaE2 or ParamA–ParamE. While they stay at
    /// zero, every area comes out 0 and the a²/b step of ComputeXYGeo throws DivideByZeroException.
    /// </summary>
    public class GaussPrjBaseGold : ICoordinate2
    {
        protected decimal aRadius;//长半径
        protected decimal bRadius;//短半径
        protected decimal ParaAF;
        protected decimal ParaE1;
        protected decimal ParaE2;
        protected decimal ParamA;
        protected decimal ParamB;
        protected decimal ParamC;
        protected decimal ParamD;
        protected decimal ParamE;
        /// <summary>
        /// k0–k4 drive the footpoint series in ComputeXYGeo and ComputeXYGeo2. k0 scales the
        /// northing x into a first angle in radians, and k1–k4 weight the odd powers of that
        /// angle's sine.
        /// </summary>
        protected decimal k0 = 0.000000157048687472752M;
        protected decimal k1 = 0.00505250559291393M;
        protected decimal k2 = 0.0000298473350966158M;
        protected decimal k3 = 0.000000241627215981336M;
        protected decimal k4 = 0.00000000222241909461273M;
        protected double d4 = 2.22241909461273E-09;
        /// <summary>
        /// Used by both degree/radian converters and by the 21600 divisor in TFArea, so all angle
        /// conversions share this 14-decimal value.
        /// </summary>
        protected decimal Pi = 3.14159265358979M; //PI

        public GaussPrjBaseGold()
        {
        }

        /// <summary>
        /// 计算土地面积(根据几何图形坐标,返回单位为平方米)
        /// </summary>
        /// <param name="pGeometry"></param>
        /// <returns></returns>
        public double CalculateTerranArea(IGeometry pGeometry)
        {
            try
            {
                // A geometry that is not an IGeometryCollection, such as a lone ring or a point
                // collection, is measured as a single part in the else branch.
                var vGeometryColle = pGeometry as IGeometryCollection;
                IPointCollection pPointColle = null;
                decimal area = 0M;
                // 椭球面积
                decimal subArea = 0M;// 椭球面积
                ISpatialReference pSpatialReference = pGeometry.SpatialReference;
                // Returns -1 as a sentinel for a missing, unknown or projected spatial reference, as
                // the points are read as degrees of longitude and latitude. Callers must test for it,
                // because a real area is never negative after Math.Abs.
                if (pSpatialReference == null || pSpatialReference is UnknownCoordinateSystemClass ||
                    pSpatialReference.Name.ToUpper() == "UNKNOWN" || pSpatialReference is IProjectedCoordinateSystem)
                    return -1;
                //计算多部件
                if (vGeometryColle != null)
                {
                    // Each part's signed sum is added before Math.Abs is applied. Parts whose
                    // vertex order gives opposite signs therefore offset each other instead of
                    // adding.
                    int iCount = vGeometryColle.GeometryCount;
                    for (int i = 0; i < iCount; i++)
                    {
                        // A part that is not an IPointCollection becomes null here, and CalcTFArea
                        // returns 0 for it.
                        pPointColle = vGeometryColle.get_Geometry(i) as IPointCollection;
                        subArea = this.CalcTFArea(pPointColle);
                        area += subArea;
                    }
                }
                else
                {
                    pPointColle = pGeometry as IPointCollection;
                    subArea = this.CalcTFArea(pPointColle);
                    area += subArea;
                }
                // The sign of the sum follows vertex order, because CalcTFArea feeds each pair to
                // TFArea in reverse. Math.Abs makes the result independent of ring direction.
                return Convert.ToDouble(Math.Abs(area));//是否需要使用绝对值，返回正面积
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }


        //方法1：按椭圆计算面积。转换成大地坐标，度分秒可以换成弧度，梯形面积，弓形面积；参考/几何/梯形面积
        /// <summary>
        /// 高斯平面坐标系图形面积计算——椭圆量测，精度较低
        /// </summary>
        /// <param name="PointCollection"></param>
        /// <returns></returns>
        public decimal CalcEllipseArea(IPointCollection PointCollection)
        {
            try
            {
                decimal TAreaAll = 0.0M;
                IPoint pBeforePoint = null;
                IPoint pAfterPoint = null;
                //遍历点集合,计算每一个三角形的面积
                int iPoints = PointCollection.PointCount;
                // Only consecutive pairs are used, with no pair from the last point back to the
                // first. The closing edge counts only when the collection repeats its first point
                // at the end, as ESRI rings do. A null collection throws NullReferenceException
                // here, and a single point yields 0.
                for (int j = 0; j < iPoints - 1; j++)
                {
                    pBeforePoint = PointCollection.get_Point(j);
                    pAfterPoint = PointCollection.get_Point(j + 1);
                    // Y is passed as the first and third arguments, so each point's Y becomes B
                    // and its X becomes L inside TrapeziaArea.
                    TAreaAll += TrapeziaAreawWithPoint(Convert.ToDecimal(pBeforePoint.Y), Convert.ToDecimal(pBeforePoint.X), Convert.ToDecimal(pAfterPoint.Y), Convert.ToDecimal(pAfterPoint.X));
                }
                return TAreaAll;
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        public decimal TrapeziaAreawWithPoint(decimal x1, decimal y1, decimal x2, decimal y2)//椭球面积
        {
            decimal TArea = 0M; //保留三角形面积(椭球面积)值   

            decimal x1_sec = 0M;  //保留解析值的秒(X1)
            decimal y1_sec = 0M;  //保留解析值的秒(Y1)
            decimal x2_sec = 0M;  //保留解析值的秒(X2)
            decimal y2_sec = 0M;  //保留解析值的秒(Y2)

            // Scaling to seconds and rounding to 6 places snaps each degree value to a millionth
            // of an arc second before it is converted to radians.
            x1_sec = ExtendMethd.RoundWithZero(x1 * 3600, 6);
            y1_sec = ExtendMethd.RoundWithZero(y1 * 3600, 6);
            x2_sec = ExtendMethd.RoundWithZero(x2 * 3600, 6);
            y2_sec = ExtendMethd.RoundWithZero(y2 * 3600, 6);

            // Dividing by 3600 restores degrees, so TransDegreeToArc receives the rounded degree
            // value. For example, 30.1234567891° becomes 108444.444441″, then 30.12345679° again.
            x1_sec = TransDegreeToArc(x1_sec / 3600);
            y1_sec = TransDegreeToArc(y1_sec / 3600);
            x2_sec = TransDegreeToArc(x2_sec / 3600);
            y2_sec = TransDegreeToArc(y2_sec / 3600);

            TArea = TrapeziaArea(x1_sec, y1_sec, x2_sec, y2_sec);
            return TArea;
        }

        /// <summary>
        /// All four arguments are radians. The result is 2·b²·((L1+L2)/2) times an odd-harmonic
        /// series in half the latitude difference and the mean latitude, with alternating signs on
        /// ParamA–ParamE.
        /// </summary>
        public decimal TrapeziaArea(decimal B1, decimal L1, decimal B2, decimal L2)
        {
            decimal area = 0; //保留面积值
            decimal averageL = (L2 + L1) / 2 - 0;  //平均经度
            // Despite the inline comment, this is half the latitude difference. A pair on the same
            // latitude gives halfB = 0, so every sine term vanishes and the pair adds 0.
            decimal halfB = (B2 - B1) / 2; //平均纬度值的一半
            decimal aveB = (B2 + B1) / 2; //经纬范围
            decimal[] temparea = new decimal[5]; //临时值
            decimal tempB = Convert.ToDecimal(Math.Cos(Convert.ToDouble(aveB)));

            temparea[0] = this.ParamA * tempB * Convert.ToDecimal(Math.Sin(Convert.ToDouble(halfB)));
            temparea[1] = this.ParamB * Convert.ToDecimal(Math.Sin(Convert.ToDouble(3.0M * halfB))) * Convert.ToDecimal(Math.Cos(Convert.ToDouble(3.0M * aveB)));
            temparea[2] = this.ParamC * Convert.ToDecimal(Math.Sin(Convert.ToDouble(5.0M * halfB))) * Convert.ToDecimal(Math.Cos(Convert.ToDouble(5.0M * aveB)));
            temparea[3] = this.ParamD * Convert.ToDecimal(Math.Sin(Convert.ToDouble(7.0M * halfB))) * Convert.ToDecimal(Math.Cos(Convert.ToDouble(7.0M * aveB)));
            temparea[4] = this.ParamE * Convert.ToDecimal(Math.Sin(Convert.ToDouble(9.0M * halfB))) * Convert.ToDecimal(Math.Cos(Convert.ToDouble(9.0M * aveB)));
            area = 2 * this.bRadius * this.bRadius * averageL * (temparea[0] - temparea[1] + temparea[2] - temparea[3] + temparea[4]);
            return area;
        }

        /// <summary>
        /// 计算高斯三角形的面积
        /// </summary>
        /// <param name="PointCollection">点集合对象</param>
        /// <returns></returns>
        public decimal CalcTFArea(IPointCollection PointCollection)
        {
            try
            {
                // Null or empty input returns 0, so CalculateTerranArea can sum parts without
                // checking each one.
                if (PointCollection == null || PointCollection.PointCount == 0)
                {
                    return 0M;
                }
                decimal TAreaAll = 0.0M;
                IPoint pBeforePoint = null;
                IPoint pAfterPoint = null;
                //遍历点集合,计算每一个三角形的面积
                int iPoints = PointCollection.PointCount;
                for (int j = 0; j < iPoints - 1; j++)
                {
                    pBeforePoint = PointCollection.get_Point(j);
                    pAfterPoint = PointCollection.get_Point(j + 1);
                    // Only latitude (Y) is converted to radians; longitude (X) stays in degrees,
                    // because TFArea converts its mean longitude itself. The later point is passed
                    // as B1/L1 and the earlier as B2/L2, which sets the sign of each term.
                    TAreaAll += TFArea(TransDegreeToArc(Convert.ToDecimal(pAfterPoint.Y)), Convert.ToDecimal(pAfterPoint.X), TransDegreeToArc(Convert.ToDecimal(pBeforePoint.Y)), Convert.ToDecimal(pBeforePoint.X));
                }
                return TAreaAll;
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }


        /// <summary>
        /// 计算高斯坐标系互相对立的两个点所截的面积
        /// </summary>
        /// <param name="B1"></param>
        /// <param name="L1"></param>
        /// <param name="B2"></param>
        /// <param name="L2"></param>
        /// <returns></returns>
        public decimal TFArea(decimal B1, decimal L1, decimal B2, decimal L2)
        {
            decimal area = 0M;
            // L1 and L2 arrive in degrees. The factor 60 here and the later ·Pi/21600 together
            // make Pi/360. So 4·b²·mean·60·Pi/21600 equals 2·b²·(mean in radians), the same scale
            // TrapeziaArea uses.
            decimal averageL = (L2 + L1) / 2 * 60;  //平均经度
            decimal halfB = (B2 - B1) / 2; //平均纬度值的一半
            decimal aveB = (B2 + B1) / 2; //经纬范围
            decimal[] temparea = new decimal[5]; //临时值
            decimal tempB = Convert.ToDecimal(Math.Cos(Convert.ToDouble(aveB)));

            temparea[0] = this.ParamA * tempB * Convert.ToDecimal(Math.Sin(Convert.ToDouble(halfB)));
            temparea[1] = this.ParamB * Convert.ToDecimal(Math.Sin(Convert.ToDouble(3.0M * halfB))) * Convert.ToDecimal(Math.Cos(Convert.ToDouble(3.0M * aveB)));
            temparea[2] = this.ParamC * Convert.ToDecimal(Math.Sin(Convert.ToDouble(5.0M * halfB))) * Convert.ToDecimal(Math.Cos(Convert.ToDouble(5.0M * aveB)));
            temparea[3] = this.ParamD * Convert.ToDecimal(Math.Sin(Convert.ToDouble(7.0M * halfB))) * Convert.ToDecimal(Math.Cos(Convert.ToDouble(7.0M * aveB)));
            temparea[4] = this.ParamE * Convert.ToDecimal(Math.Sin(Convert.ToDouble(9.0M * halfB))) * Convert.ToDecimal(Math.Cos(Convert.ToDouble(9.0M * aveB)));
            // The series has the same shape as TrapeziaArea. Only the longitude scaling differs,
            // as traced at the averageL line.
            area = 4 * this.bRadius * this.bRadius * averageL * this.Pi / 21600 * (temparea[0] - temparea[1] + temparea[2] - temparea[3] + temparea[4]);
            return area;
        }

        /// <summary>
        /// 坐标反解
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="B">纬度</param>
        /// <param name="L">经度</param>
        /// <param name="center"></param>
        /// <param name="DH"></param>
        public void ComputeXYGeo(decimal x, decimal y, out decimal B, out decimal L, decimal center, decimal DH)
        {
            // Removes the 500000 false easting and a zone number DH carried in the millions. For
            // example, y = 38500000 with DH = 38 gives Y = 0, a point on the central meridian.
            decimal Y = y - 500000 - DH * 1000000;
            decimal BfX = k0 * x;
            decimal TempDouble = Convert.ToDecimal(Math.Sin(Convert.ToDouble(BfX)));
            // Bf is the footpoint latitude in radians for the northing x. It is k0·x corrected by
            // a series in odd powers of its sine.
            decimal Bf = BfX + Convert.ToDecimal(Math.Cos(Convert.ToDouble(BfX))) * (k1 * TempDouble - k2 * TempDouble * TempDouble * TempDouble + k3 * TempDouble * TempDouble * TempDouble * TempDouble * TempDouble - k4 * TempDouble * TempDouble * TempDouble * TempDouble * TempDouble * TempDouble * TempDouble);
            decimal t = Convert.ToDecimal(Math.Tan(Convert.ToDouble(Bf)));
            // n2 is ParaE2·cos²Bf, and sqrt2 is √(1+n2). nf = (a²/b)/sqrt2 is the radius of
            // curvature that scales the easting Y into af.
            decimal n2 = Convert.ToDecimal(Math.Cos(Convert.ToDouble(Bf))) * ParaE2 * Convert.ToDecimal(Math.Cos(Convert.ToDouble(Bf)));
            decimal sqrt2 = Convert.ToDecimal(Math.Sqrt(Convert.ToDouble(1.0M + n2)));
            decimal curveRadius =aRadius * aRadius /bRadius;
            decimal nf = curveRadius / sqrt2;
            decimal af = Y / nf;
            // aa equals (1+n2)·tanBf and appears in every latitude term. Both result series are
            // power series in af, so accuracy falls off as Y moves away from the central meridian.
            decimal aa = sqrt2 * t * sqrt2;
            decimal tt = t * t;
            decimal secBf = 1.0M / Convert.ToDecimal(Math.Cos(Convert.ToDouble(Bf)));
            B = Bf - af * aa * af / 2 + (5 + 3 * tt + n2 - 9 * n2 * tt) * af * aa * af * af * af / 24 - (61 + 90 * tt + 45 * tt * tt) * af * aa * af * af * af * af * af / 720;
            // center is added in radians before conversion, so it must be given in radians, not
            // degrees.
            L = secBf * af - (1 + 2 * tt + n2) * secBf * af * af * af / 6 + (5 + 28 * tt + 24 * tt * tt + 6 * n2 + 8 * n2 * tt) * secBf * af * af * af * af * af / 120 + center;
            // This variant returns arc seconds. For example, B = 0.5235987756 rad becomes 30° and
            // then 108000″, rounded to 6 places.
            B = ExtendMethd.RoundWithZero(TransArcToDegree(B) * 3600, 6);
            L = ExtendMethd.RoundWithZero(TransArcToDegree(L) * 3600, 6);
        }


        /// <summary>
        /// 坐标反解
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="B">纬度</param>
        /// <param name="L">经度</param>
        /// <param name="center"></param>
        /// <param name="DH"></param>
        public void ComputeXYGeo2(decimal x, decimal y, out decimal B, out decimal L, decimal center, decimal DH)
        {
            decimal Y = y - 500000 - DH * 1000000;

            //反解纬度，真实底点纬度
            decimal BfX = k0 * x;
            decimal TempDouble = Convert.ToDecimal(Math.Sin(Convert.ToDouble(BfX)));
            decimal Bf = BfX + Convert.ToDecimal(Math.Cos(Convert.ToDouble(BfX))) * (k1 * TempDouble - k2 * TempDouble * TempDouble * TempDouble + k3 * TempDouble * TempDouble * TempDouble * TempDouble * TempDouble - k4 * TempDouble * TempDouble * TempDouble * TempDouble * TempDouble * TempDouble * TempDouble);
            decimal t = Convert.ToDecimal(Math.Tan(Convert.ToDouble(Bf)));
            decimal n2 = Convert.ToDecimal(Math.Cos(Convert.ToDouble(Bf))) * ParaE2 * Convert.ToDecimal(Math.Cos(Convert.ToDouble(Bf)));
            decimal sqrt2 = Convert.ToDecimal(Math.Sqrt(Convert.ToDouble(1.0M + n2)));
            decimal curveRadius = aRadius * aRadius / bRadius;
            decimal nf = curveRadius / sqrt2;
            decimal af = Y / nf;
            decimal aa = sqrt2 * t * sqrt2;
            decimal tt = t * t;
            decimal secBf = 1.0M / Convert.ToDecimal(Math.Cos(Convert.ToDouble(Bf)));
            B = Bf - af * aa * af / 2M + (5M + 3M * tt + n2 - 9M * n2 * tt) * af * aa * af * af * af / 24M - (61 + 90M * tt + 45M * tt * tt) * af * aa * af * af * af * af * af / 720M;
            L = secBf * af - (1 + 2 * tt + n2) * secBf * af * af * af / 6M + (5M + 28M * tt + 24M * tt * tt + 6M * n2 + 8M * n2 * tt) * secBf * af * af * af * af * af / 120M + center;
            // Same computation as ComputeXYGeo, but B and L are returned in decimal degrees
            // rounded to 6 places, about 0.1 m of latitude, instead of seconds.
            B = ExtendMethd.RoundWithZero(TransArcToDegree(B), 6);
            L = ExtendMethd.RoundWithZero(TransArcToDegree(L), 6);
        }

        public void getB(decimal y1, decimal bf, decimal center, out decimal B, out decimal L)
        {
            B = 0M;
            L = 0M;
        }

        #region 弧度和度互换函数
        /// <summary>
        /// 弧度换角度
        /// </summary>
        /// <param name="arc"></param>
        /// <returns></returns>
        public decimal TransArcToDegree(decimal arc)
        {
            // For example, arc = Pi gives exactly 180, because both conversions divide and
            // multiply by the same Pi field.
            decimal degree = arc * 180 / Pi;
            return degree;
        }
        /// <summary>
        /// 角度换弧度
        /// </summary>
        /// <param name="degree"></param>
        /// <returns></returns>
        public decimal TransDegreeToArc(decimal degree)
        {
            decimal arc = degree * Pi / 180.0M;
            return arc;
        }
        #endregion
    }

    #endregion
}
