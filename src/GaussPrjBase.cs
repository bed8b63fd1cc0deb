/*
 * Computes ellipsoidal areas of polygons stored in Gauss projected metres. CalculateTerranArea
 * rejects geometries without a projected reference, finds a zone number, and passes each part to
 * CalcEllipseArea. That method turns every vertex into radians through ComputeXYGeo and getB, then
 * sums a signed TrapeziaArea per edge. CalcTFArea and TFArea handle vertices already in degrees.
 * aRadius, bRadius, ParaE2 and ParamA to ParamE start at zero and nothing here assigns them, so
 * results rely on a derived class; a zero bRadius makes getB throw DivideByZeroException.
 */
using System;
using ESRI.ArcGIS.Geometry;

namespace GaussCalculateLibrary
{
    public abstract class GaussPrjBase : ICoordinate
    {
        /// <summary>
        /// Coefficients of the series in ComputeXYGeo: k0 scales the northing, and k1 to k4 weight
        /// the odd powers of its sine.
        /// </summary>
        protected decimal k0 = 0.000000157048687472752M;
        protected decimal k1 = 0.00505250559291393M;
        protected decimal k2 = 0.0000298473350966158M;
        protected decimal k3 = 0.000000241627215981336M;
        protected decimal k4 = 0.00000000222241909461273M;
        protected decimal aRadius = 0M;
        protected decimal bRadius = 0M;

        protected decimal ParaAF;
        protected decimal ParaE1;
        protected decimal ParaE2;

        /// <summary>
        /// Weights of the odd-harmonic latitude series in TrapeziaArea and TFArea, applied with
        /// alternating signs.
        /// </summary>
        protected decimal ParamA = 0M;
        protected decimal ParamB = 0M;
        protected decimal ParamC = 0M;
        protected decimal ParamD = 0M;
        protected decimal ParamE = 0M;

        /// <summary>
        /// Pi to 14 decimal places, shared by both degree conversions and TFArea.
        /// </summary>
        protected decimal Pi = 3.14159265358979M;

