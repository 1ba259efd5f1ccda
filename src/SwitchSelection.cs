/*
 * Inverts the selection on the layer held by SelectCollection. It builds a where clause that
 * excludes the OID of each selected feature, queries that layer, and replaces the shared selection
 * array with every feature returned. It then runs a pan command. An empty but non-null array
 * leaves the clause empty.
 */
using System.Drawing;
using System.Windows.Forms;

using ESRI.ArcGIS.SystemUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.esriSystem;
using IXVOTEC.TELVOZO.BaseCommandAndTool;
using IXVOTEC.TELVOZO.ZipName;

namespace IXVOTEC.TELVOZO.SearchObject
{
    /// <summary>
    /// 反选命令
    /// </summary>
    public class SwitchSelection : BaseCommandAndTool.BaseCommand
    {

        public override void CreateMore()
        {
            IFeature pFeature;
            string str = "";
            // Null means nothing is selected, for example after ClearSelection has run.
            if (SelectCollection.GetSelectionFeatures == null)
            {
                MessageBox.Show("当前选择集为空！操作无效!", "系统提示");
                return;
            }
            IArray pArray = SelectCollection.GetSelectionFeatures;
            // When the count is 0, str stays empty. An empty where clause applies no filter, so
            // every feature of the layer is returned.
            if (pArray.Count > 0)
            {
                pFeature = (IFeature)pArray.get_Element(0);
                // For OIDs 3 and 7 this builds "OBJECTID<>3 AND OBJECTID<>7". The field name
                // OBJECTID is fixed in the text.
                str = "OBJECTID<>" + pFeature.OID;
                for (int i = 1; i < pArray.Count; i++)
                {
                    pFeature = (IFeature)pArray.get_Element(i);
                    str = str + " AND OBJECTID<>" + pFeature.OID;
                }
            }
            IQueryFilter pFilter = new QueryFilterClass();
            pFilter.WhereClause = str;

            IFeatureLayer pFeatureLayer = SelectCollection.GetLayerBySelect;

            // Only the map's selection is cleared. The inverted set is collected into the shared
            // array below, not selected on the map here.
            m_pMap.ClearSelection();
            // With recycling set to false, each NextFeature call returns a separate feature
            // object, so the objects can be kept in the array.
            IFeatureCursor pCursor = pFeatureLayer.Search(pFilter, false);
            pFeature = pCursor.NextFeature();
            IArray array = new ArrayClass();
            while (pFeature != null)
            {
                array.Add(pFeature);
                pFeature = pCursor.NextFeature();
            }
            SelectCollection.GetSelectionFeatures = array;

            // OnCreate is called only after the shared array has been replaced.
            PanToSelection pPanToSelection = new PanToSelection();
            pPanToSelection.OnCreate(m_pMapControl);
        }

        public override string ClassName
        {
            get
            {
                return "SwitchSelection";
            }
        }

        public override string Name
        {
            get
            {
                return "SwitchSelection";
            }
        }

        public override int CmdIndex
        {
            get
            {
                return 4;
            }
        }

        public override string Caption
        {
            get
            {
                return "反选";
            }
        }

        public override Bitmap GetBitmap
        {
            get
            {
                return SearchObjectRes.反切换选择集;
            }
        }
    }
}
