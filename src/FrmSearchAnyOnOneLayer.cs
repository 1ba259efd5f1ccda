/*
 * Builds an attribute query against one feature layer of the map, chosen by coal seam and layer,
 * lists the matching features, and lets the user highlight or zoom to one of them. Control runs as
 * a cascade of selection events: InitControl fills the seam list, and each selection then fills
 * the next list, from layers to fields to distinct values. Conditions are appended to
 * m_strSqlQuery, which is kept in step with RTxtSql, and BtnSearch_Click runs the query, storing
 * each feature in m_pArrayFeatureSelected at the same index as its list row. The visible-layer and
 * custom-field check boxes are wired to the seam and layer handlers, so toggling them rebuilds the
 * lists. Results and the layer are also passed on through SelectCollection.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.esriSystem;
using IXVOTEC.TELVOZO.ZipName;
using IXVOTEC.TELVOZO.MapLayerManagerLib;
namespace IXVOTEC.TELVOZO.SearchObject
{
    public partial class FrmSearchAnyOnOneLayer : Form
    {
        /// <summary>
        /// Searched for layers, and cast to IActiveView for refreshing and zooming; set by
        /// ExcuteAnyOneLayerSearch before InitControl runs.
        /// </summary>
        private IMap m_Map;//当前地图文档中的Map
        /// <summary>
        /// Cast to IWin32Window as the owner in Show, and forwarded unchanged to the result window.
        /// </summary>
        private object m_ParentForm;//模态窗体
        /// <summary>
        /// An empty string means no filter, so every feature of the layer matches; both added
        /// conditions and typed text (through RTxtSql_TextChanged) write it.
        /// </summary>
        private string m_strSqlQuery = "";//SQL查询语句
        /// <summary>
        /// Jagged array indexed by the seam combo index, each row holding layer names; a null row
        /// falls back to every class in that seam's dataset.
        /// </summary>
        private string[][] m_SelectableLayer;//最近一次设置的可选图层
        /// <summary>
        /// Entry i holds the real field name of CmbFieldsName item i. It is sized to the full field
        /// count, so in custom-field mode the entries past the item count stay null.
        /// </summary>
        private String[] m_FieldNameArr;//查询时用到的内部字段名（LastTime=Query）
        /// <summary>
        /// Snapshot taken at search time, so row clicks and the result window keep using the fields
        /// the rows were built from.
        /// </summary>
        private String[] m_FieldNameArrLastTime;//查询时用到的内部字段名（LastTime=Last）
        /// <summary>
        /// Item count of the field combo at search time, which equals the column count of every
        /// result row.
        /// </summary>
        private int m_FieldCount;//最近一次查询结果集的字段数
        /// <summary>
        /// Element i matches item i of CmbCoalseamsName; the extra last item has no element here.
        /// </summary>
        private CoalSeamInfo[] m_CoalSeamInfo;//采场信息映射数组
        /// <summary>
        /// Holds layers in the same order as CmbLayersName items, so the combo's SelectedIndex
        /// picks the layer.
        /// </summary>
        private IArray m_pArrayLayersOfCurCoal;//当前采场的图层数组
        private IFeatureLayer m_Featlayer;//当前选择的图层
        private IFeatureLayer m_FeatlayerLastTime;//最近一次查询结果集的图层
        private IArray m_pArrayFeatureSelected;//查询结果集
#region 初始化
        /// <summary>
        /// The zoom menu item starts disabled and is enabled only when a result row is clicked.
        /// </summary>
        public FrmSearchAnyOnOneLayer()
        {
            InitializeComponent();
            tlmZoomToFeature.Enabled = false;
        }
        /// <summary>
        /// 外部接口-执行在图层上查询任意图元窗体
        /// </summary>
        /// <param name="pMap">传入地图文档中的Map</param>
        /// <param name="ParentForm">用于模态弹出的父窗体</param>
        /// <remarks></remarks>
        public static void ExcuteAnyOneLayerSearch(IMap pMap, Object ParentForm)
        {
            // The map and owner must be set before InitControl, because its seam selection starts
            // the layer loading, which reads m_Map. Show with an owner keeps the form modeless but
            // above its owner.
            FrmSearchAnyOnOneLayer frmTmp = new FrmSearchAnyOnOneLayer();
            frmTmp.m_Map = pMap;
            frmTmp.m_ParentForm = ParentForm;
            frmTmp.InitControl();
            frmTmp.Show((IWin32Window)ParentForm);
        }
        //初始化比较操作符、字段连接符、结果列表和煤层下拉框
        private int InitControl()
        {
            // Ends as 1 on success or -1 after the error is shown.
            int result = 0;
            try
            {
                //初始化比较操作符下拉列表框
                CmbCompare.Items.Clear();
                CmbCompare.Items.Add("=");
                CmbCompare.Items.Add(">");
                CmbCompare.Items.Add("<");
                CmbCompare.Items.Add(">=");
                CmbCompare.Items.Add("<=");
                CmbCompare.Items.Add("<>");
                CmbCompare.Items.Add("IS");
                CmbCompare.Items.Add("LIKE");
                // Fires CmbCompare_SelectedIndexChanged; no layer is chosen yet, so that handler
                // does nothing here.
                CmbCompare.SelectedIndex = 0;
                //初始化字段比较操作符下拉列表框
                CmbFieldCompare.Items.Clear();
                CmbFieldCompare.Items.Add("AND");
                CmbFieldCompare.Items.Add("OR");
                CmbFieldCompare.SelectedIndex = 0;
                //初始化ListView控件
                lvwSearchOut.View = View.Details;
                lvwSearchOut.MultiSelect = false;
                lvwSearchOut.FullRowSelect = true;
                //加载采场名称
                CmbCoalseamsName.Items.Clear();
                // The order of this array fixes which combo index maps to which seam code.
                m_CoalSeamInfo = ZipClassName.CurMineCoalSeamInfo;
                //添加所有煤层
                foreach (CoalSeamInfo temp in m_CoalSeamInfo)
                {
                    CmbCoalseamsName.Items.Add(temp.CoalSeamName);
                }
                //添加公共图层
                CmbCoalseamsName.Items.Add("公共图层");
                // Fires CmbCoalseamsName_SelectedIndexChanged, which loads layers, then fields,
                // then values. With no seams, index 0 is the common item.
                CmbCoalseamsName.SelectedIndex = 0;
                result = 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "查询任意图元时出错", MessageBoxButtons.OK, MessageBoxIcon.Error);
                result = -1;
            }
            return result;
        }
        //当图层发生改变时，加载相应的属性字段名称
        private void LoadFieldsNameToCbo()
        {
            /*1、进行查询时显示属性字段的别名，呈现给用户
            2、返回属性查询结果是以字段名称实现查询，生成查询语法
            3、通过内部字段名称被添加进m_FieldNameArr，以此在查询是建立和属性结果的联系*/
            CmbFieldsName.Items.Clear();
            // Example: fields OBJECTID, SHAPE, NAME, SHAPE_Length, CODE give items NAME and CODE
            // in custom mode and an array [NAME, CODE, null, null, null].
            m_FieldNameArr = new String[m_Featlayer.FeatureClass.Fields.FieldCount];
            IField pField;
            if (ChkCField.Checked == true)//只查询自定义属性字段
            {
                for (int k = 0; k < m_Featlayer.FeatureClass.Fields.FieldCount; k++)
                {
                    pField = m_Featlayer.FeatureClass.Fields.get_Field(k);
                    // Matching on a substring also drops derived fields such as SHAPE_Length and
                    // SHAPE_Area.
                    if (!pField.Name.ToUpper().Contains("SHAPE"))
                    {
                        if (pField.Name.ToUpper() == "OBJECTID") { continue; }
                        CmbFieldsName.Items.Add(pField.AliasName);
                        // Storing at the item count minus one keeps the array aligned with the
                        // combo even though fields are skipped.
                        m_FieldNameArr[CmbFieldsName.Items.Count - 1] = pField.Name;
                    }
                }
            }
            else//查询所有属性字段
            {
                for (int k = 0; k < m_Featlayer.FeatureClass.Fields.FieldCount; k++)
                {
                    pField = m_Featlayer.FeatureClass.Fields.get_Field(k);
                    // Every field is added here, so index k lines up with the combo item directly.
                    CmbFieldsName.Items.Add(pField.AliasName);
                    m_FieldNameArr[k] = pField.Name;
                }
            }
            if (CmbFieldsName.Items.Count > 0)
            {
                // Fires CmbFieldsName_SelectedIndexChanged, which fills the value list for the
                // first field; if every field was skipped, no value list is built.
                CmbFieldsName.SelectedIndex = 0;
            }
        }                                     
        //加载地图文档中所有的图层名称等
        public void LoadLayersNameToCbo()
        {
            // Names come from the saved selectable-layer setting for the seam when it exists,
            // otherwise from the seam's dataset. They are matched to map layers and filtered by
            // visibility.
            IFeatureLayer pFeatLayer;
            string[] strLayerName;
            CmbLayersName.Items.Clear();
            m_pArrayLayersOfCurCoal = new ArrayClass();
            // Re-read from SelectCollection on every call.
            m_SelectableLayer = SelectCollection.SelectableLayer;
            if (m_SelectableLayer != null)
            {
                // A null row means no layers were chosen for this seam, so the else branch reads
                // the dataset instead.
                if (m_SelectableLayer[CmbCoalseamsName.SelectedIndex] != null)
                {
                    for (int k = 0; k < m_SelectableLayer[CmbCoalseamsName.SelectedIndex].Length; k++)
                    {
                        // Names with no matching feature layer in the map are skipped silently.
                        pFeatLayer = MapLayerAOUtil.FindFeatureLayerByNameFromMap(m_Map, m_SelectableLayer[CmbCoalseamsName.SelectedIndex][k]);
                        if (pFeatLayer != null)
                        {
                            // Each accepted layer goes into the combo and the array together,
                            // keeping their indexes equal.
                            if (ChkVLayer.Checked == true)//只显示可见图层
                            {
                                if (pFeatLayer.Visible == true)
                                {
                                    CmbLayersName.Items.Add(pFeatLayer.FeatureClass.AliasName);
                                    m_pArrayLayersOfCurCoal.Add(pFeatLayer);
                                }
                            }
                            else
                            {
                                CmbLayersName.Items.Add(pFeatLayer.FeatureClass.AliasName);
                                m_pArrayLayersOfCurCoal.Add(pFeatLayer);
                            }
                        }
                    }
                }
                else
                {
                    //2、当前煤层，normal情况下，新增煤层，则此煤层下可能无要素类(确切的说是在sde中没有)，若执行到此，则要从SDE中读取该煤层的矿体
                    strLayerName = GetAllFeatureLayerNamesOfCurCoal(CmbCoalseamsName.SelectedIndex);
                    for (int k = 0; k < strLayerName.Length; k++)
                    {
                        pFeatLayer = MapLayerAOUtil.FindFeatureLayerByNameFromMap(m_Map, strLayerName[k]);
                        if (pFeatLayer != null)
                        {
                            if (ChkVLayer.Checked == true)//只显示可见图层
                            {
                                if (pFeatLayer.Visible == true)
                                {
                                    CmbLayersName.Items.Add(pFeatLayer.FeatureClass.AliasName);
                                    m_pArrayLayersOfCurCoal.Add(pFeatLayer);
                                }
                            }
                            else
                            {
                                CmbLayersName.Items.Add(pFeatLayer.FeatureClass.AliasName);
                                m_pArrayLayersOfCurCoal.Add(pFeatLayer);
                            }
                        }
                    }

                }
            }
            else
            {
                //3、若没有经过可选图层设置，则添加当前煤层的图层,normal情况下，新增煤层，则此煤层下可能无要素类(确切的说是在sde中没有)，若执行到此，则要从SDE中读取该煤层的矿体
                strLayerName = GetAllFeatureLayerNamesOfCurCoal(CmbCoalseamsName.SelectedIndex);
                for (int k = 0; k < strLayerName.Length; k++)
                {
                    pFeatLayer = MapLayerAOUtil.FindFeatureLayerByNameFromMap(m_Map, strLayerName[k]);
                    if (pFeatLayer != null)
                    {
                        if (ChkVLayer.Checked == true)//只显示可见图层
                        {
                            if (pFeatLayer.Visible == true)
                            {
                                CmbLayersName.Items.Add(pFeatLayer.FeatureClass.AliasName);
                                m_pArrayLayersOfCurCoal.Add(pFeatLayer);
                            }
                        }
                        else
                        {
                            CmbLayersName.Items.Add(pFeatLayer.FeatureClass.AliasName);
                            m_pArrayLayersOfCurCoal.Add(pFeatLayer);
                        }
                    }
                }
            }
            if (CmbLayersName.Items.Count > 0)
            {
                // Selecting the first layer fires CmbLayersName_SelectedIndexChanged, which loads
                // its fields.
                CmbLayersName.SelectedIndex = 0;
            }
            else
            {
                // An empty list leaves no layer chosen, so no fields or values are offered.
                m_Featlayer = null;
                CmbFieldsName.Items.Clear();
                CmbValue.Items.Clear();
                CmbValue.Text = "";
            }
        }
        //从SDE中获取当前选择煤层的所有矿体的名称
        private string[] GetAllFeatureLayerNamesOfCurCoal(int index)
        {
            IFeatureClassContainer pFeatContainer;
            string[] strLayerName;
            // The last combo item is the common-layer entry added in InitControl; any other index
            // maps to m_CoalSeamInfo by position.
            if (CmbCoalseamsName.SelectedIndex != (CmbCoalseamsName.Items.Count - 1))//采场查询
            {
                // The seam code is turned into a full dataset name and looked up in the
                // geodatabase.
                pFeatContainer = (IFeatureClassContainer)MapLayerAOUtil.FindeDataSetByNameFromSDE(ZipClassName.GetFullFeatDatasetName(m_CoalSeamInfo[index].CoalSeamCode));
            }
            else//公共层查询
            {
                pFeatContainer = (IFeatureClassContainer)MapLayerAOUtil.FindeDataSetByNameFromSDE(ZipClassName.GetFullFeatDatasetName("00"));
            }
            // Returns the BrowseName of each class; the caller then matches these names to layers
            // in the map.
            strLayerName = new string[pFeatContainer.ClassCount];
            for (int k = 0; k < pFeatContainer.ClassCount; k++)
            {
                IDataset pData = (IDataset)pFeatContainer.get_Class(k);
                strLayerName[k] = pData.BrowseName;
            }
            return strLayerName;
        }
