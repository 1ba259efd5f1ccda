/*
 * Groups search settings as plain public fields with no logic. Nothing in these lines reads or
 * fills them.
 */
using System.Windows.Forms;

using ESRI.ArcGIS.SystemUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.esriSystem;
using IXVOTEC.TELVOZO.BaseCommandAndTool;
using IXVOTEC.TELVOZO.ZipName;
using IXVOTEC.TELVOZO.SystemConfig;

namespace IXVOTEC.TELVOZO.SearchObject
{
    public struct SearchOption
    {
        public int BufferRadius;
        public int SelectionRadius;
        public int SelectionColor;
        public int DefaultMaxSelectionNumbers;
        public int OnlyOnVisibleLayer;
        public bool OnOneLayer;
    }
}
