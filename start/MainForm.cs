using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Controls;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.SystemUI;

using IXVOTEC.TELVOZO.BaseCommandAndTool;
using IXVOTEC.TELVOZO.MapLayerManagerLib;
using IXVOTEC.TELVOZO.SearchObject;
using IXVOTEC.TELVOZO.ZipName;

namespace IXVOTEC.TELVOZO.Start
{
    /// <summary>
    /// Does the main program's part: a map of every feature class of the SDE workspace, the search
    /// module's commands on a tool strip, and the two search windows.
    /// </summary>
    public class MainForm : Form
    {
        private readonly AxMapControl m_MapControl = new AxMapControl();
        private readonly string m_LoginID = Environment.UserName;
        private FrmSearchBySpatialTopology m_TopoSearch;

        public MainForm()
        {
            Text = "矿图 - 查询";
            ClientSize = new Size(900, 650);
            m_MapControl.Dock = DockStyle.Fill;
            m_MapControl.MouseDown += MapControl_MouseDown;
            Controls.Add(m_MapControl);
            ToolStrip toolStrip = new ToolStrip();
            Controls.Add(toolStrip);
            LoadLayers();

            List<BaseCommand> commands = new List<BaseCommand> { new SelectionStatistics(), new PanToSelection(), new SwitchSelection(), new ClearSelection(), new SetSelectableLayers(), new SelectionOptions() };
            commands.Sort((a, b) => a.CmdIndex.CompareTo(b.CmdIndex));
            foreach (BaseCommand command in commands)
            {
                if (!command.IsAddToToolBar) continue;
                if (command.IsFlowSeparator) toolStrip.Items.Add(new ToolStripSeparator());
                ICommand cmd = command;
                ToolStripButton button = new ToolStripButton(cmd.Caption, command.GetBitmap, delegate
                {
                    command.LoginID = m_LoginID;
                    cmd.OnCreate(m_MapControl);
                });
                button.Name = cmd.Name;
                button.Enabled = cmd.Enabled;
                toolStrip.Items.Add(button);
            }
            toolStrip.Items.Add(new ToolStripSeparator());
            toolStrip.Items.Add("查询任意图元", null, delegate { FrmSearchAnyOnOneLayer.ExcuteAnyOneLayerSearch(m_MapControl.Map, this); });
            toolStrip.Items.Add("拓扑查询", null, delegate
            {
                m_TopoSearch = new FrmSearchBySpatialTopology();
                m_TopoSearch.ExcuteSpatialTopoSearch(m_MapControl.Map, this, m_LoginID);
            });
        }

        /// <summary>
        /// One feature layer for each feature class of the seams' datasets and the base layers'.
        /// </summary>
        private void LoadLayers()
        {
            List<string> codes = new List<string>();
            foreach (CoalSeamInfo seam in ZipClassName.CurMineCoalSeamInfo) codes.Add(seam.CoalSeamCode);
            codes.Add("00");
            foreach (string code in codes)
            {
                IFeatureClassContainer container = (IFeatureClassContainer)MapLayerAOUtil.FindeDataSetByNameFromSDE(ZipClassName.GetFullFeatDatasetName(code));
                for (int i = 0; i < container.ClassCount; i++)
                {
                    IFeatureLayer layer = new FeatureLayerClass();
                    layer.FeatureClass = container.get_Class(i);
                    layer.Name = ((IDataset)layer.FeatureClass).BrowseName;
                    m_MapControl.Map.AddLayer(layer);
                }
            }
        }

        /// <summary>
        /// The main program's map tool for the topology search: while its window is open, a click
        /// takes the features of its source layer within the selection radius (pixels) of the
        /// click, at most the maximum number, and hands each to the window in order.
        /// </summary>
        private void MapControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_TopoSearch == null || m_TopoSearch.IsDisposed || m_TopoSearch.FeatureLayerOfOperation == null) return;
            SearchOption option = m_TopoSearch.TheSearchOption;
            IPoint point = m_MapControl.ToMapPoint(e.X, e.Y);
            ISpatialFilter filter = new SpatialFilterClass();
            filter.Geometry = ((ITopologicalOperator)point).Buffer(m_MapControl.ToMapPoint(e.X + option.SelectionRadius, e.Y).X - point.X);
            filter.SpatialRel = esriSpatialRelEnum.esriSpatialRelIntersects;
            IFeatureCursor cursor = m_TopoSearch.FeatureLayerOfOperation.Search(filter, false);
            IFeature feature = cursor.NextFeature();
            for (int n = 0; feature != null && n < option.DefaultMaxSelectionNumbers; n++)
            {
                m_TopoSearch.FeatureArrayForSearch.Add(feature);
                int iName = feature.Fields.FindField("Name");
                m_TopoSearch.AddstrFeatureNameToChklst(iName != -1 && feature.get_Value(iName) != null ? feature.get_Value(iName).ToString() : feature.OID.ToString());
                feature = cursor.NextFeature();
            }
        }
    }
}
