/*
 * Shows the features found by a search in a detail window, with feature labels on the left and a
 * field/value grid on the right. ExecuteSearchResult sets the form's state, loads the labels and
 * shows the form. Choosing a label highlights that feature on the map and lists the fields named
 * in m_FieldDisplay. The field picker can change that list, the export writes the grid to a text
 * file, and closing clears the map selection. The state must be set before LoadFeaturesIntoCbo,
 * because setting SelectedIndex there raises the change handler, which reads it.
 */
using System.Windows.Forms;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geodatabase;
using IXVOTEC.TELVOZO.MapLayerManagerLib;
using System.IO;

namespace IXVOTEC.TELVOZO.SearchObject
{
    public partial class FrmSearchResult : Form
    {
        public FrmSearchResult()
        {
            InitializeComponent();
            InitCtlValue();
        }

        #region 窗体变量
        /// <summary>
        /// Element i belongs to combo item i, so the combo's selected index is used directly to
        /// look up the feature.
        /// </summary>
        private IArray m_ArrayFeature;
        private IMap m_pMap;
        /// <summary>
        /// Every field the caller offers; m_FieldDisplay holds the names actually shown in the
        /// grid.
        /// </summary>
        private string[] m_FieldNameArr;
        private string[] m_FieldDisplay;
        private int m_FieldCount;

        private IFeatureLayer m_pFeatureLayer;
        #endregion

        #region 窗体初始化设置
        private void InitCtlValue() {
            CmbFeatures.Items.Clear();
            /////////以下设置属性列表框///////
            LvwFeatureProperty.FullRowSelect = true;
            LvwFeatureProperty.View = View.Details;
            LvwFeatureProperty.MultiSelect = false;
            LvwFeatureProperty.Columns.Clear();
            LvwFeatureProperty.Columns.Add("字段", 120);
            LvwFeatureProperty.Columns.Add("值", 200);
            //////////////////定义保存文件名///
            saveFileDlg.OverwritePrompt = true;
            saveFileDlg.Filter = "文本文件(*.txt)|*.txt";
        }
        #endregion

        private void CmdFilterField_Click(object sender, System.EventArgs e)
        {
            // The picker is given the current choice and returns the new display list. The grid is
            // rebuilt only when there are features to show.
            m_FieldDisplay = frmFieldDisplay.ExecuteFieldDisplay(m_FieldNameArr, m_FieldDisplay, m_FieldCount, m_pFeatureLayer);
            if (CmbFeatures.Items.Count > 0) AddFeatureInfoToLvw();
        }

        #region 窗体初始化_填充Cbo
        //执行查询结果窗体
        public static void ExecuteSearchResult(IArray pArrayFeature, int SelectedIndex, string[] FieldNameArr, int FieldCount, IFeatureLayer pFeatureLayer, IMap pMap, object ParentForm)
        {
            FrmSearchResult frm = new FrmSearchResult();
            frm.m_ArrayFeature = pArrayFeature;
            frm.m_FieldNameArr = FieldNameArr;

            frm.m_pFeatureLayer = pFeatureLayer;
            frm.m_pMap = pMap;

            // Starts as a separate array holding the first FieldCount names; for example,
            // FieldCount 3 shows FieldNameArr[0] to [2]. FieldCount must not exceed
            // FieldNameArr.Length.
            frm.m_FieldDisplay = new string[FieldCount];
            for (int i = 0; i < FieldCount; i++)
            {
                frm.m_FieldDisplay[i] = FieldNameArr[i];
            }
            frm.m_FieldCount = FieldCount;

            frm.LoadFeaturesIntoCbo(SelectedIndex);
            frm.Show((IWin32Window)ParentForm);
        }
        //添加数据到combobox
        private void LoadFeaturesIntoCbo(int SelectedIndex)
        {
            IFeature pFeature;
            int iName = 0;

            // Labels are added in array order to keep the index mapping; the caller's
            // SelectedIndex must lie within the resulting count.
            for (int i = 0; i < m_ArrayFeature.Count; i++)
            {
                pFeature = (IFeature)m_ArrayFeature.get_Element(i);
                // FindField returns -1 when the feature has no "Name" field, and the object ID
                // becomes the label instead.
                iName = pFeature.Fields.FindField("Name");
                //如果存在字段“Name”，那就把comboBox的item赋值为这个字段内容
                if (iName != -1)
                {
                    CmbFeatures.Items.Add(pFeature.get_Value(iName));
                }
                //否则没有这个字段，赋相应的地物ID值
                else
                {
                    CmbFeatures.Items.Add(pFeature.OID);
                }
            }
            //设置默认comboBox的选中项
            if (CmbFeatures.Items.Count > 0)
            {
                //可能传过来的是最后一条记录
                CmbFeatures.SelectedIndex = SelectedIndex;
            }
        }
        #endregion

