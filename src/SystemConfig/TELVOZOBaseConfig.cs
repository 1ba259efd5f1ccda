/*
 * Reads the database connection string from the appSettings key TELVOZOSdeDBConnString through one
 * shared instance; the value is read afresh on each access and is null when the key is absent.
 */
using System.Configuration;

namespace IXVOTEC.TELVOZO.SystemConfig
{
    /// <summary>
    /// 程序配置文件中的基本配置
    /// </summary>
    public class TELVOZOBaseConfig
    {
        private static readonly TELVOZOBaseConfig s_Instance = new TELVOZOBaseConfig();

        public static TELVOZOBaseConfig Instance
        {
            get { return s_Instance; }
        }

        /// <summary>
        /// SDE数据库连接串（配置文件 appSettings 中的 TELVOZOSdeDBConnString）
        /// </summary>
        public string TELVOZOSdeDBConnString
        {
            get { return ConfigurationManager.AppSettings["TELVOZOSdeDBConnString"]; }
        }
    }
}