        /// <summary>
        /// 计算地形面积;
        /// </summary>
        /// <param name="pGeometry"></param>
        /// <returns>面积：平方米</returns>
        public double CalculateTerranArea(IGeometry pGeometry)
        {
            // Null when the geometry is not a collection, which sends it to the single-geometry
            // branch below.
            IGeometryCollection tmpGeoCol = pGeometry as IGeometryCollection;
            IPointCollection tmpPointCol;
            decimal tmpArea = 0M;
            decimal sum = 0M;
            decimal dBH = 0M; //地图分带（带号*100万）
            string sBH = ""; //获取地图分带
            ISpatialReference tmpSpatialReference = pGeometry.SpatialReference; 
            // Returns -1 as a sentinel for a missing, unknown, geographic or other unprojected
            // reference, since these areas need projected metres.
            if (tmpSpatialReference == null || tmpSpatialReference is UnknownCoordinateSystemClass || tmpSpatialReference.Name.ToUpper() == "UNKNOWN" || !(tmpSpatialReference is IProjectedCoordinateSystem))
            {//坐标系未知或地理坐标系统
                // Returning -1 here skips all area work, so callers see -1 rather than an
                // exception for these references.
                return -1;
            }
            IProjectedCoordinateSystem tmpProjectedCoordinateSystem = tmpSpatialReference as IProjectedCoordinateSystem;
            double dFalseEasting = tmpProjectedCoordinateSystem.FalseEasting;
            if (dFalseEasting > 500000)  //获取1000公里内的分带（三度和六度都可以获取到）
            {
                // A false easting above 500000 has its zone prefix in its leading digits: 39500000
                // becomes "39500000" and, after the last six characters are dropped, "39".
                sBH = System.Convert.ToString((int)dFalseEasting);
                sBH = sBH.Substring(0, sBH.Length - 6);
            }
            if (tmpGeoCol != null)
            {//多个图形
                int tmpGCount = tmpGeoCol.GeometryCount;
                for (int i = 0; i < tmpGCount; i++)
                {
                    tmpPointCol = tmpGeoCol.Geometry[i] as IPointCollection;
                    // Only the first vertex of each part decides whether its X carries a zone
                    // prefix; every vertex of that part is then read with the same BH.
                    double dX = (tmpPointCol.get_Point(0) as IPoint).X;
                    // An integer part of six digits or fewer, such as 500123.4, means no prefix,
                    // so BH is 0 and only 500000 is taken off the easting.
                    if (!(((int)dX).ToString().Length > 6))  //如果数值小于6位则直接为经差
                    {
                        tmpArea = CalcEllipseArea(tmpPointCol, 0, 0);
                    }
                    else
                    {
                        if (((int)dX).ToString().Length > 6)  //如果数值大于6位则为带号和经差
                        {
                            try
                            {
                                // sBH stays empty when the false easting has no prefix, so the
                                // conversion fails and the zone is read from the point below.
                                dBH = System.Convert.ToDecimal(sBH);
                            }
                            catch
                            {
                                // Fallback prefix taken from the point itself: X 39500123.4 gives
                                // "39500123", and dropping six characters leaves 39.
                                dBH = System.Convert.ToDecimal(((int)dX).ToString().Substring(0, ((int)dX).ToString().Length - 6));
                            }
                            tmpArea = CalcEllipseArea(tmpPointCol, 0, dBH);
                        }
                    }
                    // Signed part areas are added before the absolute value is taken, so parts of
                    // opposite winding offset each other.
                    sum += tmpArea;
                }
            }
            else
            {//一个图形
                tmpPointCol = pGeometry as IPointCollection;
                double dX = (tmpPointCol.get_Point(0) as IPoint).X;
                if (!(((int)dX).ToString().Length > 6))  //如果数值小于6位则直接为经差
                {
                    tmpArea = CalcEllipseArea(tmpPointCol, 0, 0);
                }
                else
                {
                    if (((int)dX).ToString().Length > 6)  //如果数值大于6位则为带号和经差
                    {
                        try
                        {
                            dBH = System.Convert.ToDecimal(sBH);
                        }
                        catch
                        {
                            dBH = System.Convert.ToDecimal(((int)dX).ToString().Substring(0, ((int)dX).ToString().Length - 6));
                        }
                        tmpArea = CalcEllipseArea(tmpPointCol, 0, dBH);
                    }
                }
                sum += tmpArea;
            }
            // The sum is rounded to 6 places and then made positive, so a ring of either winding
            // gives the same magnitude.
            return System.Convert.ToDouble(System.Math.Abs(System.Math.Round(sum, 6)));
        }

        /// <summary>
        /// 计算地形面积;
        /// </summary>
        /// <param name="PointCollection"></param>
        /// <param name="CenterL"></param>
        /// <param name="BH"></param>
        /// <returns></returns>
        public decimal CalcEllipseArea(IPointCollection PointCollection, decimal CenterL, decimal BH)
        {
            // Both callers here pass 0, which stays 0 radians; getB adds this value to every
            // longitude.
            CenterL = TransDegreeToArc(CenterL); //转为弧度
            decimal sum = 0;
            IPoint currPt = null;
            IPoint nextPt = null;
            int iPointCount = PointCollection.PointCount;
            // Only consecutive vertex pairs form edges, so a ring counts as closed only if its
            // last point repeats the first; fewer than two points give 0.
            for (int i = 0; i < iPointCount - 1; i++)
            {
                decimal sumJ = 0;
                decimal Bc = 0;
                decimal Lc = 0;
                decimal Bn = 0;
                decimal Ln = 0;
                currPt = PointCollection.get_Point(i);
                nextPt = PointCollection.get_Point(i + 1);
                // Y, the northing, goes in as x and X, the easting, as y, which matches
                // ComputeXYGeo's parameter order.
                ComputeXYGeo(System.Convert.ToDecimal(currPt.Y), System.Convert.ToDecimal(currPt.X), out Bc, out Lc, CenterL, BH);
                ComputeXYGeo(System.Convert.ToDecimal(nextPt.Y), System.Convert.ToDecimal(nextPt.X), out Bn, out Ln, CenterL, BH);
                sumJ = TrapeziaArea(Bc, Lc, Bn, Ln);
                sum = sum + sumJ;
            }
            return sum;
        }

