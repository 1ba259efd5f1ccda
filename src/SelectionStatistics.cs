/*
 * Reports the most recent selection in a message box: the alias name of the selected layer's
 * feature class and the number of selected features. When the shared selection array is null, it
 * shows a notice and stops.
 */
using System.Drawing;
using System.Windows.Forms;

using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Carto;

using IXVOTEC.TELVOZO.BaseCommandAndTool;
using IXVOTEC.TELVOZO.ZipName;
using IXVOTEC.TELVOZO.SystemConfig;

namespace IXVOTEC.TELVOZO.SearchObject
{
    /// <summary>
    /// 查询结果统计命令
    /// </summary>
    public class SelectionStatistics : BaseCommandAndTool.BaseCommand
    {
        public override int CmdIndex
        {
            get
            {
                return 2;
            }
        }

        public override string Caption
        {
            get
            {
                return "查询结果统计";
            }
        }

        public override string ClassName
        {
            get
            {
                return "SelectionStatistics";
            }
        }

        public override Bitmap GetBitmap
        {
            get
            {
                return SearchObjectRes.CmdReport;
            }
        }

        /// <summary>
        /// 统计最近一次查询结果：所在图层及图元个数
        /// </summary>
        public override void CreateMore()
        {
            // Only null is rejected. An array that exists but is empty passes this check and is
            // reported with a count of 0.
            if (SelectCollection.GetSelectionFeatures == null)
            {
                MessageBox.Show("当前选择集为空！操作无效!", "系统提示");
                return;
            }
            // The layer name comes from the feature class alias, not the layer's display name.
            // Caption doubles as the message box title.
            MessageBox.Show("图层: " + SelectCollection.GetLayerBySelect.FeatureClass.AliasName
                + "\n图元个数: " + SelectCollection.GetSelectionFeatures.Count, Caption);
        }
    }
}
