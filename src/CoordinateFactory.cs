/*
 * Builds ellipsoid calculators: CreateCoordinate maps a Spheroid value to a new instance of the
 * matching class, so every call returns a fresh object and callers never share ellipsoid state.
 * The parameterless overload always yields SphCGCS2000, and CreateCoordinateGlod yields
 * SphCGCS2000Glod behind ICoordinate2.
 */
namespace GaussCalculateLibrary
{
    /// <summary>
    /// 地球椭球体类型
    /// </summary>
    public enum Spheroid { SphXian80, SphBeijing54, SphWGS84, SphCGCS2000, SphCGCS2000Geo }

    /// <summary>
    /// 坐标体系工厂类
    /// </summary>
    public class CoordinateFactory
    {
        /// <summary>
        /// 根据坐标体系类型，创建地球椭球体对象
        /// </summary>
        /// <param name="s">椭球体类型</param>
        /// <returns>坐标体系基类</returns>
        public static ICoordinate CreateCoordinate(Spheroid s)
        {
            ICoordinate pCoor;
            switch (s)
            {
                case Spheroid.SphBeijing54:
                    pCoor = new SphBeijing54();
                    break;
                case Spheroid.SphWGS84:
                    pCoor = new SphWGS84();
                    break;
                case Spheroid.SphXian80:
                    pCoor = new SphXian80();
                    break;
                case Spheroid.SphCGCS2000:
                    pCoor = new SphCGCS2000();
                    break;
                case Spheroid.SphCGCS2000Geo:
                    pCoor = new SphCGCS2000Geo();
                    break;
                // Reached only by a value cast from an integer outside the five named members, for
                // example (Spheroid)7; callers then get null and must check for it before calling
                // any area method.
                default:
                    pCoor = null;
                    break;
            }
            return pCoor;
        }

        /// <summary>
        /// 返回默认坐标体系（CGCS2000）
        /// </summary>
        /// <returns>坐标体系基类</returns>
        public static ICoordinate CreateCoordinate()
        {
            return new SphCGCS2000();
        }

        /// <summary>
        /// 返回默认坐标体系
        /// </summary>
        /// <returns>坐标体系基类</returns>
        public static ICoordinate2 CreateCoordinateGlod()
        {
            return new SphCGCS2000Glod();
        }
    }
}
