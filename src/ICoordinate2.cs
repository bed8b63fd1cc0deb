using ESRI.ArcGIS.Geometry;

namespace GaussCalculateLibrary
{
    /// <summary>
    /// 坐标体系接口
    /// </summary>
    public interface ICoordinate2
    {
        /// <summary>
        /// 计算面积
        /// </summary>
        /// <param name="pGeometry">面IGeometry</param>
        /// <returns>返回面积</returns>
        double CalculateTerranArea(IGeometry pGeometry);
        /// <summary>
        /// 计算椭球体面积
        /// </summary>
        /// <param name="PointCollection">节点</param>
        /// <returns>返回椭球体面积</returns>
        decimal CalcEllipseArea(IPointCollection PointCollection);
        /// <summary>
        /// 计算梯形面积
        /// </summary>
        /// <param name="B">纬度</param>
        /// <param name="L">经度</param>
        /// <param name="B1">纬度</param>
        /// <param name="L1">经度</param>
        /// <returns></returns>
        decimal TrapeziaArea(decimal B, decimal L, decimal B1, decimal L1);
        /// <summary>
        /// 高斯投影反解算法（XY反算BL）
        /// </summary>
        /// <param name="x">X坐标纬度值</param>
        /// <param name="y">Y坐标经度值</param>
        /// <param name="B">反算得出的纬度</param>
        /// <param name="L">反算得出的经度</param>
        /// <param name="center">坐标系统中央子午线大小</param>
        /// <param name="BH">带号</param>
        void ComputeXYGeo(decimal x, decimal y, out decimal B, out decimal L, decimal center, decimal BH);
        /// <summary>
        /// 根据BF进行转化
        /// </summary>
        /// <param name="y1"></param>
        /// <param name="bf"></param>
        /// <param name="center"></param>
        /// <param name="B"></param>
        /// <param name="L"></param>
        void getB(decimal y1, decimal bf, decimal center,
          out decimal B, out decimal L);

        /// <summary>
        /// 弧度转角度
        /// </summary>
        /// <param name="arc"></param>
        /// <returns></returns>
        decimal TransArcToDegree(decimal arc);

        /// <summary>
        /// 角度转弧度
        /// </summary>
        /// <param name="degree"></param>
        /// <returns></returns>
        decimal TransDegreeToArc(decimal degree);

    }
}
