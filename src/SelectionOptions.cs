/*
 * Toolbar command that opens the topology query options dialog through
 * FrmSelectionOptions.SelectionOptionsSeting, passing the current LoginID, and shows any exception
 * from the dialog in an error message box.
 */
using System;
using System.Windows.Forms;

using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.DataSourcesGDB;
using System.Data.SqlClient;
using ESRI.ArcGIS.Carto;




namespace IXVOTEC.TELVOZO.SearchObject
{
    public class SelectionOptions : IXVOTEC.TELVOZO.BaseCommandAndTool.BaseCommand
    {
        public SelectionOptions() 
        {
        }

        /// <summary>
        /// 命令名称
        /// </summary>
        public override string Caption
        {
            get { return "拓扑查询选项设置"; }
        }

        /// <summary>
        /// 命令索引
        /// </summary>
        public override int CmdIndex
        {
            get { return 7; }
        }

        /// <summary>
        /// 命令类名
        /// </summary>
        public override string Name
        {
            get { return "SelectionOptions"; }
        }
        public override System.Drawing.Bitmap GetBitmap
        {
            get
            {
                // If reading the icon resource throws, the user is told and null is returned
                // instead of an image.
                try
                {
                    return SearchObjectRes.SelectionOptions;
                }
                catch
                {
                    MessageBox.Show("工具的图标文件被破坏,请试图修复.", "系统错误",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }

            }
        }

        public override void CreateMore()
        {
            try
            {
                // LoginID from the base command is passed to the dialog.
                FrmSelectionOptions.SelectionOptionsSeting(this.LoginID);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
