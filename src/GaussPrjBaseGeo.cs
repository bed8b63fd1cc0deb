/*
 * Computes ellipsoidal area for geometries in geographic degrees by reprojecting them.
 * CalculateTerranArea takes the envelope's middle longitude and finds the 3-degree zone in
 * CoordinateHelper.ListCoordinateReference. It projects a clone into that zone's WKID and hands it
 * to the ICoordinate that CoordinateFactory gives for Spheroid.SphCGCS2000. CalcEllipseArea with
 * one argument, together with TrapeziaArea, forms a direct path in degrees that sums signed edge
 * strips; it uses ParamA to ParamE and bRadius, which nothing in this class assigns.
 */
using System;
using System.Linq;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geometry;
using System.Runtime.InteropServices;

namespace GaussCalculateLibrary
{
    /// <summary>
    /// 计算CGCS2000坐标系下的高斯投影面积;
    /// </summary>
    public class GaussPrjBaseGeo : ICoordinate
    {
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

        protected decimal ParamA = 0M;
        protected decimal ParamB = 0M;
        protected decimal ParamC = 0M;
        protected decimal ParamD = 0M;
        protected decimal ParamE = 0M;

        protected double d4 = 2.22241909461273E-09;

        protected decimal Pi = 3.14159265358979M;
        /// <summary>
        /// 计算地形面积;
        /// </summary>
        /// <param name="pGeometry"></param>
        /// <returns>面积：平方米</returns>
        public double CalculateTerranArea(IGeometry pGeometry)
        {
            try
            {
                // A copy is projected, so the caller's geometry keeps its degrees.
                IGeometry g = (pGeometry as IClone).Clone() as IGeometry;
                // A centre exactly on a zone edge belongs to the zone east of it (zone = round(L / 3)).
                double Lon0 = (pGeometry.Envelope.XMin + pGeometry.Envelope.XMax) / 2;
                // Lon0 116.4 satisfies 115.5 ≤ Lon0 < 118.5, the entry for zone 39 with central
                // meridian 117 and WKID 4513 + 14 = 4527; the table spans central meridians 75 to
                // 135, so centres below 73.5 or from 136.5 up match nothing.
                CoordinateReferenceMapping referenceMapping = CoordinateHelper.ListCoordinateReference.FirstOrDefault(x =>  x.MinX <= Lon0 && x.MaxX > Lon0);
                if (referenceMapping==null)
                {
                    // A centre outside the table stops the calculation with this exception instead
                    // of returning an area.
                    throw new Exception("计算椭球面积时未找到图形球面坐标参考对应的投影坐标参考信息");
                }
                //突破ArcEngine对三度投影面积计算误差，先转到投影空间再计算
                g.Project(CreateSpatialReference(referenceMapping.WKID));
                // A calculator is requested from CoordinateFactory on each call and receives g,
                // which by now carries the projected reference.
                ICoordinate coordinate = CoordinateFactory.CreateCoordinate(Spheroid.SphCGCS2000);
                double area = coordinate.CalculateTerranArea(g);
                return area;
            }
            catch (Exception ex)
            {
                throw ex ;
            }
        }

        public decimal CalcEllipseArea(IPointCollection PointCollection)
        {
            try
            {
                decimal sum = 0;
                IPoint currPt = null;
                IPoint nextPt = null;
                int iPointCount = PointCollection.PointCount;
                for (int i = 0; i < iPointCount - 1; i++)
                {
                    currPt = PointCollection.get_Point(i);
                    nextPt = PointCollection.get_Point(i+1);
                    // Every coordinate, longitude included, goes to radians, so TrapeziaArea's H
                    // is a mean longitude in radians; the ring counts as closed only if its last
                    // point repeats the first.
                    sum += TrapeziaArea(TransDegreeToArc(((decimal)currPt.Y)), TransDegreeToArc((decimal)currPt.X),
                        TransDegreeToArc((decimal)nextPt.Y), TransDegreeToArc((decimal)nextPt.X));
                }
                return sum;
            }
            catch (Exception ex)
            {

                throw ex ;
            }
           

        }

        public decimal TrapeziaArea(decimal B1, decimal L1, decimal B2, decimal L2)
        {
            decimal area;
            area = 0;
            // Same signed strip as GaussPrjBase.TrapeziaArea, all in radians: 2·bRadius²·H times
            // the alternating odd-harmonic series, so an edge whose longitudes average to zero
            // adds nothing.
            decimal H = (L2 + L1) / 2 - 0;
            decimal b = (B2 - B1) / 2;
            decimal BAvg = (B2 + B1) / 2;
            decimal[] dTmp = new decimal[5] { 0, 0, 0, 0, 0 };
            // Trig is done in double and converted back to decimal, which limits each term to
            // double precision.
            decimal dCOSY = System.Convert.ToDecimal(Math.Cos(System.Convert.ToDouble(BAvg)));
            dTmp[0] = ParamA * System.Convert.ToDecimal(Math.Sin(System.Convert.ToDouble(b))) * dCOSY;
            dTmp[1] = ParamB * System.Convert.ToDecimal(Math.Sin(System.Convert.ToDouble(3 * b))) * System.Convert.ToDecimal(Math.Cos(System.Convert.ToDouble(3 * BAvg)));
            dTmp[2] = ParamC * System.Convert.ToDecimal(Math.Sin(System.Convert.ToDouble(5 * b))) * System.Convert.ToDecimal(Math.Cos(System.Convert.ToDouble(5 * BAvg)));
            dTmp[3] = ParamD * System.Convert.ToDecimal(Math.Sin(System.Convert.ToDouble(7 * b))) * System.Convert.ToDecimal(Math.Cos(System.Convert.ToDouble(7 * BAvg)));
            dTmp[4] = ParamE * System.Convert.ToDecimal(Math.Sin(System.Convert.ToDouble(9 * b))) * System.Convert.ToDecimal(Math.Cos(System.Convert.ToDouble(9 * BAvg)));
            area = 2 * bRadius * bRadius * H * (dTmp[0] - dTmp[1] + dTmp[2] - dTmp[3] + dTmp[4]);
            return area;
        }

        public void getB(decimal y1, decimal bf, decimal center, out decimal B, out decimal L)
        { 
            B = 0;
            L = 0;
        }

        /// <summary>
        /// 弧度转换成度
        /// </summary>
        /// <param name="arc"></param>
        /// <returns></returns>
        public decimal TransArcToDegree(decimal arc)
        {
            // Pi radians gives 180.
            return arc * 180 / Pi;
        }

        public decimal TransDegreeToArc(decimal degree)
        {
            // 90 degrees gives Pi/2, 1.570796326794895.
            return degree * Pi / 180;
        }

        public decimal CalcEllipseArea(IPointCollection PointCollection, decimal CenterL, decimal BH)
        {
            return 0M;
        }


        public void ComputeXYGeo(decimal x, decimal y, out decimal B, out decimal L, decimal center, decimal BH)
        {
            B = 0;
            L = 0;
        }

        private static ISpatialReference CreateSpatialReference(int WKID)
        {
            ISpatialReferenceFactory2 spatialReferenceFactory = null;
            try
            {
                // A new factory is made for each call and released in finally, whether the
                // reference is returned or the creation throws.
                spatialReferenceFactory = new SpatialReferenceEnvironmentClass();
                return spatialReferenceFactory.CreateSpatialReference(WKID);
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                if (spatialReferenceFactory != null && Marshal.IsComObject(spatialReferenceFactory))
                {
                    Marshal.ReleaseComObject(spatialReferenceFactory);
                }
            }
        }

    }

}
