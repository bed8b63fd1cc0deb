/*
 * Computes the ellipsoidal area of polygons given in Gauss projected coordinates by
 * inverse-projecting their boundary and summing signed strips on the ellipsoid.
 * CalculateTerranArea reads the central meridian and zone number from the geometry's projected
 * reference, then passes each part to CalcEllipseArea, which walks consecutive vertex pairs.
 * TrapeziaAreawWithPoint cuts each segment into pieces of at most 70 units, ComputeXYGeo turns the
 * piece ends into latitude and longitude, and TrapeziaArea adds the strip between each piece and
 * the zero meridian. The ellipsoid fields (radii, eccentricities, ParamA to ParamE and k0 to k4)
 * are shared state that a subclass constructor must fill before any calculation. CalcTFArea and
 * TFArea apply the same strip formula directly to points already in degrees.
 */
using System;
using ESRI.ArcGIS.Geometry;

namespace GaussCalculateLibrary
{
    /// <summary>
    /// 基本信息及面积计算类
    /// </summary>
    public class GaussPrjBaseNew : ICoordinate
    {
        /// <summary>
        /// 长轴a的长度
        /// </summary>
        protected decimal aRadius;
        /// <summary>
        /// 短轴b的长度
        /// </summary>
        protected decimal bRadius;
        /// <summary>
        /// 椭圆扁率
        /// </summary>
        protected decimal ParaAF;

        /// <summary>
        /// 第一偏心率平方
        /// </summary>
        protected decimal ParaE1;
        /// <summary>
        /// 第二偏心率平方
        /// </summary>
        protected decimal ParaE2;
        #region 计算因子
        /// <summary>
        /// Series coefficients of the strip formula in TrapeziaArea and TFArea; the base class
        /// leaves all five at 0, so each subclass's Initialization must set them, otherwise every
        /// strip, and so every area, comes out 0.
        /// </summary>
        protected decimal ParamA;
        protected decimal ParamB;
        protected decimal ParamC;
        protected decimal ParamD;
        protected decimal ParamE;
        #endregion
        #region 投影常数

        /// <summary>
        /// Footpoint-latitude constants read by ComputeXYGeo; these defaults are overwritten by
        /// each subclass's Initialization, which runs after these field initializers.
        /// </summary>
        protected decimal k0 = new decimal(0.000000157048687472752);
        protected decimal k1 = new decimal(0.00505250559291393);
        protected decimal k2 = new decimal(0.0000298473350966158);
        protected decimal k3 = new decimal(0.000000241627215981336);
        protected decimal k4 = new decimal(0.00000000222241909461273);
        protected double d4 = 0.00000000222241909461273;
        #endregion

        /// <summary>
        /// Pi值
        /// </summary>
        protected decimal Pi = new decimal(3.1415926535897932);


