/*
 * Translates field values between their stored codes and their display values through the
 * program's field-code table in the SQL Server database named by the configured connection string.
 * GetFeatureFieldValue reads a feature's raw value and maps it from code to display value.
 * GetFeatureFieldCodeValue maps a display value back to a code for the class of the layer held in
 * FeatureLayer, which must be assigned before it is called. Both go through LookUp, which opens
 * its own connection on each call and hands back the input unchanged when the table has no
 * matching row. ZipFieldName gives one shared instance, so FeatureLayer is state shared by all its
 * callers.
 */
using System;
using System.Data.SqlClient;

using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;

using IXVOTEC.TELVOZO.SystemConfig;
using IXVOTEC.TELVOZO.ZipName;

namespace IXVOTEC.TELVOZO.MapLayerManagerLib
{
    /// <summary>
    /// 字段的代码与显示值。代码表中的字段显示其显示值，查询时换回代码；没有代码的字段原样通过。
    /// </summary>
    public class FeatureLayerFieldInfoManager
    {
        private static readonly FeatureLayerFieldInfoManager s_ZipFieldName = new FeatureLayerFieldInfoManager();

        public static FeatureLayerFieldInfoManager ZipFieldName
        {
            get { return s_ZipFieldName; }
        }

        /// <summary>
        /// 当前图层
        /// </summary>
        public IFeatureLayer FeatureLayer { get; set; }

        /// <summary>
        /// 图元某字段的显示值
        /// </summary>
        public string GetFeatureFieldValue(IFeature pFeature, string strFieldName)
        {
            // Convert.ToString turns a null field value into an empty string, so an empty value is
            // what gets looked up.
            string strValue = Convert.ToString(pFeature.get_Value(pFeature.Fields.FindField(strFieldName)));
            // The class name comes from the feature's own class through IDataset.Name, so the
            // table's ClassName column must hold that name for a match.
            return LookUp(((IDataset)pFeature.Class).Name, strFieldName, "Code", strValue, "CodeValue");
        }

        /// <summary>
        /// 当前图层某字段的显示值所对应的代码
        /// </summary>
        public string GetFeatureFieldCodeValue(string strFieldName, string strShownValue)
        {
            // Throws NullReferenceException if FeatureLayer has not been set.
            return LookUp(((IDataset)FeatureLayer.FeatureClass).Name, strFieldName, "CodeValue", strShownValue, "Code");
        }

        /// <summary>
        /// Finds the row of the code table where column strFrom holds strValue and returns its
        /// column strTo; with no such row the value is returned unchanged.
        /// </summary>
        private static string LookUp(string strClassName, string strFieldName, string strFrom, string strValue, string strTo)
        {
            // Only the value is a parameter; strFrom and strTo are pasted in as column names and
            // must be the fixed "Code" or "CodeValue". The table name comes from GetLayerFullName,
            // e.g. "t_TELVOZO_FieldCode".
            string strSql = "Select " + strTo + " from " + ZipClassName.GetLayerFullName(EnumLayerName.FieldCode)
                + " WHERE ClassName=@ClassName AND FieldName=@FieldName AND " + strFrom + "=@Value";
            using (SqlConnection conn = new SqlConnection(TELVOZOBaseConfig.Instance.TELVOZOSdeDBConnString))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(strSql, conn);
                cmd.Parameters.AddWithValue("@ClassName", strClassName);
                cmd.Parameters.AddWithValue("@FieldName", strFieldName);
                cmd.Parameters.AddWithValue("@Value", strValue);
                SqlDataReader reader = cmd.ExecuteReader();
                // Only the first matching row is used; with no ORDER BY, which row comes first
                // among duplicates is up to the server.
                if (reader.Read())
                {
                    // A NULL in the target column gives an empty string here.
                    strValue = reader[strTo].ToString();
                }
                conn.Close();
            }
            return strValue;
        }
    }
}
