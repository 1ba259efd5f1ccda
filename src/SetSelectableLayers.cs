/*
 * Lets the user choose which layers are selectable. It passes the shared jagged name array from
 * SelectCollection to a dialog, keeps what the dialog returns and exposes it through
 * GetSelectableLayers. Any exception is shown in an error box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ESRI.ArcGIS.SystemUI;
using ESRI.ArcGIS.Carto;

using IXVOTEC.TELVOZO.BaseCommandAndTool;
using IXVOTEC.TELVOZO.ZipName;

namespace IXVOTEC.TELVOZO.SearchObject
{
    /// <summary>
    /// 可操作图层设置命令
    /// </summary>
    public class SetSelectableLayers : BaseCommandAndTool.BaseCommand
    {
        /// <summary>
        /// Holds the dialog's last result. It stays null until CreateMore runs with a parent form
        /// set.
        /// </summary>
        private string[][] m_SelectableLayerName;

        public string[][] GetSelectableLayers
        {
            get
            {
                return m_SelectableLayerName;
            }
        }

        public override string Caption
        {
            get
            {
                return "活动图层设置";
            }
        }

        public override int CmdIndex
        {
            get
            {
                return 6;
            }
        }

        public override string Name
        {
            get
            {
                return "SetSelectableLayers";
            }
        }

        public override void CreateMore()
        {
            try
            {
                // Without a parent form nothing happens, and the field keeps its earlier value.
                if (m_ParentForm != null)
                {
                    m_SelectableLayerName = SelectCollection.SelectableLayer;
                    // The field first holds the shared list so the dialog opens on the current
                    // setting. It is then overwritten by what the dialog returns.
                    m_SelectableLayerName = FrmSetSelectableLayers.SelectableLayersSetting(m_SelectableLayerName);
                }
            }
            catch (Exception ex)
            {
                // If the dialog throws, the field may still hold the shared list read just before.
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        public override Bitmap GetBitmap
        {
            get
            {

                return SearchObjectRes.SetSelectableLayers;
            }
        }


    }
}