        /// <summary>
        /// 转换为梯形面积;两点的经纬度坐标
        /// </summary>
        /// <param name="B"></param>
        /// <param name="L"></param>
        /// <param name="B1"></param>
        /// <param name="L1"></param>
        /// <returns></returns>
        public decimal TrapeziaArea(decimal B, decimal L, decimal B1, decimal L1)
        {
            // Each edge gives a signed strip between itself and longitude zero. H is the mean
            // longitude, BAvg the mean latitude and b half the latitude change, all in radians;
            // over a closed ring the strip parts outside the polygon cancel.
            decimal H = 0;
            decimal s = 0;
            decimal BAvg = 0;
            decimal b = 0;
            H = (L1 + L) / 2;
            BAvg = (B1 + B) / 2;    //计算中间纬度
            b = (B1 - B) / 2;
            decimal[] cos_2X = new decimal[5] { 0, 0, 0, 0, 0 };
            // dX = 2·bRadius²·H scales every term, so an edge whose two longitudes average to zero
            // adds nothing.
            decimal dX = 2 * bRadius * H * bRadius;
            // Trig runs in double and is converted back, so each term has at most double precision
            // even though the arithmetic is decimal.
            decimal dCOSX = System.Convert.ToDecimal(Math.Cos(System.Convert.ToDouble(BAvg)));
            decimal dSINX = System.Convert.ToDecimal(Math.Sin(System.Convert.ToDouble(b)));
            {
                cos_2X[0] = dX * ParamA * dCOSX * dSINX;
                cos_2X[1] = dX * ParamB * System.Convert.ToDecimal(Math.Sin(System.Convert.ToDouble(3 * b))) * System.Convert.ToDecimal(Math.Cos(System.Convert.ToDouble(3 * BAvg)));
                cos_2X[2] = dX * ParamC * System.Convert.ToDecimal(Math.Sin(System.Convert.ToDouble(5 * b))) * System.Convert.ToDecimal(Math.Cos(System.Convert.ToDouble(5 * BAvg)));
                cos_2X[3] = dX * ParamD * System.Convert.ToDecimal(Math.Sin(System.Convert.ToDouble(7 * b))) * System.Convert.ToDecimal(Math.Cos(System.Convert.ToDouble(7 * BAvg)));
                cos_2X[4] = dX * ParamE * System.Convert.ToDecimal(Math.Sin(System.Convert.ToDouble(9 * b))) * System.Convert.ToDecimal(Math.Cos(System.Convert.ToDouble(9 * BAvg)));
            }
            // Harmonics 1, 3, 5, 7 and 9 alternate in sign; an edge with equal end latitudes has b
            // = 0, every sine is 0 and the edge adds nothing.
            s = cos_2X[0] - cos_2X[1] + cos_2X[2] - cos_2X[3] + cos_2X[4];
            return s;
        }

