/*
 * Builds the names of the program's own tables and of each coal seam's feature dataset, and reads
 * the current mine's seams from the database. CurMineCoalSeamInfo runs its query on a new
 * connection on every read of the property, so each read returns a fresh array.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

using IXVOTEC.TELVOZO.SystemConfig;

namespace IXVOTEC.TELVOZO.ZipName
{
    /// <summary>
    /// 煤层信息
    /// </summary>
    public struct CoalSeamInfo
    {
        public string CoalSeamName;
        public string CoalSeamCode;
    }

    /// <summary>
    /// 程序自有的表
    /// </summary>
    public enum EnumLayerName
    {
        /// <summary>
        /// Member names become table names through GetLayerFullName, so renaming a member changes
        /// the table it points to.
        /// </summary>
        SearchOptions,  //查询选项
        CoalSeamInfo,   //当前矿井的煤层
        FieldCode       //字段的代码及其显示值
    }

    public static class ZipClassName
    {
        /// <summary>
        /// 当前矿井的煤层，按煤层编码排序
        /// </summary>
        public static CoalSeamInfo[] CurMineCoalSeamInfo
        {
            get
            {
                List<CoalSeamInfo> seams = new List<CoalSeamInfo>();
                string strSql = "Select CoalSeamCode, CoalSeamName from " + GetLayerFullName(EnumLayerName.CoalSeamInfo) + " Order By CoalSeamCode";
                using (SqlConnection conn = new SqlConnection(TELVOZOBaseConfig.Instance.TELVOZOSdeDBConnString))
                {
                    conn.Open();
                    SqlDataReader reader = new SqlCommand(strSql, conn).ExecuteReader();
                    while (reader.Read())
                    {
                        CoalSeamInfo seam = new CoalSeamInfo();
                        // A NULL column gives an empty string, not null.
                        seam.CoalSeamCode = reader["CoalSeamCode"].ToString();
                        seam.CoalSeamName = reader["CoalSeamName"].ToString();
                        seams.Add(seam);
                    }
                    conn.Close();
                }
                return seams.ToArray();
            }
        }

        /// <summary>
        /// 煤层的要素数据集名，编码"00"为基本图层
        /// </summary>
        public static string GetFullFeatDatasetName(string coalSeamCode)
        {
            // Code "03" gives "TELVOZO_DS03"; the base layers' code "00" gives "TELVOZO_DS00".
            return "TELVOZO_DS" + coalSeamCode;
        }

        /// <summary>
        /// 程序自有表的表名
        /// </summary>
        public static string GetLayerFullName(EnumLayerName layerName)
        {
            // The enum's ToString gives the member name, so FieldCode yields
            // "t_TELVOZO_FieldCode".
            return "t_TELVOZO_" + layerName;
        }
    }
}
