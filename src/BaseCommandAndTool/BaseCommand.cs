using System.Drawing;
using System.Windows.Forms;

using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Controls;
using ESRI.ArcGIS.SystemUI;

namespace IXVOTEC.TELVOZO.BaseCommandAndTool
{
    /// <summary>
    /// 工具条命令的基类
    /// </summary>
    public abstract class BaseCommand : ICommand
    {
        protected IMap m_pMap;
        protected IActiveView m_pActiveView;
        protected AxMapControl m_pMapControl;
        protected Form m_ParentForm;

        /// <summary>
        /// 登录ID
        /// </summary>
        public string LoginID { get; set; }

        public virtual string Name { get { return GetType().Name; } }
        public virtual string Caption { get { return ""; } }
        public virtual string ClassName { get { return GetType().Name; } }
        public virtual int CmdIndex { get { return 0; } }
        public virtual Bitmap GetBitmap { get { return null; } }
        public virtual int Bitmap { get { return 0; } }
        public virtual bool IsFlowSeparator { get { return false; } }
        public virtual bool IsAddToToolBar { get { return true; } }
        public virtual bool Enabled { get { return true; } }

        /// <summary>
        /// Takes the map control as the hook, fills the map, view and parent form from it and runs
        /// the command's own work.
        /// </summary>
        public void OnCreate(object hook)
        {
            m_pMapControl = (AxMapControl)hook;
            m_pMap = m_pMapControl.Map;
            m_pActiveView = m_pMapControl.ActiveView;
            m_ParentForm = m_pMapControl.FindForm();
            CreateMore();
        }

        /// <summary>
        /// 命令功能的实现
        /// </summary>
        public virtual void CreateMore()
        {
        }
    }
}