        /// <summary>
        /// 转换为大地坐标
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="B"></param>
        /// <param name="L"></param>
        /// <param name="center"></param>
        /// <param name="BH"></param>
        public void ComputeXYGeo(decimal x, decimal y, out decimal B, out decimal L, decimal center, decimal BH)
        {
            decimal dY1 = 0;
            decimal ddX = 0;
            decimal dSin1 = 0;
            decimal BF = 0;
            // Removes the 500000 offset and the zone prefix: y 39500123.4 with BH 39 leaves 123.4
            // metres; with BH 0 only 500000 is taken off.
            dY1 = y - 500000 - BH * 1000000;                                      //'去掉带号
            // The northing scaled by k0 becomes the starting angle, and a series in its sine with
            // k1 to k4 corrects it into BF, the latitude that getB expands from.
            ddX = k0 * x;
            dSin1 = System.Convert.ToDecimal(Math.Sin(System.Convert.ToDouble(ddX)));
            BF = ddX + System.Convert.ToDecimal(Math.Cos(System.Convert.ToDouble(ddX))) * (k1 * dSin1 - k2 * dSin1 * dSin1 * dSin1 + k3 * dSin1 * dSin1 * dSin1 * dSin1 * dSin1 - k4 * dSin1 * dSin1 * dSin1 * dSin1 * dSin1 * dSin1 * dSin1);
            // getB receives BF in radians and the offset easting in metres.
            getB(dY1, BF, center, out B, out L);
        }

        /// <summary>
        /// 转换为经纬度坐标
        /// </summary>
        /// <param name="y1"></param>
        /// <param name="bf"></param>
        /// <param name="center"></param>
        /// <param name="B"></param>
        /// <param name="L"></param>
        public void getB(decimal y1, decimal bf, decimal center, out decimal B, out decimal L)
        {
            decimal N, V2, tf, t, J;

            t = System.Convert.ToDecimal(System.Math.Tan(System.Convert.ToDouble(bf)));
            // V2 is ParaE2 times the squared cosine of bf; with ParaE2 at zero it is 0 and N is 1.
            V2 = (System.Convert.ToDecimal(System.Math.Cos(System.Convert.ToDouble(bf))) * this.ParaE2 * System.Convert.ToDecimal(System.Math.Cos(System.Convert.ToDouble(bf))));
            N = System.Convert.ToDecimal(System.Math.Sqrt(System.Convert.ToDouble(1.0M + V2)));
            // J = (aRadius²/bRadius) / N turns y1 from metres into a ratio, so the series below
            // give radians.
            tf = this.aRadius * this.aRadius / this.bRadius;
            J = tf / N;
            y1 = y1 / J;
            decimal tmpNt = N * t * N;
            // B is bf less terms in even powers of y1 up to the sixth, so y1 = 0 returns bf
            // exactly and a point on the central meridian keeps its starting latitude.
            B = bf - y1 * tmpNt * y1 / 2
                + (5 + 3 * t * t + V2 - 9 * V2 * t * t) * y1 * tmpNt * y1 * y1 * y1 / 24
                - (61 + 90 * t * t + 45 * t * t * t * t) * y1 * tmpNt * y1 * y1 * y1 * y1 * y1 / 720;
            // tmpcos is the secant of bf, which grows large as bf nears a pole.
            decimal tmpcos = 1 / System.Convert.ToDecimal(System.Math.Cos(System.Convert.ToDouble(bf)));
            // L is an odd series in y1 up to the fifth power plus center; with center 0, as
            // CalcEllipseArea passes it, longitudes stay relative to the zone's own meridian.
            L = tmpcos * y1 - (1 + 2 * t * t + V2) * tmpcos * y1 * y1 * y1 / 6
                + (5 + 28 * t * t + 24 * t * t * t * t + 6 * V2 + 8 * V2 * t * t) * tmpcos * y1 * y1 * y1 * y1 * y1 / 120 + center;
        }

        /// <summary>
        /// 弧度转换成秒
        /// </summary>
        /// <param name="arc"></param>
        /// <returns></returns>
        public decimal TransArcToDegree(decimal arc)
        {
            // Returns arcseconds, not degrees: 0.001 radian times 206264.8062471 gives
            // 206.2648062471, which rounds to 206.264806.
            decimal secondsPerRadian = 206264.8062471M;
            decimal seconds = arc * secondsPerRadian;
            return Decimal.Round(seconds,6);
        }

        /// <summary>
        /// 度转换成弧度
        /// </summary>
        /// <param name="degree"></param>
        /// <returns></returns>
        public decimal TransDegreeToArc(decimal degree)
        {
            // 180 degrees gives exactly Pi, 3.14159265358979.
            return degree * Pi / 180;
        }