        /// <summary>
        /// 计算单个图斑的面积
        /// </summary>
        /// <param name="pGeometry">面图形</param>
        public double CalculateTerranArea(IGeometry pGeometry)
        {
            try
            {
                IPointCollection pPointCollection = null;

                // Signed running total over all parts; only the final result is made positive, so
                // a part whose vertices run the other way subtracts its area.
                decimal AllArea = 0;

                decimal PartArea = 0;

                // Zone number passed to ComputeXYGeo; 0 means the eastings carry no zone prefix.
                decimal dDH = 0;

                string sDH = "";

                // A null geometry throws here, and the catch below rethrows it.
                ISpatialReference pSpatialReference = pGeometry.SpatialReference;
                // Missing, unknown, geographic or other unprojected references return -1 rather
                // than throwing. The strip formula needs projected metres, so callers must treat -1
                // as "not computed", not as an area.
                if (pSpatialReference == null || pSpatialReference is UnknownCoordinateSystemClass ||
                    pSpatialReference.Name.ToUpper() == "UNKNOWN" || !(pSpatialReference is IProjectedCoordinateSystem))
                {
                    return -1;
                }
                // Anything that passed the check above is projected.
                IProjectedCoordinateSystem pProjectedCoordinateSystem = pSpatialReference as IProjectedCoordinateSystem;
                // 东伪偏移
                double FalseEasting = pProjectedCoordinateSystem.FalseEasting;

                // Central meridian round-tripped through a string into decimal; CalcEllipseArea
                // treats it as degrees and converts it to radians.
                decimal CenterLongitude = decimal.Parse(pProjectedCoordinateSystem.get_CentralMeridian(true).ToString());
                // A false easting above 500000 carries the zone in front of its last six digits:
                // 39500000 gives "39". Otherwise sDH stays empty.
                if (FalseEasting > 500000)
                {
                    sDH = Convert.ToString((int)FalseEasting);
                    sDH = sDH.Substring(0, sDH.Length - 6);
                }
                // Multipart geometries such as polygons with several rings are handled part by
                // part; anything else must itself be a point collection.
                IGeometryCollection pGeometryCollection = pGeometry as IGeometryCollection;
                if (pGeometryCollection != null)
                {
                    int i, geoCount;
                    geoCount = pGeometryCollection.GeometryCount;
                    for (i = 0; i < geoCount; i++)
                    {
                        pPointCollection = (pGeometryCollection.get_Geometry(i) as IPointCollection);

                        double FirstX = pPointCollection.get_Point(0).X;

                        // Only the first vertex decides the zone for the whole part: (int)512345.7
                        // has 6 digits, so the part is treated as having no zone prefix and DH is
                        // 0; (int)39512345.7 has 8 digits, so a zone is needed.
                        if (((int)FirstX).ToString().Length <= 6)
                        {
                            PartArea = CalcEllipseArea(pPointCollection, CenterLongitude, 0);
                        }
                        else
                        {
                            if (((int)FirstX).ToString().Length > 6)
                            {
                                try
                                {
                                    // The zone comes from the false easting. sDH stays empty
                                    // when the false easting has no prefix, so this parse fails
                                    // and the zone is read from the point below.
                                    dDH = Convert.ToDecimal(sDH);
                                }
                                catch
                                {
                                    // Takes the digits before the last six of the first vertex's
                                    // integer easting: 39512345 gives 39.
                                    dDH = Convert.ToDecimal(((int)FirstX).ToString().Substring(0, ((int)FirstX).ToString().Length - 6));
                                }
                                PartArea = CalcEllipseArea(pPointCollection, CenterLongitude, dDH);
                            }
                        }
                        AllArea = AllArea + PartArea;
                    }
                }
                else
                {
                    // A single-part geometry must implement IPointCollection, or the next line
                    // throws.
                    pPointCollection = (pGeometry as IPointCollection);

                    double FirstX = pPointCollection.get_Point(0).X;

                    if (((int)FirstX).ToString().Length <= 6)
                    {
                        PartArea = CalcEllipseArea(pPointCollection, CenterLongitude, 0);
                    }
                    else
                    {
                        if (((int)FirstX).ToString().Length > 6)
                        {
                            try
                            {
                                dDH = Convert.ToDecimal(sDH);
                            }
                            catch
                            {
                                dDH = Convert.ToDecimal(((int)FirstX).ToString().Substring(0, ((int)FirstX).ToString().Length - 6));
                            }
                            PartArea = CalcEllipseArea(pPointCollection, CenterLongitude, dDH);
                        }
                    }
                    AllArea = AllArea + PartArea;
                }
                // The orientation of the outer boundary only flips the sign of the total, and that
                // sign is removed here.
                return Convert.ToDouble(Math.Abs(AllArea));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 面积计算
        /// </summary>
        /// <param name="PointCollection">点集</param>
        /// <param name="CenterL">中央子午线</param>
        /// <param name="DH">带号1-60</param>
        /// <returns>返回计算得到的面积值</returns>
        public decimal CalcEllipseArea(IPointCollection PointCollection, decimal CenterL, decimal DH)
        {
            try
            {
                // ComputeXYGeo adds CenterL straight to a longitude in radians, so the degree
                // value must be converted once here, before the loop.
                CenterL = TransDegreeToArc(CenterL);

                decimal TotalArea = 0;

                int i = 0;

                IPoint TmpPointFrom = null;
                IPoint TmpPointTo = null;

                int PointCount = PointCollection.PointCount;

                // Sums the n−1 segments between consecutive stored points and adds no closing
                // segment, so a ring must repeat its first point at the end to be closed; fewer
                // than two points give 0.
                for (i = 0; i < PointCount - 1; i++)
                {
                    TmpPointFrom = PointCollection.get_Point(i);
                    TmpPointTo = PointCollection.get_Point(i + 1);
                    // Coordinates go through decimal and RoundWithZero(4); the ArcGIS X (easting)
                    // goes in as x1 and the Y (northing) as y1.
                    TotalArea = TotalArea + TrapeziaAreawWithPoint(Convert.ToDecimal(TmpPointFrom.X).RoundWithZero(4),
                                                                   Convert.ToDecimal(TmpPointFrom.Y).RoundWithZero(4),
                                                                   Convert.ToDecimal(TmpPointTo.X).RoundWithZero(4),
                                                                   Convert.ToDecimal(TmpPointTo.Y).RoundWithZero(4),
                                                                   CenterL, DH);
                }
                return TotalArea;

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        ///求线段围成的图形的面积
        /// </summary>
        /// <param name="x1">线段起点坐标X</param>
        /// <param name="y1">线段起点坐标Y</param>
        /// <param name="x2">线段终点坐标X</param>
        /// <param name="y2">线段终点坐标Y</param>
        /// <param name="CenterL">中央子午线</param>
        /// <param name="DH">带号1-60</param>
        /// <returns></returns>
        public decimal TrapeziaAreawWithPoint(decimal x1, decimal y1, decimal x2, decimal y2,
                                              decimal CenterL, decimal DH)
        {
            decimal dArea = 0;

            decimal B1 = 0;
            decimal L1 = 0;
            decimal B2 = 0;
            decimal L2 = 0;


            // Segment length in projected units, computed in double.
            double dLength = Math.Sqrt(Convert.ToDouble((x1 - x2) * (x1 - x2) +
                                                    (y1 - y2) * (y1 - y2)));

            // Repeated consecutive vertices give length 0 and contribute nothing; this also keeps
            // iPieces from being 0 in the divisions below.
            if (dLength <= 0)
            {
                return dArea;
            }

            // Densifies the segment so that no piece exceeds 70 units: a 150-unit segment gives
            // ceil(2.14) = 3 pieces of 50 units each.
            int iPieces = Convert.ToInt32(Math.Ceiling(dLength / 70));
            decimal dLengthX = (x2 - x1) / iPieces;
            decimal dLengthY = (y2 - y1) / iPieces;

            for (int i = 0; i < iPieces; i++)
            {
                // ComputeXYGeo takes the northing first and the easting second, so y and x are
                // swapped here. Each inner point is inverse-projected twice, once as the end of
                // piece i and once as the start of piece i + 1.
                ComputeXYGeo((y1 + i * dLengthY).RoundWithZero(4), (x1 + i * dLengthX).RoundWithZero(4), out B1, out L1, CenterL, DH);
                ComputeXYGeo((y1 + (i + 1) * dLengthY).RoundWithZero(4), (x1 + (i + 1) * dLengthX).RoundWithZero(4), out B2, out L2, CenterL, DH);

                // ComputeXYGeo returns arcseconds; dividing by 3600 gives degrees, and
                // TransDegreeToArc gives radians, the unit TrapeziaArea expects.
                B1 = TransDegreeToArc(B1 / 3600);
                L1 = TransDegreeToArc(L1 / 3600);
                B2 = TransDegreeToArc(B2 / 3600);
                L2 = TransDegreeToArc(L2 / 3600);

                dArea = dArea + TrapeziaArea(B1, L1, B2, L2);

            }

            return dArea;
        }

        /// <summary>
        /// 梯形面积计算
        /// </summary>
        /// <param name="B1">纬度</param>
        /// <param name="L1">经度</param>
        /// <param name="B2">纬度</param>
        /// <param name="L2">经度</param>
        /// <returns></returns>
        public decimal TrapeziaArea(decimal B1, decimal L1, decimal B2, decimal L2)
        {
            decimal dArea = 0;

            // HalfL is the mean longitude of the two ends, so each call yields the strip between
            // the piece and the zero meridian, not between its own ends.
            decimal HalfL = (L2 + L1) / 2;

            // Half the latitude difference and the mean latitude, in radians; HalfB keeps its
            // sign, so a piece running north adds and one running south subtracts, and over a
            // closed ring the strips outside the polygon cancel.
            decimal HalfB = (B2 - B1) / 2;
            decimal AveB = (B2 + B1) / 2;

            decimal[] subExpress = new decimal[5];
            // The trigonometry runs in double and is converted back to decimal, so each term
            // carries only double precision.
            decimal cosAveBArc = Convert.ToDecimal(Math.Cos(Convert.ToDouble(AveB)));
            subExpress[0] = ParamA * Convert.ToDecimal(Math.Sin(Convert.ToDouble(HalfB))) * cosAveBArc;
            subExpress[1] = ParamB * Convert.ToDecimal(Math.Sin(Convert.ToDouble(3 * HalfB))) * Convert.ToDecimal(Math.Cos(Convert.ToDouble(3 * AveB)));
            subExpress[2] = ParamC * Convert.ToDecimal(Math.Sin(Convert.ToDouble(5 * HalfB))) * Convert.ToDecimal(Math.Cos(Convert.ToDouble(5 * AveB)));
            subExpress[3] = ParamD * Convert.ToDecimal(Math.Sin(Convert.ToDouble(7 * HalfB))) * Convert.ToDecimal(Math.Cos(Convert.ToDouble(7 * AveB)));
            subExpress[4] = ParamE * Convert.ToDecimal(Math.Sin(Convert.ToDouble(9 * HalfB))) * Convert.ToDecimal(Math.Cos(Convert.ToDouble(9 * AveB)));

            // Multiplying the series by 2·b² gives the zone area per radian of longitude between
            // B1 and B2, and the result is scaled by the mean longitude. A piece with B1 = B2 has
            // HalfB = 0, so every sine is 0 and it adds nothing.
            dArea = 2 * bRadius * bRadius * HalfL * (subExpress[0] - subExpress[1] + subExpress[2] - subExpress[3] + subExpress[4]);

            return dArea;
        }

        /// <summary>
        /// 求土坎的绘图长度（单位：米）
        /// </summary>
        public decimal CalcTFArea(IPointCollection PointCollection)
        {
            try
            {
                // A null or empty collection returns 0 without reading any point; a single point
                // also gives 0, because the loop needs two.
                if (PointCollection == null || PointCollection.PointCount == 0)
                {
                    return 0;
                }
                decimal dArea = 0;

                IPoint TmpPointFrom = null;
                IPoint TmpPointTo = null;

                int PointCount = PointCollection.PointCount;

                for (int i = 0; i < PointCount - 1; i++)
                {
                    TmpPointFrom = PointCollection.get_Point(i);
                    TmpPointTo = PointCollection.get_Point(i + 1);
                    // Points are read as geographic degrees: Y is turned into latitude in radians,
                    // while X is passed on as longitude in degrees, which TFArea expects. The
                    // later point is passed first, so each strip has the opposite sign to the
                    // TrapeziaArea order.
                    dArea = dArea + TFArea(TransDegreeToArc(Convert.ToDecimal(TmpPointTo.Y)), Convert.ToDecimal(TmpPointTo.X), TransDegreeToArc(Convert.ToDecimal(TmpPointFrom.Y)), Convert.ToDecimal(TmpPointFrom.X));
                }
                return dArea;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// 梯形面积计算,计算土坎线长度
        /// </summary>
        /// <param name="B1">纬度</param>
        /// <param name="L1">经度</param>
        /// <param name="B2">纬度</param>
        /// <param name="L2">经度</param>
        /// <returns></returns>
        public decimal TFArea(decimal B1, decimal L1, decimal B2, decimal L2)
        {
            decimal dArea = 0;

            // Longitude is in degrees. Multiplying by 60 and then by Pi/21600 below turns it
            // into radians: 60·Pi/21600 = Pi/360, applied to the sum (L1+L2).
            decimal HalfL = (L2 + L1) / 2 * 60;
            decimal HalfB = (B2 - B1) / 2;
            decimal AveB = (B2 + B1) / 2;

            decimal[] subExpress = new decimal[5];

            decimal cosAveBArc = Convert.ToDecimal(Math.Cos(Convert.ToDouble(AveB)));
            subExpress[0] = ParamA * cosAveBArc * Convert.ToDecimal(Math.Sin(Convert.ToDouble(HalfB)));
            subExpress[1] = ParamB * Convert.ToDecimal(Math.Sin(Convert.ToDouble(3 * HalfB))) * Convert.ToDecimal(Math.Cos(Convert.ToDouble(3 * AveB)));
            subExpress[2] = ParamC * Convert.ToDecimal(Math.Sin(Convert.ToDouble(5 * HalfB))) * Convert.ToDecimal(Math.Cos(Convert.ToDouble(5 * AveB)));
            subExpress[3] = ParamD * Convert.ToDecimal(Math.Sin(Convert.ToDouble(7 * HalfB))) * Convert.ToDecimal(Math.Cos(Convert.ToDouble(7 * AveB)));
            subExpress[4] = ParamE * Convert.ToDecimal(Math.Sin(Convert.ToDouble(9 * HalfB))) * Convert.ToDecimal(Math.Cos(Convert.ToDouble(9 * AveB)));

            // With the conversion above, 4·b²·HalfL·Pi/21600 equals 2·b² times the mean longitude
            // in radians, so the result matches TrapeziaArea for the same points: L1 = L2 = 1
            // degree gives HalfL = 60, and 4·60·Pi/21600 = 2·(Pi/180).
            dArea = 4 * bRadius * bRadius * HalfL * Pi / 21600 * (subExpress[0] - subExpress[1] + subExpress[2] - subExpress[3] + subExpress[4]);

            return dArea;
        }

        /// <summary>
        /// 高斯投影反解算法（XY反算BL）
        /// </summary>
        /// <param name="x">X坐标纬度值</param>
        /// <param name="y">Y坐标经度值</param>
        /// <param name="B">反算得出的纬度，以秒为单位</param>
        /// <param name="L">反算得出的经度，以秒为单位</param>
        /// <param name="center">坐标系统中央子午线大小</param>
        /// <param name="DH">带号</param>
        public void ComputeXYGeo(decimal x, decimal y, out decimal B, out decimal L, decimal center, decimal DH)
        {
            // Removes the false easting of 500000 and the zone prefix: y = 39512345.6 with DH =
            // 39, or y = 512345.6 with DH = 0, both give l = 12345.6.
            decimal l = y - 500000 - DH * 1000000;
            //System.Math.Sin()函数参数以弧度为单位
            decimal BfX = k0 * x;
            decimal tempSin = Convert.ToDecimal(Math.Sin(Convert.ToDouble(BfX)));
            // Footpoint latitude Bf in radians: x is scaled by k0, then corrected by the odd
            // powers of its sine weighted by k1 to k4.
            decimal Bf = BfX + (Convert.ToDecimal(Math.Cos(Convert.ToDouble(BfX)))) * (k1 * tempSin - k2 * tempSin * tempSin * tempSin + k3 * tempSin * tempSin * tempSin * tempSin * tempSin - k4 * tempSin * tempSin * tempSin * tempSin * tempSin * tempSin * tempSin);
            decimal tempTan = Convert.ToDecimal(Math.Tan(Convert.ToDouble(Bf)));
            // u12 is ParaE2·cos²Bf and tempV is sqrt(1 + u12); both depend only on the footpoint
            // latitude.
            decimal u12 = Convert.ToDecimal(Math.Cos(Convert.ToDouble(Bf))) * ParaE2 * Convert.ToDecimal(Math.Cos(Convert.ToDouble(Bf)));
            decimal tempV = Convert.ToDecimal(Math.Sqrt(Convert.ToDouble(1 + u12)));
            // a²/b divided by tempV gives tempN at Bf, which is never below a, so Bm = l/tempN is
            // at most about 0.0019 for l = 12345.6 on these ellipsoids.
            decimal CurveRadius = aRadius * aRadius / bRadius;
            decimal tempN = CurveRadius / tempV;
            decimal Bm = l / tempN;
            decimal tempV2 = tempV * tempTan * tempV;
            decimal tempTan2 = tempTan * tempTan;
            decimal tempSec = 1 / Convert.ToDecimal(Math.Cos(Convert.ToDouble(Bf)));
            //计算结果以“秒”为单位
            B = Bf - (Bm * tempV2 * Bm) / 2 + (5 + 3 * tempTan2 + u12 - 9 * u12 * tempTan2) * Bm * tempV2 * Bm * Bm * Bm / 24 - (61 + 90 * tempTan2 + 45 * tempTan2 * tempTan2) * Bm * tempV2 * Bm * Bm * Bm * Bm * Bm / 720;
            // center is added as is, so it must already be in radians; CalcEllipseArea converts it
            // before calling.
            L = (tempSec * Bm) - ((1 + 2 * tempTan2 + u12) * tempSec * Bm * Bm * Bm) / 6 + (5 + 28 * tempTan2 + 24 * tempTan2 * tempTan2 + 6 * u12 + 8 * u12 * tempTan2) * tempSec * Bm * Bm * Bm * Bm * Bm / 120 + center;
            // Radians to arcseconds, rounded by RoundWithZero(6); callers divide by 3600 to get
            // degrees back.
            B = (TransArcToDegree(B) * 3600).RoundWithZero(6);//获取标准值
            L = (TransArcToDegree(L) * 3600).RoundWithZero(6);//获取标准值
        }

        /// <summary>
        /// 高斯投影反解算法（XY反算BL）
        /// </summary>
        /// <param name="x">X坐标纬度值</param>
        /// <param name="y">Y坐标经度值</param>
        /// <param name="B">反算得出的纬度，以度为单位</param>
        /// <param name="L">反算得出的经度，以度为单位</param>
        /// <param name="center">坐标系统中央子午线大小</param>
        /// <param name="DH">带号</param>
        public void ComputeXYGeo2(decimal x, decimal y, out decimal B, out decimal L, decimal center, decimal DH)
        {
            // Runs the same inverse projection as ComputeXYGeo, step for step; only the final
            // conversion differs, returning degrees instead of arcseconds.
            decimal l = y - 500000 - DH * 1000000;
            //System.Math.Sin()函数参数以弧度为单位
            decimal BfX = k0 * x;
            decimal tempSin = Convert.ToDecimal(Math.Sin(Convert.ToDouble(BfX)));
            decimal Bf = BfX + (Convert.ToDecimal(Math.Cos(Convert.ToDouble(BfX)))) * (k1 * tempSin - k2 * tempSin * tempSin * tempSin + k3 * tempSin * tempSin * tempSin * tempSin * tempSin - k4 * tempSin * tempSin * tempSin * tempSin * tempSin * tempSin * tempSin);
            decimal tempTan = Convert.ToDecimal(Math.Tan(Convert.ToDouble(Bf)));
            decimal u12 = Convert.ToDecimal(Math.Cos(Convert.ToDouble(Bf))) * ParaE2 * Convert.ToDecimal(Math.Cos(Convert.ToDouble(Bf)));
            decimal tempV = Convert.ToDecimal(Math.Sqrt(Convert.ToDouble(1 + u12)));
            decimal CurveRadius = aRadius * aRadius / bRadius;
            decimal tempN = CurveRadius / tempV;
            decimal Bm = l / tempN;
            decimal tempV2 = tempV * tempTan * tempV;
            decimal tempTan2 = tempTan * tempTan;
            decimal tempSec = 1 / Convert.ToDecimal(Math.Cos(Convert.ToDouble(Bf)));
            B = Bf - (Bm * tempV2 * Bm) / 2 + (5 + 3 * tempTan2 + u12 - 9 * u12 * tempTan2) * Bm * tempV2 * Bm * Bm * Bm / 24 - (61 + 90 * tempTan2 + 45 * tempTan2 * tempTan2) * Bm * tempV2 * Bm * Bm * Bm * Bm * Bm / 720;
            L = (tempSec * Bm) - ((1 + 2 * tempTan2 + u12) * tempSec * Bm * Bm * Bm) / 6 + (5 + 28 * tempTan2 + 24 * tempTan2 * tempTan2 + 6 * u12 + 8 * u12 * tempTan2) * tempSec * Bm * Bm * Bm * Bm * Bm / 120 + center;
            // There is no ×3600 here, so B and L come out in degrees.
            B = (TransArcToDegree(B)).RoundWithZero(6);//获取标准值
            L = (TransArcToDegree(L)).RoundWithZero(6);//获取标准值
        }

        /// <summary>
        /// 根据BF进行转化
        /// </summary>
        public void getB(decimal y1, decimal bf, decimal center, out decimal B, out decimal L)
        {
            // Both outputs are set to 0, whatever the inputs.
            B = L = 0;
        }

        /// <summary>
        /// 弧度转换为角度
        /// </summary>
        /// <param name="arc"></param>
        /// <returns></returns>
        public decimal TransArcToDegree(decimal arc)
        {
            // Pi was built with new decimal(double), which keeps 15 significant digits, so it
            // holds 3.14159265358979 and both conversions share that value; 1 radian gives about
            // 57.2957795.
            return arc * 180 / Pi;
        }

        /// <summary>
        /// 角度转换为弧度
        /// </summary>
        /// <param name="degree"></param>
        /// <returns></returns>
        public decimal TransDegreeToArc(decimal degree)
        {
            // Inverse of TransArcToDegree using the same Pi, so a round trip returns the input up
            // to decimal rounding: 180 gives Pi.
            return degree * Pi / 180;
        }
    }
}
