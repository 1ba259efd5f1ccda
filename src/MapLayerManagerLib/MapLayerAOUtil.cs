/*
 * Static helpers for map and workspace access: find a feature layer by name in a map, open a
 * feature dataset from the SDE workspace named by the configured connection string, and turn a
 * .NET colour into an ArcObjects colour.
 */
using System.Drawing;

using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geodatabase;

using IXVOTEC.TELVOZO.SystemConfig;

namespace IXVOTEC.TELVOZO.MapLayerManagerLib
{
    public static class MapLayerAOUtil
    {
        /// <summary>
        /// 按图层名在地图中查找要素图层，找不到返回null
        /// </summary>
        public static IFeatureLayer FindFeatureLayerByNameFromMap(IMap pMap, string strLayerName)
        {
            // Only the map's top-level layers are searched, and the first layer with an exactly
            // equal, case-sensitive name wins.
            for (int i = 0; i < pMap.LayerCount; i++)
            {
                IFeatureLayer pFeatLayer = pMap.get_Layer(i) as IFeatureLayer;
                if (pFeatLayer != null && pFeatLayer.Name == strLayerName)
                {
                    return pFeatLayer;
                }
            }
            return null;
        }

        /// <summary>
        /// 从SDE数据库中打开要素数据集
        /// </summary>
        public static IDataset FindeDataSetByNameFromSDE(string strDataSetName)
        {
            // A new workspace is opened on every call.
            IFeatureWorkspace pFeatWorkspace = new SdeWorkspaceFactoryClass().OpenFromString(TELVOZOBaseConfig.Instance.TELVOZOSdeDBConnString, 0);
            return pFeatWorkspace.OpenFeatureDataset(strDataSetName);
        }

        /// <summary>
        /// .NET颜色转为ESRI颜色
        /// </summary>
        public static IColor ConvertDotNetColorToEsriColor(Color color)
        {
            IColor pColor = new RgbColorClass();
            // ToWin32 packs red + green * 256 + blue * 65536 and drops alpha; pure red gives 255.
            pColor.RGB = ColorTranslator.ToWin32(color);
            return pColor;
        }
    }
}
