/*
 * Runs a spatial query between two feature layers of one coal seam, or of the public layer group,
 * and shows the matching features in a list. ExcuteSpatialTopoSearch fills the seam list, which
 * loads the source and target layer lists, then reads the user's search options and shows the form
 * non-modally. Features picked from the source layer sit in chklstFeature and, at the same
 * positions, in m_pArrayForSearch. btnSearchOut_Click uses each checked one as a filter shape
 * against the target layer. The results go to the list view, to m_pArrayFeatureSelected in row
 * order, and to SelectCollection, from where rows can be selected on the map or sent to the result
 * form.
 */
using System;
using System.Windows.Forms;
using System.IO;


using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.SystemUI;



using IXVOTEC.TELVOZO.SystemConfig;
using IXVOTEC.TELVOZO.ZipName;
using IXVOTEC.TELVOZO.MapLayerManagerLib;

using System.Drawing;
using System.Data.SqlClient;
using IXVOTEC.TELVOZO.BaseCommandAndTool;

namespace IXVOTEC.TELVOZO.SearchObject
{
    public partial class FrmSearchBySpatialTopology : Form
    {
        IMap m_Map;
        string m_strLoginID;
        object m_ParentForm;
        /// <summary>
        /// Indexed first by the seam combo position, including the public layer entry at the end,
        /// then holding the layer names chosen for that seam; a null entry means the seam has no
        /// such setting.
        /// </summary>
        string[][] m_SelectableLayer = null;                          //可选图层的数组
        /// <summary>
        /// Same order as the seam combo items, so combo index i is seam i; the combo has one more
        /// item than this array, the public layer.
        /// </summary>
        CoalSeamInfo[] m_CoalSeamInfo;

