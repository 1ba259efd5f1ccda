// Stand-in for ArcGIS Engine's map control in ESRI.ArcGIS.Controls (the engine and its renderer
// are not here): a plain WinForms control. It draws the visible layers' features as outlines over
// the current extent and the selected ones in their layer's selection colour, repaints when the
// map refreshes, and turns a pixel into a map point. No symbols, labels or legend.
using System;
using System.Drawing;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using NetTopologySuite.Geometries;
using NtsGeometry = NetTopologySuite.Geometries.Geometry;

namespace ESRI.ArcGIS.Controls
{
    public class AxMapControl : Control
    {
        private readonly MapClass m_Map = new MapClass();

        public AxMapControl()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            m_Map.Refreshed += delegate { Invalidate(); };
        }

        public IMap Map { get { return m_Map; } }
        public IActiveView ActiveView { get { return m_Map; } }

        public IPoint ToMapPoint(int x, int y)
        {
            double scale, left, top;
            GetTransform(out scale, out left, out top);
            IPoint point = new PointClass();
            point.PutCoords(left + x * scale, top - y * scale);
            return point;
        }

        /// <summary>
        /// Map units per pixel and the map position of the top left pixel: the extent fits the
        /// control, centred.
        /// </summary>
        private void GetTransform(out double scale, out double left, out double top)
        {
            IEnvelope extent = m_Map.Extent;
            scale = Math.Max(extent.Width / Math.Max(ClientSize.Width, 1), extent.Height / Math.Max(ClientSize.Height, 1));
            if (scale <= 0 || double.IsNaN(scale)) scale = 1;
            left = (extent.XMin + extent.XMax - ClientSize.Width * scale) / 2;
            top = (extent.YMin + extent.YMax + ClientSize.Height * scale) / 2;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            double scale, left, top;
            GetTransform(out scale, out left, out top);
            foreach (FeatureLayerClass layer in m_Map.FeatureLayers)
            {
                if (!layer.Visible) continue;
                IFeatureCursor cursor = layer.Search(null, false);
                for (IFeature f = cursor.NextFeature(); f != null; f = cursor.NextFeature())
                {
                    Draw(e.Graphics, Pens.DimGray, ((GeometryBase)f.Shape).Nts, scale, left, top);
                }
                using (Pen pen = new Pen(ColorTranslator.FromWin32(layer.SelectionColor.RGB), 3))
                {
                    foreach (IFeature f in layer.Selected)
                    {
                        Draw(e.Graphics, pen, ((GeometryBase)f.Shape).Nts, scale, left, top);
                    }
                }
            }
        }

        private static void Draw(Graphics g, Pen pen, NtsGeometry shape, double scale, double left, double top)
        {
            for (int i = 0; i < shape.NumGeometries; i++)
            {
                NtsGeometry part = shape.GetGeometryN(i);
                Polygon polygon = part as Polygon;
                if (polygon != null)
                {
                    Draw(g, pen, polygon.Shell, scale, left, top);
                    foreach (LineString hole in polygon.Holes) Draw(g, pen, hole, scale, left, top);
                }
                else if (part is LineString)
                {
                    g.DrawLines(pen, ToPixels(part.Coordinates, scale, left, top));
                }
                else if (!part.IsEmpty)
                {
                    PointF p = ToPixels(part.Coordinates, scale, left, top)[0];
                    g.DrawEllipse(pen, p.X - 3, p.Y - 3, 6, 6);
                }
            }
        }

        private static PointF[] ToPixels(Coordinate[] coordinates, double scale, double left, double top)
        {
            PointF[] points = new PointF[coordinates.Length];
            for (int i = 0; i < coordinates.Length; i++)
            {
                points[i] = new PointF((float)((coordinates[i].X - left) / scale), (float)((top - coordinates[i].Y) / scale));
            }
            return points;
        }
    }
}
