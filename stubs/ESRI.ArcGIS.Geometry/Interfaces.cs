// Stand-in for the interfaces of ArcGIS Engine's geometry library that GaussCalculateLibrary calls;
// only the members that src/ uses, written from how it uses them.
using System.Collections.Generic;

namespace ESRI.ArcGIS.Geometry
{
    /// <summary>
    /// A geometry with a spatial reference.
    /// </summary>
    public interface IGeometry
    {
        ISpatialReference SpatialReference { get; set; }
        IEnvelope Envelope { get; }
        /// <summary>
        /// Projects the geometry's lon/lat points into the reference, which becomes its SpatialReference.
        /// </summary>
        void Project(ISpatialReference newReferenceSystem);
    }

    public interface IEnvelope
    {
        double XMin { get; }
        double XMax { get; }
    }

    public interface IPoint
    {
        double X { get; }
        double Y { get; }
    }

    public interface IPointCollection
    {
        int PointCount { get; }
        IPoint get_Point(int index);
    }

    /// <summary>
    /// A geometry made of parts; src/ reads a part both as get_Geometry(i) and as Geometry[i].
    /// </summary>
    public interface IGeometryCollection
    {
        int GeometryCount { get; }
        IGeometry get_Geometry(int index);
        IReadOnlyList<IGeometry> Geometry { get; }
    }

    public interface ISpatialReference
    {
        string Name { get; }
    }

    public interface IProjectedCoordinateSystem : ISpatialReference
    {
        double FalseEasting { get; }
        double get_CentralMeridian(bool inDegrees);
    }

    public interface ISpatialReferenceFactory2
    {
        ISpatialReference CreateSpatialReference(int WKID);
    }
}

namespace ESRI.ArcGIS.esriSystem
{
    /// <summary>
    /// An object that can copy itself; the geometries here give a copy with its own points.
    /// </summary>
    public interface IClone
    {
        IClone Clone();
    }
}
