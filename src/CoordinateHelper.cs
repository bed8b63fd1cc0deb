using System;
using System.Collections.Generic;

namespace GaussCalculateLibrary
{
    public class CoordinateHelper
    {
        /// <summary>
        /// Cached zone table, built once on first read and shared by every caller; the build is not
        /// locked, so concurrent first reads may each build a list, each whole before it is shared.
        /// </summary>
        private static List<CoordinateReferenceMapping> _ListCoordinateReference;
        /// <summary>
        /// WKID中央子午线对应关系
        /// </summary>
        public static List<CoordinateReferenceMapping> ListCoordinateReference
        {
            get
            {
                return BuildListCoordinateReference();
            }           
        }

        /// <summary>
        /// Builds 21 three-degree zones, central meridians 75 to 135, given WKIDs 4513 to 4533 in
        /// order. E.g. the fifth zone has meridian 87 and WKID 4517.
        /// </summary>
        private static List<CoordinateReferenceMapping> BuildListCoordinateReference()
        {
            try
            {
                if (_ListCoordinateReference != null)
                {
                    return _ListCoordinateReference;
                }
                List<CoordinateReferenceMapping> tmpListCoordinateReference = new List<CoordinateReferenceMapping>();
                int WKIDkey = 0;
                // The loop bound 46 is exclusive, so the last meridian is 45 * 3 = 135.
                for (int ZoneNumber = 25; ZoneNumber < 46; ZoneNumber++)
                {
                    #region
                    CoordinateReferenceMapping coordinateReferenceMapping = new CoordinateReferenceMapping()
                    {
                        WKID = 4513 + WKIDkey,
                        Central_Meridian = ZoneNumber * 3,
                        DK = 3
                    };
                    WKIDkey++;
                    tmpListCoordinateReference.Add(coordinateReferenceMapping);
                    #endregion
                }
                _ListCoordinateReference = tmpListCoordinateReference;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return _ListCoordinateReference;
        }
    }
    /// <summary>
    /// 坐标系与坐标参考的信息对应关系
    /// </summary>
    public class CoordinateReferenceMapping
    {
        /// <summary>
        /// 坐标参考空间WKID
        /// </summary>
        public int WKID { get; set; }

        /// <summary>
        /// 投影码带或分带
        /// </summary>
        public double DK { get; set; }

        /// <summary>
        /// 中央子午线
        /// </summary>
        public double Central_Meridian { get; set; }

        /// <summary>
        /// 码带经度的最大值
        /// </summary>
        public double MaxX
        {
            get
            {
                // DK / 2 is a double division, so a 3-degree zone at 117 spans 115.5 to 118.5.
                return Central_Meridian + DK / 2;
            }
        }

        /// <summary>
        /// 码带经度的最小值
        /// </summary>
        public double MinX
        {
            get
            {
                return Central_Meridian - DK / 2;
            }
        }
    }
}
