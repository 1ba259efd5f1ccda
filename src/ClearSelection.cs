/*
 * Empties the current selection: when a map is present, it drops the shared selected-feature
 * array, clears the map's own selection and redraws the view. The other members supply the
 * command's name, caption, index and icons. The Bitmap icon handle is built from a resource bitmap
 * on first request and cached.
 */
using System.Drawing;
using System.Windows.Forms;

using ESRI.ArcGIS.SystemUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Display;

using IXVOTEC.TELVOZO.BaseCommandAndTool;
using IXVOTEC.TELVOZO.ZipName;

namespace IXVOTEC.TELVOZO.SearchObject
{
    /// <summary>
    /// 清空选择集命令
    /// </summary>
    public class ClearSelection : BaseCommandAndTool.BaseCommand
    {
        /// <summary>
        /// Cached GDI handle for the icon; zero means it has not been created yet.
        /// </summary>
        private int m_hBitmap;//工具图标的句柄

        public override string Name
        {
            get
            {
                return "ClearSelection";
            }
        }

        public override string Caption
        {
            get
            {
                return "清空选择集";
            }
        }

        public override bool IsFlowSeparator
        {
            get
            {
                return true;
            }
        }

        public override int Bitmap
        {
            get
            {
                try
                {
                    // The handle is made once and narrowed to Int32, the form the Bitmap property
                    // returns.
                    if (m_hBitmap == 0)
                    {
                        m_hBitmap = SearchObjectRes.ClearSelectionBmp.GetHbitmap().ToInt32();
                    }
                    return m_hBitmap;
                }
                catch
                {
                    // The cache stays zero after a failure, so each later read retries and shows
                    // this message again.
                    MessageBox.Show("工具的图标文件被破坏,请试图修复.", "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return 0;
                }
            }
        }

        public override void CreateMore()
        {
            // With no map, nothing happens and the shared array is left untouched.
            if (m_pMap != null)
            {
                // Commands that read SelectCollection.GetSelectionFeatures treat null as an empty
                // selection and refuse to run.
                SelectCollection.GetSelectionFeatures= null;
                m_pMap.ClearSelection();
                IActiveView pActiveView = m_pMap as IActiveView;
                // Redrawing removes the selection highlight that ClearSelection just dropped.
                pActiveView.Refresh();
            }

        }
        public override int CmdIndex
        {
            get
            {
                return 5;
            }
        }

        public override Bitmap GetBitmap
        {
            get
            {
                return SearchObjectRes.清空选择集1;
            }
        }
    }
}