        public FrmSearchBySpatialTopology()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Rebuilt by LoadLayersNameToCbo with exactly the layers added to both layer combos and in
        /// the same order, so either combo's SelectedIndex is also the index of its layer here.
        /// </summary>
        IArray m_pArrayLayersOfCurCoal = null;
        /// <summary>
        /// Element i is the feature for chklstFeature item i; btnSearchOut_Click looks features up
        /// by checklist position, so both must be filled in step.
        /// </summary>
        IArray m_pArrayForSearch;            //为空间拓扑查询，用来存储对比图层图元的数组
        /// <summary>
        /// Source layer, the one chosen in CmbLayersName; cleared when the seam changes.
        /// </summary>
        IFeatureLayer m_Featlayer;
        /// <summary>
        /// Target layer, the one chosen in cmbLayersNameSearch, whose features are searched.
        /// </summary>
        IFeatureLayer m_FeatlayerSearched;
        IFeatureLayer m_FeatlayerOfResult;          //查询结果所在的图层
        /// <summary>
        /// Element i is the feature shown in lvwSearchOut row i; the click and output handlers
        /// depend on this.
        /// </summary>
        IArray m_pArrayFeatureSelected;             //查询结果选中FEATURE数组
        /// <summary>
        /// Read from the database at start and replaced whenever the options dialog is used.
        /// </summary>
        SearchOption m_aSearchOption;
        /// <summary>
        /// Field names of the result layer in list view column order, handed to the result form.
        /// </summary>
        string[] m_FieldNameArr;           //图层的字段
        /// <summary>
        /// 当前操作图层
        /// </summary>
        public IFeatureLayer FeatureLayerOfOperation
        {
            get { return m_Featlayer; }
        }
        /// <summary>
        /// 对比图层图元的数组
        /// </summary>
        public IArray FeatureArrayForSearch
        {
            get { return m_pArrayForSearch; }
        }
        /// <summary>
        /// 当前的查询选项
        /// </summary>
        public SearchOption TheSearchOption
        {
            get { return m_aSearchOption; }
        }
        /// <summary>
        /// 加入图元名到chklstFeature中
        /// </summary>
        /// <param name="strFeatureName">图元名</param>
        public void AddstrFeatureNameToChklst(string strFeatureName)
        {
            // Items are added already checked; the feature for this item must sit at the same
            // position in FeatureArrayForSearch, because the search looks it up by the item's
            // index.
            chklstFeature.Items.Add(strFeatureName, true);
        }
        /// <summary>
        /// 执行空间拓扑查询
        /// </summary>
        /// <param name="pMap">IMap 传入渲染的图</param>
        /// <param name="ParentForm">辅助以产生IWin32Window</param>
        /// <param name="loginID">传入登陆ID</param>
        public void ExcuteSpatialTopoSearch(IMap pMap, object ParentForm, string loginID)
        {
            // These must be set before InitControl, because selecting the first seam there reloads
            // the layer lists from m_Map.
            m_Map = pMap;
            m_ParentForm = ParentForm;
            m_strLoginID = loginID;
            // InitControl selects the first seam, which loads the layer lists before the options
            // have been read from the database. The lists are loaded again once they are read, so
            // the target layer takes the options' selection colour.
            InitControl();
            LoadInfoToStructFromDB();    //从数据库加载查询选项
            LoadLayersNameToCbo();
            // The cast requires ParentForm to implement IWin32Window. Show does not block, so this
            // method returns while the form stays open.
            this.Show((IWin32Window)ParentForm);
        }
        /// <summary>
        /// 初始化控件和界面
        /// </summary>
        private int InitControl()
        {
            try
            {
                CmbTopoMethod.Items.Clear();    //拓扑方法初始化
                this.btnOutPut.Enabled = false;       //不可用

                // GetSpatialRelFromCbo and btnSearchOut_Click compare against these exact texts,
                // so renaming one means changing it there too.
                CmbTopoMethod.Items.Add("相交");
                CmbTopoMethod.Items.Add("包含");
                CmbTopoMethod.Items.Add("被包含");
                CmbTopoMethod.Items.Add("交叠");
                CmbTopoMethod.Items.Add("切触");
                CmbTopoMethod.Items.Add("半径区域相交");

                // Defaults to the first method, intersects.
                CmbTopoMethod.SelectedIndex = 0;
                lvwSearchOut.View = View.Details;
                lvwSearchOut.MultiSelect = false;
                lvwSearchOut.FullRowSelect = true;


                CmbCoalseamsName.Items.Clear();
                // If this is null the foreach throws; the catch below reports it and returns -1.
                m_CoalSeamInfo = ZipClassName.CurMineCoalSeamInfo;
                foreach (CoalSeamInfo cs in m_CoalSeamInfo)
                {
                    CmbCoalseamsName.Items.Add(cs.CoalSeamName);//初始化煤层图层名称
                }
                // Always the last item; GetAllFeatureLayerNamesOfCurCoal treats the last index as
                // the public dataset code "00".
                CmbCoalseamsName.Items.Add("公共图层");
                // Raises CmbCoalseamsName_SelectedIndexChanged, which loads both layer lists.
                CmbCoalseamsName.SelectedIndex = 0;
                return 1;
               
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "查询任意图元时出错", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
        }
        /// <summary>
        /// 根据下拉菜单中所选的拓扑关系，返回相应的ESRI的空间关系
        /// </summary>
        private esriSpatialRelEnum GetSpatialRelFromCbo()
        {
            switch (CmbTopoMethod.Text)
            {
                case "包含": return esriSpatialRelEnum.esriSpatialRelContains;
                case "被包含": return esriSpatialRelEnum.esriSpatialRelWithin;
                case "相交": return esriSpatialRelEnum.esriSpatialRelIntersects;
                // The radius mode is also a plain intersects test; its buffer is built in
                // btnSearchOut_Click, not here.
                case "半径区域相交": return esriSpatialRelEnum.esriSpatialRelIntersects;
                case "交叠": return esriSpatialRelEnum.esriSpatialRelOverlaps;
                case "切触": return esriSpatialRelEnum.esriSpatialRelTouches;
                // Any text not listed above gives an undefined relation.
                default: return esriSpatialRelEnum.esriSpatialRelUndefined;
            }
        }
        /// <summary>
        /// 从数据将查询选项中的内容加载到结构中
        /// </summary>
        private void LoadInfoToStructFromDB()
        {
            // Fields whose columns are null in the database keep this new object's values.
            m_aSearchOption = new SearchOption();       //创建结构体
            string strConnectionString = TELVOZOBaseConfig.Instance.TELVOZOSdeDBConnString;
            string strSQL;
            // IsDBNull below uses column ordinals, so this column order must stay: 0 SelRadius, 1
            // BufferRadius, 2 MaxSelNums, 3 OnlyOneYear, 4 SelColor, 5 LayerVisibleRequest.
            strSQL = "Select SelRadius, BufferRadius,MaxSelNums ,OnlyOneYear,SelColor,LayerVisibleRequest from "
              + ZipClassName.GetLayerFullName(EnumLayerName.SearchOptions) + " WHERE LoginID=@LoginID";
            using (SqlConnection conn = new SqlConnection(strConnectionString))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(strSQL, conn);      //查询当前用户的查询选项
                cmd.Parameters.AddWithValue("@LoginID", m_strLoginID ?? string.Empty);
                SqlDataReader myreader = cmd.ExecuteReader();    //返回数据库表里的记录集合（表）
                // Only the first matching row is read; with no row at all the defaults below are
                // used instead.
                if (myreader.Read())
                {
                    if (!myreader.IsDBNull(1))
                    {
                        m_aSearchOption.BufferRadius = Convert.ToInt32(myreader["BufferRadius"]);
                    }
                    if (!myreader.IsDBNull(2))
                    {
                        m_aSearchOption.DefaultMaxSelectionNumbers = Convert.ToInt32(myreader["MaxSelNums"]);
                    }
                    if (!myreader.IsDBNull(0))
                    {
                        m_aSearchOption.SelectionRadius = Convert.ToInt32(myreader["SelRadius"]);
                    }
                    if (!myreader.IsDBNull(5))
                    {
                        m_aSearchOption.OnlyOnVisibleLayer = Convert.ToInt32(myreader["LayerVisibleRequest"]);
                        // A stored 0 means visible layers only. Changing Checked raises
                        // ChkVLayer_CheckedChanged and reloads the layer lists.
                        if (m_aSearchOption.OnlyOnVisibleLayer == 0)
                        {
                            ChkVLayer.Checked = true;       //仅针对可见图层查询
                        }
                        else
                        {
                            ChkVLayer.Checked = false;      //不限于可见图层查询
                        }
                    }
                    if (!myreader.IsDBNull(3))
                    {
                        m_aSearchOption.OnOneLayer = Convert.ToBoolean(myreader["OnlyOneYear"]);
                    }
                    if (!myreader.IsDBNull(4))
                    {
                        m_aSearchOption.SelectionColor = Convert.ToInt32(myreader["SelColor"]);
                    }
                }
                else
                {
                    m_aSearchOption = FrmSelectionOptions.BuildDefaultSearchOpiton();
                }
                conn.Close();
            }
        }
        /// <summary>
        /// 取出当前煤层的所有图层的中文名
        /// </summary>
        private string[] GetAllFeatureLayerNamesOfCurCoal(int index)
        {
            //取得当前煤层所有要素图层的中文名
            int i;
            string[] strAllLayerName;
            ESRI.ArcGIS.Geodatabase.IDataset pDataSet;
            IFeatureClassContainer pFDS;
            // Tests the combo's own index rather than the parameter, so callers pass
            // CmbCoalseamsName.SelectedIndex; the last item is the public layer and has no
            // m_CoalSeamInfo entry.
            if (CmbCoalseamsName.SelectedIndex != CmbCoalseamsName.Items.Count - 1)
            {
                pFDS = (IFeatureClassContainer)MapLayerAOUtil.FindeDataSetByNameFromSDE(ZipClassName.GetFullFeatDatasetName(m_CoalSeamInfo[index].CoalSeamCode));
            }
            else
            {
                //公共图层
                pFDS = (IFeatureClassContainer)MapLayerAOUtil.FindeDataSetByNameFromSDE(ZipClassName.GetFullFeatDatasetName("00"));
            }
            // Names come back in the dataset's class order; the caller matches each against layers
            // in the map.
            strAllLayerName = new string[pFDS.ClassCount];
            for (i = 0; i < pFDS.ClassCount; i++)
            {
                pDataSet = (IDataset)pFDS.get_Class(i);
                strAllLayerName[i] = pDataSet.BrowseName;
            }
            return strAllLayerName;
        }
        /// <summary>
        /// 根据所选的煤层，装载图层名到下拉菜单
        /// </summary>
        public void LoadLayersNameToCbo()
        {
            CmbLayersName.Items.Clear();
            this.cmbLayersNameSearch.Items.Clear();

            m_pArrayLayersOfCurCoal = new ArrayClass();     //与下拉菜单中图层名一一对应的当前煤层图层数组
            // Read anew on each reload, so the layer lists follow the stored selectable layer
            // setting.
            m_SelectableLayer = SelectCollection.SelectableLayer;
            // Three cases: a selectable layer list for this seam gives the names; a setting whose
            // entry for this seam is null, or no setting at all, gives every class in the seam's
            // dataset. Names with no layer in the map are skipped, and hidden layers are skipped
            // when the visible-only box is checked.
            if (m_SelectableLayer != null)
            {
                // The setting needs an entry for every seam combo item, the public layer included,
                // or this index is out of range.
                if (m_SelectableLayer[CmbCoalseamsName.SelectedIndex] != null)
                {
                    for (int i = 0; i < m_SelectableLayer[CmbCoalseamsName.SelectedIndex].Length; i++)
                    {
                        ESRI.ArcGIS.Carto.IFeatureLayer pFeatLayer = MapLayerAOUtil.FindFeatureLayerByNameFromMap(m_Map, m_SelectableLayer[CmbCoalseamsName.SelectedIndex][i]);
                        if (pFeatLayer != null)
                        {
                            if (ChkVLayer.Checked)
                            {
                                if (pFeatLayer.Visible)
                                {
                                    // Both combos and the layer array gain the same entry
                                    // together; this keeps the index match that the two combo
                                    // handlers depend on.
                                    CmbLayersName.Items.Add(pFeatLayer.FeatureClass.AliasName);
                                    cmbLayersNameSearch.Items.Add(pFeatLayer.FeatureClass.AliasName);
                                    m_pArrayLayersOfCurCoal.Add(pFeatLayer);
                                }
                            }
                            else
                            {
                                CmbLayersName.Items.Add(pFeatLayer.FeatureClass.AliasName);
                                cmbLayersNameSearch.Items.Add(pFeatLayer.FeatureClass.AliasName);
                                m_pArrayLayersOfCurCoal.Add(pFeatLayer);
                            }
                        }
                    }
                }
                else
                {
                    string[] strLayers = GetAllFeatureLayerNamesOfCurCoal(CmbCoalseamsName.SelectedIndex);
                    for (int i = 0; i < strLayers.Length; i++)
                    {
                        ESRI.ArcGIS.Carto.IFeatureLayer pFeatLayer = MapLayerAOUtil.FindFeatureLayerByNameFromMap(m_Map, strLayers[i]);
                        if (pFeatLayer != null)
                        {
                            if (ChkVLayer.Checked)
                            {
                                if (pFeatLayer.Visible)
                                {
                                    CmbLayersName.Items.Add(pFeatLayer.FeatureClass.AliasName);
                                    cmbLayersNameSearch.Items.Add(pFeatLayer.FeatureClass.AliasName);
                                    m_pArrayLayersOfCurCoal.Add(pFeatLayer);
                                }
                            }
                            else
                            {
                                CmbLayersName.Items.Add(pFeatLayer.FeatureClass.AliasName);
                                cmbLayersNameSearch.Items.Add(pFeatLayer.FeatureClass.AliasName);
                                m_pArrayLayersOfCurCoal.Add(pFeatLayer);
                            }
                        }
                    }
                }
            }
            else
            {
                string[] strLayers = GetAllFeatureLayerNamesOfCurCoal(CmbCoalseamsName.SelectedIndex);
                for (int i = 0; i < strLayers.Length; i++)
                {
                    ESRI.ArcGIS.Carto.IFeatureLayer pFeatLayer = MapLayerAOUtil.FindFeatureLayerByNameFromMap(m_Map, strLayers[i]);
                    if (pFeatLayer != null)
                    {
                        if (ChkVLayer.Checked)
                        {
                            if (pFeatLayer.Visible)
                            {
                                
                                CmbLayersName.Items.Add(pFeatLayer.FeatureClass.AliasName);
                                cmbLayersNameSearch.Items.Add(pFeatLayer.FeatureClass.AliasName);
                                m_pArrayLayersOfCurCoal.Add(pFeatLayer);
                            }
                        }
                        else
                        {
                            CmbLayersName.Items.Add(pFeatLayer.FeatureClass.AliasName);
                            cmbLayersNameSearch.Items.Add(pFeatLayer.FeatureClass.AliasName);
                            m_pArrayLayersOfCurCoal.Add(pFeatLayer);
                        }
                    }
                }
            }
            if (CmbLayersName.Items.Count > 0)
            {
                // The clear above left no item selected, so these set SelectedIndex from -1 to 0
                // and raise both handlers: the first resets the checklist and the source layer,
                // the second picks the target layer and its selection colour.
                CmbLayersName.SelectedIndex = 0;                //默认选择下拉菜单中第一个
                cmbLayersNameSearch.SelectedIndex = 0;
            }
            else
            {
                // No target layer is listed, so none stays chosen from an earlier list.
                m_FeatlayerSearched = null;
            }
        }
        /// <summary>
        /// 列表控件的初始化
        /// </summary>
        private void AddHeaderToLv()
        {
            lvwSearchOut.Columns.Clear();
            // Column i and m_FieldNameArr[i] both come from field i, the same order
            // btnSearchOut_Click writes values in.
            m_FieldNameArr = new string[m_FeatlayerSearched.FeatureClass.Fields.FieldCount];
            IField pFld;
            for (int i = 0; i < m_FeatlayerSearched.FeatureClass.Fields.FieldCount; i++)
            {
                pFld = m_FeatlayerSearched.FeatureClass.Fields.get_Field(i);
                m_FieldNameArr[i] = pFld.Name;
                lvwSearchOut.Columns.Add(pFld.AliasName, 80);
            }
        }

