// Stand-in for ArcGIS Engine's ESRI.ArcGIS.Geometry (the engine is not here): only the members
// that the module calls. The geometry work (buffer, union, envelopes) hands on to
// NetTopologySuite.
using System.Collections.Generic;
using NetTopologySuite.Geometries;
using NtsGeometry = NetTopologySuite.Geometries.Geometry;

namespace ESRI.ArcGIS.Geometry
{
    public interface IGeometry
    {
        IEnvelope Envelope { get; }
    }

    public interface IPoint : IGeometry
    {
        double X { get; }
        void PutCoords(double x, double y);
    }

    public interface IPolygon : IGeometry
    {
        void Close();
    }

    public interface IEnvelope
    {
        double XMin { get; }
        double YMin { get; }
        double XMax { get; }
        double YMax { get; }
        double Width { get; }
        double Height { get; }
        void Expand(double dx, double dy, bool asRatio);
    }

    public interface IPointCollection
    {
        void AddPoint(IPoint inPoint, ref object before, ref object after);
    }

    public interface ITopologicalOperator
    {
        IGeometry Buffer(double distance);
        void ConstructUnion(IEnumGeometry geometries);
    }

    public interface IGeometryCollection
    {
        int GeometryCount { get; }
        void AddGeometry(IGeometry inGeometry, ref object before, ref object after);
        void RemoveGeometries(int index, int count);
    }

    public interface IEnumGeometry
    {
        void Reset();
        IGeometry Next();
    }

    /// <summary>
    /// The shape classes share this: each holds a NetTopologySuite geometry.
    /// </summary>
    public abstract class GeometryBase : IGeometry, ITopologicalOperator
    {
        internal static readonly GeometryFactory Factory = new GeometryFactory();
        internal NtsGeometry Nts;

        public IEnvelope Envelope
        {
            get { return new EnvelopeClass(Nts.EnvelopeInternal); }
        }

        public IGeometry Buffer(double distance)
        {
            return Wrap(Nts.Buffer(distance));
        }

        public void ConstructUnion(IEnumGeometry geometries)
        {
            List<NtsGeometry> parts = new List<NtsGeometry>();
            geometries.Reset();
            for (IGeometry g = geometries.Next(); g != null; g = geometries.Next())
            {
                parts.Add(((GeometryBase)g).Nts);
            }
            Nts = Factory.BuildGeometry(parts).Union();
        }

        /// <summary>
        /// The shape class that answers to a NetTopologySuite geometry: point, polyline or polygon.
        /// </summary>
        internal static GeometryBase Wrap(NtsGeometry nts)
        {
            GeometryBase shape;
            if (nts is Point)
                shape = new PointClass();
            else if (nts is ILineal)
                shape = new PolylineClass();
            else
                shape = new PolygonClass();
            shape.Nts = nts;
            return shape;
        }
    }

    public class PointClass : GeometryBase, IPoint
    {
        public PointClass()
        {
            Nts = Factory.CreatePoint();
        }

        public double X { get { return Nts.Coordinate.X; } }

        public void PutCoords(double x, double y)
        {
            Nts = Factory.CreatePoint(new Coordinate(x, y));
        }
    }

    public class PolylineClass : GeometryBase
    {
    }

    public class PolygonClass : GeometryBase, IPolygon, IPointCollection
    {
        private readonly List<Coordinate> m_Ring = new List<Coordinate>();

        public PolygonClass()
        {
            Nts = Factory.CreatePolygon();
        }

        /// <summary>
        /// The before and after arguments are ignored, so each point is appended, and the shape
        /// itself stays unchanged until Close; in ArcGIS those arguments pick the insert position
        /// and the point joins the geometry at once.
        /// </summary>
        public void AddPoint(IPoint inPoint, ref object before, ref object after)
        {
            m_Ring.Add(((GeometryBase)inPoint).Nts.Coordinate);
        }

        /// <summary>
        /// Always repeats the first point to close the ring, even if it is already closed, and
        /// throws on an empty ring; ArcGIS adds a closing segment only when the ring is open.
        /// </summary>
        public void Close()
        {
            List<Coordinate> ring = new List<Coordinate>(m_Ring);
            ring.Add(ring[0]);
            Nts = Factory.CreatePolygon(ring.ToArray());
        }
    }

    public class EnvelopeClass : IEnvelope
    {
        private readonly Envelope m_Envelope;

        internal EnvelopeClass(Envelope envelope)
        {
            m_Envelope = envelope.Copy();
        }

        public double XMin { get { return m_Envelope.MinX; } }
        public double YMin { get { return m_Envelope.MinY; } }
        public double XMax { get { return m_Envelope.MaxX; } }
        public double YMax { get { return m_Envelope.MaxY; } }
        public double Width { get { return m_Envelope.Width; } }
        public double Height { get { return m_Envelope.Height; } }

        /// <summary>
        /// With asRatio false each side moves out by dx in x and dy in y; with true the width and
        /// height are scaled by dx and dy about the centre.
        /// </summary>
        public void Expand(double dx, double dy, bool asRatio)
        {
            if (asRatio)
                m_Envelope.ExpandBy(Width * (dx - 1) / 2, Height * (dy - 1) / 2);
            else
                m_Envelope.ExpandBy(dx, dy);
        }
    }

    public class GeometryBag : IGeometryCollection, IEnumGeometry
    {
        private readonly List<IGeometry> m_Geometries = new List<IGeometry>();
        private int m_Next;

        public int GeometryCount { get { return m_Geometries.Count; } }

        /// <summary>
        /// before and after are ignored here and each geometry is appended, unlike ArcGIS, where
        /// they choose the insert position.
        /// </summary>
        public void AddGeometry(IGeometry inGeometry, ref object before, ref object after)
        {
            m_Geometries.Add(inGeometry);
        }

        public void RemoveGeometries(int index, int count)
        {
            m_Geometries.RemoveRange(index, count);
        }

        public void Reset()
        {
            m_Next = 0;
        }

        public IGeometry Next()
        {
            return m_Next < m_Geometries.Count ? m_Geometries[m_Next++] : null;
        }
    }
}
