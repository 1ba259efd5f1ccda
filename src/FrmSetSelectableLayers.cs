/*
 * Lets the user choose which feature classes can be queried, for each coal seam and for the
 * basic-layer dataset, and returns the choices as a jagged array of layer browse names. The array
 * has one slot per combo-box seam index, plus a last slot at index Items.Count for the basic
 * layers. The list on screen is written into its slot by SaveSelectableLayerToArray before another
 * list replaces it. m_CboSelectedIndex remembers which seam slot the shown list belongs to, and
 * m_IsSaveSelectableLayerToArray turns that write off while lists are first loaded or swapped
 * back. Each save also publishes the array to SelectCollection.SelectableLayer.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ESRI.ArcGIS.Geodatabase;

using IXVOTEC.TELVOZO.MapLayerManagerLib;
using IXVOTEC.TELVOZO.ZipName;

using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Carto;

namespace IXVOTEC.TELVOZO.SearchObject
{
    public partial class FrmSetSelectableLayers : Form
    {
        public FrmSetSelectableLayers()
        {
            // Kept false so that the first SelectedIndexChanged, raised while AddCoalNameToCbo
            // fills the combo box, loads a list without saving an empty one.
            m_IsSaveSelectableLayerToArray = false; // 设置为false，不保存。
            InitializeComponent();

        }

        #region 返回图层设置

        /// <summary>
        /// Shows the dialog modally over an existing setting, which may be null. If it is null, the
        /// first list load allocates a new array with seam count + 1 slots, so the caller gets back
        /// either its own array with updated slots or that new array.
        /// </summary>
        public static string[][] SelectableLayersSetting(string[][] SelectableLayer)
        {
            using (FrmSetSelectableLayers frm = new FrmSetSelectableLayers())
            {
                frm.m_SelectableLayer = SelectableLayer;
                // Must run before ShowDialog, because selecting seam 0 loads the first list
                // through the SelectedIndexChanged handler.
                frm.AddCoalNameToCbo();
                frm.ShowDialog();
                return frm.m_SelectableLayer;
            }
        }

        #endregion

        #region 添加煤层至ComoboBox

        public void AddCoalNameToCbo()
        {
            // Combo item i is m_CoalSeamInfo[i], so the handler can map SelectedIndex back to the
            // seam code.
            m_CoalSeamInfo = ZipClassName.CurMineCoalSeamInfo;
            this.CmbCoalseamsName.Items.Clear();
            for (int i = 0; i < m_CoalSeamInfo.Length; i++)
                this.CmbCoalseamsName.Items.Add(m_CoalSeamInfo[i].CoalSeamName);
            // Moving from -1 to 0 raises SelectedIndexChanged, which loads seam 0's layers while
            // saving is still off; this needs at least one seam in the list.
            this.CmbCoalseamsName.SelectedIndex = 0;

            // From here on, every seam switch first saves the outgoing list.
            m_IsSaveSelectableLayerToArray = true;// 设置为true，需要保存。
        }

        #endregion

        #region 基本图层checkBox复选框按钮的响应

        /// <summary>
        /// Checking swaps the list to the basic dataset and locks the seam combo; unchecking saves
        /// the basic list and reloads the seam shown before.
        /// </summary>
        private void ChkPubLayer_CheckedChanged(object sender, EventArgs e)
        {
            if (ChkPubLayer.Checked)//基本图层
            {
                try
                {
                    this.CmbCoalseamsName.Enabled = false;
                    // Stores the seam list still on screen into its slot before the list is
                    // cleared.
                    SaveSelectableLayerToArray(m_CboSelectedIndex);
                    this.ChkLstLayers.Items.Clear();

                    IDataset pDataset;
                    IFeatureClassContainer pFeatCls = (IFeatureClassContainer)MapLayerAOUtil.FindeDataSetByNameFromSDE(ZipClassName.GetFullFeatDatasetName("00"));
                    m_LayerEnName = new string[pFeatCls.ClassCount];
                    // With no setting yet, every layer starts checked and the array is created
                    // here, sized for every seam plus the basic slot.
                    if (m_SelectableLayer == null)
                    {
                        for (int i = 0; i < pFeatCls.ClassCount; i++)
                        {
                            pDataset = (IDataset)pFeatCls.get_Class(i);
                            ChkLstLayers.Items.Add(pDataset.Name, true);
                            m_LayerEnName[i] = pDataset.BrowseName;
                        }
                        m_SelectableLayer = new string[CmbCoalseamsName.Items.Count + 1][];
                    }
                    else
                    {
                        for (int i = 0; i < pFeatCls.ClassCount; i++)//DataSet具有分层管理的作用
                        {
                            pDataset = (IDataset)pFeatCls.get_Class(i);
                            IFeatureClass pFeatureClass = (IFeatureClass)pDataset;
                            m_LayerEnName[i] = pDataset.BrowseName;
                            // The basic slot is the one after the last seam; a null slot has never
                            // been saved, so all layers start checked, while a saved slot checks
                            // only the browse names it holds.
                            if (this.m_SelectableLayer[CmbCoalseamsName.Items.Count] != null)
                            {
                                if (IsLayerNameInArray(this.m_SelectableLayer[CmbCoalseamsName.Items.Count], pDataset.BrowseName))
                                    this.ChkLstLayers.Items.Add(pFeatureClass.AliasName, true);
                                else
                                    this.ChkLstLayers.Items.Add(pFeatureClass.AliasName, false);
                            }
                            else
                            {
                                this.ChkLstLayers.Items.Add(pFeatureClass.AliasName, true);
                            }
                        }
                    }
                }
                catch
                {
                    // Any exception while loading leaves an empty list, with the combo still
                    // disabled.
                    MessageBox.Show("该设置没有选中任何层，设置不成功。");
                    this.ChkLstLayers.Items.Clear();
                    return;
                }
            }
            else // 解决：先选中基本图层，再选中煤层时无法进入CmbCoalseamsName.SelectedIndexChanged事件响应方法
            {
                // Saving is switched off so the seam reload below does not write the basic list,
                // still on screen, into seam slot m_CboSelectedIndex.
                m_IsSaveSelectableLayerToArray = false; // 设置为false，不保存。
                this.CmbCoalseamsName.Enabled = true;
                SaveSelectableLayerToArray(CmbCoalseamsName.Items.Count);
                // Assigning an unchanged SelectedIndex raises no event and so would not reload the
                // seam list; in that case the handler is called directly.
                if (CmbCoalseamsName.SelectedIndex == m_CboSelectedIndex)
                {
                    // 如果前后选中的是同一层，会引发两次CmbCoalseamsName.SelectedIndexChanged事件，即会运行CmbCoalseamsName_SelectedIndexChanged()两次，所以直接运行。
                    CmbCoalseamsName_SelectedIndexChanged(this, new EventArgs());
                }
                else
                {
                    this.CmbCoalseamsName.SelectedIndex = m_CboSelectedIndex;   
                }
                m_IsSaveSelectableLayerToArray = true; // 设置为true，需要保存。
            }
        }
        #endregion

        #region CmbCoalseamsName的响应事件

        /// <summary>
        /// Loads the layer list of the newly selected seam, after saving the outgoing list into
        /// slot m_CboSelectedIndex when saving is on. Example: moving from seam 0 to seam 2 stores
        /// the checked names into slot 0, checks seam 2's layers from slot 2 (all of them if slot 2
        /// is null), then sets m_CboSelectedIndex to 2.
        /// </summary>
        private void CmbCoalseamsName_SelectedIndexChanged(object sender, EventArgs e)
        {
            IDataset pDataset;
            IFeatureClass pFeatureClass;
            // The dataset is resolved from the selected seam's code before anything is saved or
            // cleared.
            IFeatureClassContainer pFeatCls = (IFeatureClassContainer)MapLayerAOUtil.FindeDataSetByNameFromSDE(ZipClassName.GetFullFeatDatasetName(m_CoalSeamInfo[CmbCoalseamsName.SelectedIndex].CoalSeamCode));

            if (m_IsSaveSelectableLayerToArray)
            {
                SaveSelectableLayerToArray(m_CboSelectedIndex);
            }
            this.ChkLstLayers.Items.Clear();
            // m_LayerEnName[i] holds the browse name of list row i, because rows show alias names
            // while slots store browse names.
            m_LayerEnName = new string[pFeatCls.ClassCount];
            if (m_SelectableLayer == null)
            {
                for (int i = 0; i < pFeatCls.ClassCount; i++)
                {
                    pDataset = (IDataset)pFeatCls.get_Class(i);
                    pFeatureClass = (IFeatureClass)pDataset;
                    ChkLstLayers.Items.Add(pFeatureClass.AliasName, true);
                    m_LayerEnName[i] = pDataset.BrowseName;
                }
                m_SelectableLayer = new string[CmbCoalseamsName.Items.Count + 1][];
            }
            else
            {
                for (int i = 0; i < pFeatCls.ClassCount; i++)
                {
                    pDataset = (IDataset)pFeatCls.get_Class(i);
                    m_LayerEnName[i] = pDataset.BrowseName;
                    pFeatureClass = (IFeatureClass)pDataset;
                    if (this.m_SelectableLayer[CmbCoalseamsName.SelectedIndex] != null)
                    {
                        if (IsLayerNameInArray(this.m_SelectableLayer[CmbCoalseamsName.SelectedIndex], pDataset.BrowseName))
                            this.ChkLstLayers.Items.Add(pFeatureClass.AliasName, true);
                        else
                            this.ChkLstLayers.Items.Add(pFeatureClass.AliasName, false);
                    }
                    else
                    {
                        this.ChkLstLayers.Items.Add(pFeatureClass.AliasName, true);
                    }

                }
            }
            // Set last, so the next switch saves this list into this seam's slot.
            m_CboSelectedIndex = CmbCoalseamsName.SelectedIndex;
        }

        #endregion

        #region 判定SelectableLayer数组中是否存在已选择状态的图层名称

        /// <summary>
        /// Linear scan using ordinal string equality; an empty array gives false.
        /// </summary>
        private bool IsLayerNameInArray(string[] arrLayerName, string LayerName)
        {
            for (int i = 0; i < arrLayerName.Length; i++)
            {
                if (arrLayerName[i] == LayerName)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion


        /// <summary>
        /// 保存数组中对应索引值的数组，将ChkLstLayer的Checked=True的图层保存在数组中
        /// </summary>
        /// <param name="idxArry">要存储的字符串数组标志</param>
        private void SaveSelectableLayerToArray(int idxArry)
        {
            // The slot is replaced, not merged, and m_SelectableLayer must already exist. Example:
            // with three rows and rows 0 and 2 checked, the slot becomes { m_LayerEnName[0],
            // m_LayerEnName[2] }.
            this.m_SelectableLayer[idxArry] = new string[ChkLstLayers.CheckedItems.Count];
            for (int i = 0; i < ChkLstLayers.CheckedItems.Count; i++)
            {
                this.m_SelectableLayer[idxArry][i] = m_LayerEnName[ChkLstLayers.CheckedIndices[i]];
            }
            // The whole array is published after every save, so the setting takes effect before
            // the dialog closes.
            SelectCollection.SelectableLayer = m_SelectableLayer;
        }

        #region 完成按钮的响应

        private void BtnClose_Click(object sender, EventArgs e)
        {
            // The list on screen has not been saved yet, so it is written to the basic slot or to
            // the selected seam's slot here; closing the dialog any other way skips this save.
            if (this.ChkPubLayer.Checked)
                SaveSelectableLayerToArray(CmbCoalseamsName.Items.Count);
            else
                SaveSelectableLayerToArray(CmbCoalseamsName.SelectedIndex);
            this.Close();
        }

        #endregion
    }
}