        /// <summary>
        /// 求面积(2009-02-15优化)
        /// </summary>
        /// <param name="PointCollection"></param>
        /// <returns></returns>
        public decimal CalcTFArea(IPointCollection PointCollection)
        {
            try
            {
                // A null or empty collection yields 0 instead of an error.
                if (PointCollection == null || PointCollection.PointCount == 0)
                {
                    return 0M;
                }
                decimal sum = 0;
                IPoint currPt = null;
                IPoint nextPt = null;
                int iPointCount = PointCollection.PointCount;
                // Coordinates are rounded to 3 places; TFArea takes the latitudes in radians.
                for (int l = 0; l < iPointCount - 1; l++)
                {
                    currPt = PointCollection.get_Point(l);
                    nextPt = PointCollection.get_Point(l + 1);
                    // Rounding happens in degrees before conversion, so 30.12345 becomes 30.123;
                    // longitudes are passed on in degrees because TFArea turns them into minutes
                    // itself.
                    sum += TFArea(TransDegreeToArc(System.Convert.ToDecimal(currPt.Y).RoundWithZero(3)), System.Convert.ToDecimal(currPt.X).RoundWithZero(3), TransDegreeToArc(System.Convert.ToDecimal(nextPt.Y).RoundWithZero(3)), System.Convert.ToDecimal(nextPt.X).RoundWithZero(3));
                }
                return sum;
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// 求面积(2009-02-15优化)
        /// </summary>
        /// <param name="B1"></param>
        /// <param name="L1"></param>
        /// <param name="B2"></param>
        /// <param name="L2"></param>
        /// <returns></returns>
        public decimal TFArea(decimal B1, decimal L1, decimal B2, decimal L2)
        {
            decimal s;
            s = 0;
            // H is the mean longitude in minutes: longitudes of 1.5 and 2.5 degrees give 2 × 60 =
            // 120.
            decimal H = (L2 + L1) / 2 * 60;
            decimal b = (B2 - B1) / 2;
            decimal BAvg = (B1 + B2) / 2;
            decimal[] cos_2X = new decimal[5] { 0, 0, 0, 0, 0 };
            decimal dCOSX = System.Convert.ToDecimal(Math.Cos(System.Convert.ToDouble(BAvg)));
            cos_2X[0] = ParamA * dCOSX * System.Convert.ToDecimal(Math.Sin(System.Convert.ToDouble(b)));
            cos_2X[1] = ParamB * System.Convert.ToDecimal(Math.Sin(System.Convert.ToDouble(3 * b))) * System.Convert.ToDecimal(Math.Cos(System.Convert.ToDouble(3 * BAvg)));
            cos_2X[2] = ParamC * System.Convert.ToDecimal(Math.Sin(System.Convert.ToDouble(5 * b))) * System.Convert.ToDecimal(Math.Cos(System.Convert.ToDouble(5 * BAvg)));
            cos_2X[3] = ParamD * System.Convert.ToDecimal(Math.Sin(System.Convert.ToDouble(7 * b))) * System.Convert.ToDecimal(Math.Cos(System.Convert.ToDouble(7 * BAvg)));
            cos_2X[4] = ParamE * System.Convert.ToDecimal(Math.Sin(System.Convert.ToDouble(9 * b))) * System.Convert.ToDecimal(Math.Cos(System.Convert.ToDouble(9 * BAvg)));
            // 4·Pi/21600 equals 2·Pi/10800, and Pi/10800 turns minutes into radians, so this is
            // 2·bRadius²·H·series as in TrapeziaArea with H in radians: H = 60 minutes gives
            // Pi/180.
            s = 4 * bRadius * bRadius * H * Pi / 21600 * (cos_2X[0] - cos_2X[1] + cos_2X[2] - cos_2X[3] + cos_2X[4]);
            return s;
        }

    }

}