        #region 组合显示结果
        //组合框选择改变的时候
        private void CmbFeatures_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            AddFeatureInfoToLvw();
        }

        //添加
        private void AddFeatureInfoToLvw()
        {
            LvwFeatureProperty.Items.Clear();
            // Text typed into the combo that names no feature leaves no item selected.
            if (this.CmbFeatures.SelectedIndex < 0)
            {
                return;
            }

            IFeature pFeature = (IFeature)m_ArrayFeature.get_Element(this.CmbFeatures.SelectedIndex);
            ListViewItem pListItem;

            //定位结果
            IActiveView pView = m_pMap as IActiveView;
            m_pMap.ClearSelection();

            // Refreshing after clearing erases the previous highlight; the second refresh draws
            // the newly selected feature.
            pView.PartialRefresh(esriViewDrawPhase.esriViewGeoSelection, null, null);
            m_pMap.SelectFeature(m_pFeatureLayer, pFeature);
            pView.PartialRefresh(esriViewDrawPhase.esriViewGeoSelection, null, null);

            for (int i = 0; i < m_FieldDisplay.Length; i++)
            {
                // Each row is labelled with the field's alias rather than its stored name.
                pListItem = LvwFeatureProperty.Items.Add(pFeature.Fields.get_Field(pFeature.Fields.FindField(m_FieldDisplay[i])).AliasName);//先定义item的字段别名
                if (pFeature.get_Value(pFeature.Fields.FindField(m_FieldDisplay[i])) != null)
                {
                    pListItem.SubItems.Add(FeatureLayerFieldInfoManager.ZipFieldName.GetFeatureFieldValue(pFeature, m_FieldDisplay[i]));
                }
                else
                {
                    // Shows the literal text "null" when the value is null.
                    pListItem.SubItems.Add("null");
                }
            }
        }
        #endregion

        #region 事件处理结构
        //关闭窗体
        private void CmdClose_Click(object sender, System.EventArgs e)
        {
            IActiveView pView = (IActiveView)this.m_pMap;
            // Refreshes once before and once after clearing, so the highlight drawn by
            // AddFeatureInfoToLvw is removed from the map before the form closes.
            pView.PartialRefresh(esriViewDrawPhase.esriViewGeoSelection, null, null);
            this.m_pMap.ClearSelection();
            pView.PartialRefresh(esriViewDrawPhase.esriViewGeoSelection, null, null);
            this.Close();
        }

        //导出文本
        private void CmdOutFile_Click(object sender, System.EventArgs e)
        {
            if (saveFileDlg.ShowDialog() == DialogResult.OK)
            {
                string fileName = saveFileDlg.FileName;

                // CreateText replaces an existing file; the dialog's OverwritePrompt asks the user
                // first.
                using (StreamWriter sw = File.CreateText(fileName))
                {
                    sw.WriteLine("字段".PadRight(20) + "  值");
                    sw.WriteLine(" ");
                    for (int i = 0; i < LvwFeatureProperty.Items.Count; i++)
                    {
                        // Each line is the alias padded to 25 characters, then five spaces, then
                        // the value text taken from the second column.
                        sw.WriteLine(LvwFeatureProperty.Items[i].Text.PadRight(25) + "     " + LvwFeatureProperty.Items[i].SubItems[1].Text);
                    }
                    sw.Flush();
                }
            }
        }
        #endregion
    }
}