        //-----------响应各控件的相应事件----
        private void CmbCoalseamsName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Drops the source layer of the old seam; LoadLayersNameToCbo picks a new one if the
            // new seam lists any layer.
            m_Featlayer = null;
            LoadLayersNameToCbo();      //根据所选的煤层，装载图层名到下拉菜单
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Refreshing both before and after clearing the selection makes the map redraw without
            // the highlighted results.
            IActiveView pAV = (IActiveView)m_Map;
            pAV.PartialRefresh(esriViewDrawPhase.esriViewGeography, null, null);
            m_Map.ClearSelection();
            pAV.PartialRefresh(esriViewDrawPhase.esriViewGeography, null, null);
            this.Close();
        }

        private void btnSetSelectableLayer_Click(object sender, EventArgs e)
        {
            // Passes the current setting to the dialog, then rebuilds both layer lists.
            m_SelectableLayer = FrmSetSelectableLayers.SelectableLayersSetting(m_SelectableLayer);
            LoadLayersNameToCbo();
        }

        private void ChkVLayer_CheckedChanged(object sender, EventArgs e)
        {
            LoadLayersNameToCbo();      //根据所选的煤层，装载图层名到下拉菜单
        }

        private void btnSearchOptionSetting_Click(object sender, EventArgs e)
        {
            m_aSearchOption = FrmSelectionOptions.SelectionOptionsSeting(m_strLoginID);
            // With no target layer the cast gives null, so only the colour update is skipped.
            IFeatureSelection pFTSelect = (IFeatureSelection)m_FeatlayerSearched;
            if (pFTSelect != null)
            {
                pFTSelect.SelectionColor = MapLayerAOUtil.ConvertDotNetColorToEsriColor(Color.FromArgb(m_aSearchOption.SelectionColor));
            }
            // Setting the box reloads the layer lists only when its value changes.
            if (m_aSearchOption.OnlyOnVisibleLayer == 0)
            {
                ChkVLayer.Checked = true;   //仅针对可见图层查询
            }
            else
            {
                ChkVLayer.Checked = false;  //不限于可见图层查询
            }
        }