#endregion

#region 控件动作
        //文本框KeyPress事件
        private void RTxtSql_KeyPress(object sender, KeyPressEventArgs e)
        {
            //设置是够可以键盘输入查询语句
            try
            {
                // Replacing the key with '\0' drops typed characters while locked, in addition to
                // the ReadOnly setting.
                if (ChkLockSqltext.Checked == true)
                {
                    e.KeyChar = '\0';
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); 
            }
        }
        //查询结果的treeview控件的鼠标双击时间
        private void TViewSearchOut_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            //弹出属性查询结果窗体
            FrmSearchResult frmResult = new FrmSearchResult();
            // Opens a result window owned by this form without passing it any features.
            frmResult.Show(this);

        }
        //设置可选图层
        private void BtnSetSearchOptions_Click(object sender, EventArgs e)
        {
            // The dialog receives the current setting and returns the new one before the layer
            // list is rebuilt.
            m_SelectableLayer = FrmSetSelectableLayers.SelectableLayersSetting(m_SelectableLayer);
            LoadLayersNameToCbo();
        }
        //当煤层名称最改变触发重新加载图层事件
        private void CmbCoalseamsName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also the CheckedChanged target of ChkVLayer and ChkQuickSet, so toggling them
            // rebuilds the layer list.
            LoadLayersNameToCbo();
        }
        //有自定义字段名称得到实际字段名称
        private string GetFLayerChName(IFeatureLayer pFLayer, int FieldID)
        {
            // Returns the alias, falling back to the real field name when the alias is blank.
            string strFName = pFLayer.FeatureClass.Fields.get_Field(FieldID).AliasName;
            if (strFName.Trim() == "")
            {
                strFName = pFLayer.FeatureClass.Fields.get_Field(FieldID).Name;
            }
            return strFName;
        }
        //Cmb发生改变事件，触发事件加载图层不同的一些显示参数：如字段名称
        private void CmbLayersName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Also runs when ChkCField toggles, reloading fields for the same layer; an index
                // with no layer throws and is reported by the catch.
                m_Featlayer = (IFeatureLayer)m_pArrayLayersOfCurCoal.get_Element(CmbLayersName.SelectedIndex);
                FeatureLayerFieldInfoManager.ZipFieldName.FeatureLayer = m_Featlayer;//存储当前layer到FieldInfoManager
                // Tells the field manager the new layer before any of its value lookups run.
                LoadFieldsNameToCbo();
                // Conditions built on the old layer's fields are discarded.
                RTxtSql.Text = "";
                m_strSqlQuery = "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "返回图层字段结构错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //控制属性结果集字段名称下拉选框
        private void CmbFieldsName_SelectedIndexChanged(object sender, EventArgs e)
        {            
            // The old values are cleared first, so any failure below leaves an empty value list.
            CmbValue.Items.Clear();
            CmbValue.Text = "";
            // With no layer, the shared layer is also cleared.
            if (m_Featlayer == null)
            {
                SelectCollection.GetLayerBySelect = null;
                return;
            }
            IFeatureClass pFClass = m_Featlayer.FeatureClass;
            IQueryFilter pQFilter = new QueryFilterClass();
            String strFName = m_FieldNameArr[CmbFieldsName.SelectedIndex];
            IFeatureCursor pFCursor;
            try
            {
                // Asks the data source for distinct values only; if it rejects this, the catch
                // returns with the list still empty.
                pQFilter.SubFields = "DISTINCT(" + strFName + ")";
                pQFilter.WhereClause = "";
                pFCursor = pFClass.Search(pQFilter, false);
            }
            catch (Exception)
            {
                return;
            }
            if (pFCursor == null) { return; }
            IFeature pFeature;
            //21.查询返属性相应的结果
            IArray pUniqueArray = new ArrayClass();
            string strFValue = "";
            try
            {
                pFeature = pFCursor.NextFeature();
                while (pFeature != null)
                {
                    try
                    {
                        // Values shown come from GetFeatureFieldValue; BtnAddSql_Click passes the
                        // chosen text through GetFeatureFieldCodeValue before putting it in the
                        // clause.
                        strFValue = FeatureLayerFieldInfoManager.ZipFieldName.GetFeatureFieldValue(pFeature,strFName);
                    }
                    catch
                    {
                        strFValue = "";
                    }
                    // Blank values are skipped, and duplicates are judged after trimming, so "A "
                    // and "A" give one item "A".
                    if (strFValue.Trim() != "")
                    {
                        if (!this.CmbValue.Items.Contains(strFValue.Trim()))
                        {
                            this.CmbValue.Items.Add(strFValue.Trim());
                        }
                    }
                    pFeature = pFCursor.NextFeature();
                }
            }
            catch (Exception)
            {
                return;
            }
            if (CmbValue.Items.Count > 0)
            {
                CmbValue.SelectedIndex = 0;
            }
        }
        //语法检查按钮事件
        private void BtnQuerryInfo_Click(object sender, EventArgs e)
        {
            try
            {
                //以当前条件查询图层，能执行说明语法通过，反之不通过
                IQueryFilter pQFilter = new QueryFilterClass();
                // Runs the clause for real: an exception counts as failed syntax, and otherwise
                // the result reports whether at least one feature matched. An empty clause matches
                // every feature.
                pQFilter.WhereClause = m_strSqlQuery;
                IFeatureCursor pQFeatCur = m_Featlayer.Search(pQFilter, false);
                IFeature pQFeat = pQFeatCur.NextFeature();
                if (pQFeat != null)
                {
                    MessageBox.Show("语法检查成功");
                }
                else
                {
                    MessageBox.Show("语法检查成功,但查询到0个图元");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("语法检查失败" + ex.Message);
            }
        }
        //将条件值中的单引号转义，避免破坏查询语句
        private static string EscapeSqlText(string value)
        {
            if (value == null)
            {
                return value;
            }
            // Doubling quotes keeps a value inside its literal, e.g. a'b becomes a''b; null is
            // returned unchanged.
            return value.Replace("'", "''");
        }
        //添加条件按钮事件
        private void BtnAddSql_Click(object sender, EventArgs e)
        {
            // Without a layer there is no field to build a condition on.
            if (m_Featlayer == null)
            {
                return;
            }
            //如果在初始化查询语句添加运算符AND/OR操作
            //其中如果=的左边不为String类型的需要转化为String类型
            if (m_strSqlQuery == "")
            {
                switch (CmbCompare.Text.Trim())
                {
                    case ">":
                    case "<":
                    case "=":
                    case ">=":
                    case "<=":
                    case "<>":
                        {
                            // Comparison values are always quoted, whatever the field type.
                            // Example: field NAME, "=", value X gives NAME='X'.
                            m_strSqlQuery = m_FieldNameArr[CmbFieldsName.SelectedIndex] +
                                    CmbCompare.Text.Trim() +
                                    "'" +
                                    EscapeSqlText(FeatureLayerFieldInfoManager.ZipFieldName.GetFeatureFieldCodeValue(m_FieldNameArr[CmbFieldsName.SelectedIndex],CmbValue.Text.Trim())) +
                                    "'";
                            break;
                        }
                    case "LIKE":
                        {
                            // LIKE wraps the value in % on both sides, e.g. CODE LIKE '%1%'
                            // matches any value containing 1.
                            m_strSqlQuery = m_FieldNameArr[CmbFieldsName.SelectedIndex] +
                                    " " + CmbCompare.Text.Trim() + " '%" +
                                    EscapeSqlText(FeatureLayerFieldInfoManager.ZipFieldName.GetFeatureFieldCodeValue(m_FieldNameArr[CmbFieldsName.SelectedIndex], CmbValue.Text.Trim())) +
                                    "%'";
                            break;
                        }
                    case "IS":
                        {
                            // IS appends the value as is and unquoted, e.g. F IS NOT NULL, using
                            // the two values offered by CmbCompare_SelectedIndexChanged.
                            m_strSqlQuery = m_FieldNameArr[CmbFieldsName.SelectedIndex] +
                                " " + CmbCompare.Text.Trim() +
                                " " + CmbValue.Text.Trim();
                            break;
                        }
                }//end switch

            }
            else
            {
                switch (CmbCompare.Text.Trim())
                {
                    case ">":
                    case "<":
                    case "=":
                    case ">=":
                    case "<=":
                    case "<>":
                        {
                            // Example: after NAME='X', choosing OR with CODE > 5 gives NAME='X' OR
                            // CODE>'5'.
                            m_strSqlQuery = m_strSqlQuery + " " + CmbFieldCompare.Text.Trim() + " " +
                                    m_FieldNameArr[CmbFieldsName.SelectedIndex] +
                                    CmbCompare.Text.Trim() +
                                    "'" +
                                    EscapeSqlText(FeatureLayerFieldInfoManager.ZipFieldName.GetFeatureFieldCodeValue(m_FieldNameArr[CmbFieldsName.SelectedIndex], CmbValue.Text.Trim())) +
                                    "'";
                            break;
                        }
                    case "LIKE":
                        {
                            m_strSqlQuery = m_strSqlQuery + " " + CmbFieldCompare.Text.Trim() + " " +
                                    m_FieldNameArr[CmbFieldsName.SelectedIndex] +
                                    " " + CmbCompare.Text.Trim() + " '%" +
                                    EscapeSqlText(FeatureLayerFieldInfoManager.ZipFieldName.GetFeatureFieldCodeValue(m_FieldNameArr[CmbFieldsName.SelectedIndex], CmbValue.Text.Trim())) +
                                    "%'";
                            break;
                        }
                    case "IS":
                        {
                            m_strSqlQuery = m_strSqlQuery + " " + CmbFieldCompare.Text.Trim() + " " +
                                m_FieldNameArr[CmbFieldsName.SelectedIndex] +
                                " " + CmbCompare.Text.Trim() +
                                " " + CmbValue.Text.Trim();
                            break;
                        }
                }//end switch
            }
            // Setting the text fires RTxtSql_TextChanged, which stores the trimmed text back into
            // m_strSqlQuery.
            RTxtSql.Text = m_strSqlQuery;
        }
        //清空查询语句
        private void BtnClear_Click(object sender, EventArgs e)
        {
            // Both are cleared so the text box and the stored clause stay equal.
            m_strSqlQuery = "";
            RTxtSql.Text = "";
        }
        //属性语句默认情况下是锁定的不允许键盘输入
        private void ChkLockSqltext_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking lets the user edit the clause directly; the edits reach m_strSqlQuery
            // through TextChanged.
            RTxtSql.ReadOnly = ChkLockSqltext.Checked;
        }
        //查询按钮事件//应该是主要调用函数
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            // m_FieldNameArr gets a new array whenever the layer's fields reload. Keeping this
            // reference, the count and the layer preserves this result for the row clicks and the
            // detail window, even if the layer or field mode changes later.
            m_FieldNameArrLastTime = m_FieldNameArr;
            // Used as the column count of every row below and passed on to the result window.
            m_FieldCount = CmbFieldsName.Items.Count;
            m_FeatlayerLastTime = m_Featlayer;
            BtnOutResult.Enabled = true;
            // Disabled until a row is clicked, since no row is selected after a new search.
            tlmZoomToFeature.Enabled = false;
            // A fresh array, so element n is always the feature shown in list row n.
            m_pArrayFeatureSelected = new ArrayClass();
            try
            {
                lvwSearchOut.Items.Clear();
                // Headers are built from the current field array, one column per field item.
                AddHeaderToLv();
                ListViewItem pItem;
                IQueryFilter pQFilter = new QueryFilterClass();
                pQFilter.WhereClause = m_strSqlQuery;
                IFeatureCursor pQFeatCur = m_Featlayer.Search(pQFilter, false);
                IFeature pQFeat = pQFeatCur.NextFeature();
                while (pQFeat != null)
                {
                    // The first field fills the item text and later fields fill subitems, so
                    // column k shows m_FieldNameArr[k].
                    if (pQFeat.get_Value(pQFeat.Fields.FindField(m_FieldNameArr[0])) != null)
                    {
                        pItem = lvwSearchOut.Items.Add(FeatureLayerFieldInfoManager.ZipFieldName.GetFeatureFieldValue(pQFeat, m_FieldNameArr[0]));
                    }
                    else
                    {
                        pItem = lvwSearchOut.Items.Add("null");
                    }
                    // Loops only up to the item count, so the null entries past it in custom-field
                    // mode are never read.
                    for (int k = 1; k < CmbFieldsName.Items.Count; k++)
                    {
                        if (pQFeat.get_Value(pQFeat.Fields.FindField(m_FieldNameArr[k])) != null)
                        {
                            pItem.SubItems.Add(FeatureLayerFieldInfoManager.ZipFieldName.GetFeatureFieldValue(pQFeat, m_FieldNameArr[k]));
                        }
                        else
                        {
                            pItem.SubItems.Add("null");
                        }
                    }
                    // Added in row order to keep the row-to-feature mapping used by clicks, zoom
                    // and output.
                    m_pArrayFeatureSelected.Add(pQFeat);
                    pQFeat = pQFeatCur.NextFeature();
                }
                // Published for other parts of the program only when the whole cursor was read; an
                // exception leaves a partial list and skips this.
                SelectCollection.GetSelectionFeatures = m_pArrayFeatureSelected;
                SelectCollection.GetLayerBySelect = m_Featlayer;
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询失败" + ex.Message);
            }
        }
        //查询面板生成ListView的表头信息
        private void AddHeaderToLv()
        {
            lvwSearchOut.Columns.Clear();
            IField pField;
            for (int k = 0; k < CmbFieldsName.Items.Count; k++)
            {
                // The real name is looked up by index to show its alias as the header, 120 pixels
                // wide.
                pField = m_Featlayer.FeatureClass.Fields.get_Field(m_Featlayer.FeatureClass.Fields.FindField(m_FieldNameArr[k]));
                lvwSearchOut.Columns.Add(pField.AliasName, 120);
            }
        }
        //关闭按钮事件
        private void BtnExit_Click(object sender, EventArgs e)
        {
            // Clears the map selection and refreshes the selection phase before and after, so no
            // highlight is left once the form closes.
            IActiveView pAV = (IActiveView)m_Map;
            pAV.PartialRefresh(esriViewDrawPhase.esriViewGeoSelection, null, null);
            m_Map.ClearSelection();
            pAV.PartialRefresh(esriViewDrawPhase.esriViewGeoSelection, null, null);
            this.Close();
        }
        //返回属性查询结果
        private void BtnOutResult_Click(object sender, EventArgs e)
        {
            // Null before the first search; the button also stays disabled until then.
            if (m_pArrayFeatureSelected != null)
            {
                if (lvwSearchOut.SelectedIndices.Count > 0)
                {
                    // Opens the result window at the selected row, or at row 0 when nothing is
                    // selected, using the fields and layer saved at search time.
                    FrmSearchResult.ExecuteSearchResult(m_pArrayFeatureSelected, lvwSearchOut.SelectedIndices[0], m_FieldNameArrLastTime, m_FieldCount, m_FeatlayerLastTime, m_Map, m_ParentForm);
                }
                else
                {
                    FrmSearchResult.ExecuteSearchResult(m_pArrayFeatureSelected, 0, m_FieldNameArrLastTime, m_FieldCount, m_FeatlayerLastTime, m_Map, m_ParentForm);
                }
            }
        }
        //属性结构字符串改变
        private void RTxtSql_TextChanged(object sender, EventArgs e)
        {
            // Catches every change, typed or set in code, and stores it trimmed.
            m_strSqlQuery = RTxtSql.Text.Trim();
        }
        //listView MouseClick
        private void lvwSearchOut_MouseClick(object sender, MouseEventArgs e)
        {
            // The hit test tells whether the click landed on a row rather than on empty space in
            // the list.
            ListViewHitTestInfo listHitInfo =lvwSearchOut.HitTest(e.Location);
            if (listHitInfo.Item != null)
            {
                tlmZoomToFeature.Enabled = true;
                // The row index maps straight to the feature array built by BtnSearch_Click.
                IFeature pActiveFeature = (IFeature)m_pArrayFeatureSelected.get_Element(listHitInfo.Item.Index);
                IActiveView pAV = (IActiveView)m_Map;
                // Refreshing before and after clearing redraws the area of the old highlight and
                // then the new one.
                pAV.PartialRefresh(esriViewDrawPhase.esriViewGeoSelection, null, null);
                m_Map.ClearSelection();
                pAV.PartialRefresh(esriViewDrawPhase.esriViewGeoSelection, null, null);
                pAV.PartialRefresh(esriViewDrawPhase.esriViewGeoSelection, null, null);
                // Only the clicked feature stays selected on the map, in the layer it was found in.
                m_Map.SelectFeature(m_FeatlayerLastTime, pActiveFeature);
                pAV.PartialRefresh(esriViewDrawPhase.esriViewGeoSelection, null, null);
            }
        }
        //比较操作符,动态获取图层属性值给选择框
        private void CmbCompare_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching back from IS to another operator reloads the fields, which also resets the
            // field choice to the first item and replaces NULL/NOT NULL with real values.
            switch (CmbCompare.Text.Trim())
            {
                case ">":
                case "<":
                case "=":
                case ">=":
                case "<=":
                case "<>":
                case "LIKE":
                    {
                        if (m_Featlayer != null)
                        {
                            LoadFieldsNameToCbo();
                        }
                        ;break;
                    }
                case "IS":
                    {
                        // IS offers only NULL and NOT NULL, which BtnAddSql_Click appends
                        // unquoted.
                        CmbValue.Items.Clear();
                        CmbValue.Items.Add("NULL");
                        CmbValue.Items.Add("NOT NULL");
    
                        if (CmbValue.Items.Count > 0)
                        {
                            CmbValue.SelectedIndex = 0;
                        }
                        ;break;
                    }
            }
           
        }
        //ListView右键菜单Item
        private void tlmZoomToFeature_Click(object sender, EventArgs e)
        {
            // Acts on the first selected row, whose index maps to the feature array.
            if (lvwSearchOut.SelectedItems.Count>0)
            {
                IFeature pActiveFeature = (IFeature)m_pArrayFeatureSelected.get_Element(lvwSearchOut.SelectedIndices[0]);
                IGeometry pShape = pActiveFeature.Shape;
                IEnvelope pEnv = pShape.Envelope;
                IActiveView pAV = (IActiveView)m_Map;
                // Expand with false adds absolute map units rather than a ratio: one twentieth of
                // the full extent in each direction, e.g. 500 units for a map 10000 units wide.
                // This also gives a point's empty envelope a visible area.
                pEnv.Expand(pAV.FullExtent.Width / 20, pAV.FullExtent.Height/20, false); 
                pAV.Extent = pEnv;
                pAV.Refresh();
            }
        }
#endregion

    }
}
