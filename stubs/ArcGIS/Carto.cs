// Stand-in for ArcGIS Engine's ESRI.ArcGIS.Carto (the engine is not here): only the members that
// the module calls. A map holds feature layers; selecting adds to a layer's selection; the view's
// extent starts at the full extent of the layers; a refresh asks the map control to repaint.
using System;
using System.Collections.Generic;
using System.Drawing;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using NetTopologySuite.Geometries;

namespace ESRI.ArcGIS.Carto
{
    public enum esriViewDrawPhase
    {
        esriViewGeography = 2,
        esriViewGeoSelection = 4
    }

    public interface ILayer
    {
        string Name { get; set; }
        bool Visible { get; set; }
    }

    public interface IFeatureLayer : ILayer
    {
        IFeatureClass FeatureClass { get; set; }
        IFeatureCursor Search(IQueryFilter filter, bool recycling);
    }

    public interface IFeatureSelection
    {
        IColor SelectionColor { get; set; }
        void Add(IFeature feature);
    }

    public interface IMap
    {
        int LayerCount { get; }
        ILayer get_Layer(int index);
        void AddLayer(ILayer layer);
        void ClearSelection();
        void SelectFeature(ILayer layer, IFeature feature);
    }

    public interface IActiveView
    {
        IEnvelope Extent { get; set; }
        IEnvelope FullExtent { get; }
        void Refresh();
        void PartialRefresh(esriViewDrawPhase phase, object data, IEnvelope envelope);
    }

    public class FeatureLayerClass : IFeatureLayer, IFeatureSelection
    {
        private string m_Name = "";
        private bool m_Visible = true;
        private IFeatureClass m_FeatureClass;
        private IColor m_SelectionColor = new RgbColorClass { RGB = ColorTranslator.ToWin32(Color.Cyan) };
        internal readonly List<IFeature> Selected = new List<IFeature>();

        public string Name { get { return m_Name; } set { m_Name = value; } }
        public bool Visible { get { return m_Visible; } set { m_Visible = value; } }
        public IFeatureClass FeatureClass { get { return m_FeatureClass; } set { m_FeatureClass = value; } }
        public IColor SelectionColor { get { return m_SelectionColor; } set { m_SelectionColor = value; } }

        public IFeatureCursor Search(IQueryFilter filter, bool recycling)
        {
            return m_FeatureClass.Search(filter, recycling);
        }

        public void Add(IFeature feature)
        {
            // Adding a feature that is already selected appends it again here, whereas an
            // ArcObjects selection set holds each object ID once.
            Selected.Add(feature);
        }
    }

    public class MapClass : IMap, IActiveView
    {
        private readonly List<ILayer> m_Layers = new List<ILayer>();
        private IEnvelope m_Extent;

        /// <summary>Raised by Refresh and PartialRefresh, for the map control to repaint.</summary>
        internal event EventHandler Refreshed;

        public int LayerCount { get { return m_Layers.Count; } }
        public ILayer get_Layer(int index) { return m_Layers[index]; }

        public void AddLayer(ILayer layer)
        {
            m_Layers.Add(layer);
        }

        internal IEnumerable<FeatureLayerClass> FeatureLayers
        {
            get { foreach (ILayer layer in m_Layers) if (layer is FeatureLayerClass) yield return (FeatureLayerClass)layer; }
        }

        public void ClearSelection()
        {
            foreach (FeatureLayerClass layer in FeatureLayers)
            {
                layer.Selected.Clear();
            }
        }

        public void SelectFeature(ILayer layer, IFeature feature)
        {
            ((IFeatureSelection)layer).Add(feature);
        }

        public IEnvelope Extent
        {
            get { return m_Extent ?? FullExtent; }
            set { m_Extent = value; }
        }

        public IEnvelope FullExtent
        {
            get
            {
                Envelope full = new Envelope();
                foreach (FeatureLayerClass layer in FeatureLayers)
                {
                    IFeatureCursor cursor = layer.Search(null, false);
                    for (IFeature f = cursor.NextFeature(); f != null; f = cursor.NextFeature())
                    {
                        full.ExpandToInclude(((GeometryBase)f.Shape).Nts.EnvelopeInternal);
                    }
                }
                return new EnvelopeClass(full);
            }
        }

        public void Refresh()
        {
            if (Refreshed != null) Refreshed(this, EventArgs.Empty);
        }

        /// <summary>
        /// Phase, data and envelope are ignored and the whole map is redrawn, unlike ArcObjects,
        /// which redraws only the given phase within the envelope.
        /// </summary>
        public void PartialRefresh(esriViewDrawPhase phase, object data, IEnvelope envelope)
        {
            Refresh();
        }
    }
}
