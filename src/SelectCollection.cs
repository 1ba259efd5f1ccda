using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.esriSystem;

namespace IXVOTEC.TELVOZO.SearchObject
{
    /// <summary>
    /// 最近一次查询的结果和可选图层，由查询窗体和工具条命令共用
    /// </summary>
    public static class SelectCollection
    {
        /// <summary>
        /// 查询结果的图元数组
        /// </summary>
        public static IArray GetSelectionFeatures { get; set; }

        /// <summary>
        /// 查询结果所在的图层
        /// </summary>
        public static IFeatureLayer GetLayerBySelect { get; set; }

        /// <summary>
        /// 可选图层名：每个煤层一项（按煤层下拉框的顺序），最后一项为基本图层；null 表示未设置
        /// </summary>
        public static string[][] SelectableLayer { get; set; }
    }
}