        private void CmbLayersName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The new empty array and the cleared checklist stop features of the old source layer
            // from being paired with items of the new one.
            m_Featlayer = (IFeatureLayer)m_pArrayLayersOfCurCoal.get_Element(CmbLayersName.SelectedIndex);
            m_pArrayForSearch = new ArrayClass();
            chklstFeature.Items.Clear();    //每次下拉菜单里的图层选项改变，都把该地方元素清空
        }

        private void cmbLayersNameSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_FeatlayerSearched = (IFeatureLayer)m_pArrayLayersOfCurCoal.get_Element(cmbLayersNameSearch.SelectedIndex);
            IFeatureSelection pFTSelect = (IFeatureSelection)m_FeatlayerSearched;
            // The colour is set on the layer itself, so results selected on the map later are
            // drawn in the options' colour.
            pFTSelect.SelectionColor = MapLayerAOUtil.ConvertDotNetColorToEsriColor(Color.FromArgb(m_aSearchOption.SelectionColor));
        }

        private void btnSearchOut_Click(object sender, EventArgs e)
        {
            // With no target layer listed there is nothing to search.
            if (m_FeatlayerSearched == null)
            {
                return;
            }
            // Disabled while the search runs so it cannot be started again.
            this.btnSearchOut.Enabled = false;
            m_pArrayFeatureSelected = new ArrayClass();     //存储选择的FeatureArray
            // The rows keep their layer, even if another target layer is chosen later.
            m_FeatlayerOfResult = m_FeatlayerSearched;
            lvwSearchOut.Items.Clear();
            AddHeaderToLv();       //创建列
            IFeature pFeatToSearch;
            ITopologicalOperator pTopOp;
            IGeometry pGeoRadius;
            IFeatureCursor pFCresult;
            ISpatialFilter pSpaFilter;
            ListViewItem item;
            // CheckedIndices[i] is the item's position in the whole checklist, not among checked
            // items only. With items 0 and 2 checked it holds {0, 2}, so features 0 and 2 of
            // m_pArrayForSearch become the filters.
            for (int i = 0; i < chklstFeature.CheckedItems.Count; i++)
            {
                pFeatToSearch = (IFeature)m_pArrayForSearch.get_Element(chklstFeature.CheckedIndices[i]);
                pSpaFilter = new SpatialFilterClass();
                if (CmbTopoMethod.Text == "半径区域相交")
                {
                    // Buffers a copy of the shape by BufferRadius, so the stored feature's
                    // geometry stays unchanged. The result is then tested with intersects.
                    pTopOp = (ITopologicalOperator)pFeatToSearch.ShapeCopy;
                    pGeoRadius = pTopOp.Buffer(m_aSearchOption.BufferRadius);
                    pSpaFilter.Geometry = pGeoRadius;       //创建过滤器
                }
                else
                {
                    pSpaFilter.Geometry = pFeatToSearch.ShapeCopy;   //创建过滤器
                }
                pSpaFilter.SpatialRel = GetSpatialRelFromCbo();
                // A non-recycling cursor returns a separate feature object each time; this is
                // needed because every feature is kept in m_pArrayFeatureSelected.
                pFCresult = m_FeatlayerSearched.Search(pSpaFilter, false);
                IFeature pFeatureout;
                pFeatureout = pFCresult.NextFeature();
                // A feature that matches several checked features is added once for each, so rows
                // can repeat.
                while (pFeatureout != null)
                {
                    if (pFeatureout.get_Value(0) != null)
                    {
                        // Field 0 fills the first column and the remaining fields become
                        // sub-items, following the header order from AddHeaderToLv.
                        item = lvwSearchOut.Items.Add(pFeatureout.get_Value(0).ToString());
                    }
                    else
                    {
                        item = lvwSearchOut.Items.Add("null");
                    }
                    for (int j = 1; j < pFeatureout.Fields.FieldCount; j++)
                    {
                        if (pFeatureout.get_Value(j) != null)
                        {
                            item.SubItems.Add(pFeatureout.get_Value(j).ToString());
                        }
                        else
                        {
                            item.SubItems.Add("null");
                        }
                    }
                    m_pArrayFeatureSelected.Add(pFeatureout);
                    pFeatureout = pFCresult.NextFeature();
                }
            }
            // Publishes the layer and the matched features so other parts of the program can use
            // the last result.
            SelectCollection.GetLayerBySelect = m_FeatlayerSearched;
            SelectCollection.GetSelectionFeatures = m_pArrayFeatureSelected;
            this.btnSearchOut.Enabled = true;
            // Output stays disabled until the first search completes.
            this.btnOutPut.Enabled = true;
        }

        private void btnOutPut_Click(object sender, EventArgs e)
        {
            if (m_pArrayFeatureSelected != null)
            {
                if (lvwSearchOut.SelectedIndices.Count > 0)
                {
                    // The selected row's index is the starting record; with no row selected it
                    // starts at the first record.
                    FrmSearchResult.ExecuteSearchResult(m_pArrayFeatureSelected,
                        lvwSearchOut.SelectedIndices[0],
                        m_FieldNameArr, m_FieldNameArr.Length,
                        m_FeatlayerOfResult, m_Map,
                        m_ParentForm);
                }
                else
                {
                    FrmSearchResult.ExecuteSearchResult(m_pArrayFeatureSelected,
                        0,
                        m_FieldNameArr, m_FieldNameArr.Length,
                        m_FeatlayerOfResult, m_Map,
                        m_ParentForm);
                }
            }
        }

        private void lvwSearchOut_MouseClick(object sender, MouseEventArgs e)
        {
            IFeature pFeatSelect;
            IActiveView pAV;
            ListViewHitTestInfo hitTestInfo = lvwSearchOut.HitTest(e.Location);
            if (hitTestInfo.Item != null)
            {
                // The row index is also the feature's index, because rows and
                // m_pArrayFeatureSelected were filled together.
                pFeatSelect = (IFeature)m_pArrayFeatureSelected.get_Element(hitTestInfo.Item.Index);
                pAV = (IActiveView)m_Map;
                pAV.PartialRefresh(esriViewDrawPhase.esriViewGeography, null, null);
                m_Map.ClearSelection();
                pAV.PartialRefresh(esriViewDrawPhase.esriViewGeography, null, null);
                pAV.PartialRefresh(esriViewDrawPhase.esriViewGeography, null, null);
                // Selects on the result layer rather than the current target, since the target
                // combo may have changed after the search.
                m_Map.SelectFeature(m_FeatlayerOfResult, pFeatSelect);
                pAV.PartialRefresh(esriViewDrawPhase.esriViewGeography, null, null);
            }

        }
    }
}
