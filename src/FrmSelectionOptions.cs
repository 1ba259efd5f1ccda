/*
 * A modal options dialog that loads one login's search settings from the search-options table,
 * lets the user edit them, and writes them back. The static SelectionOptionsSeting is the entry
 * point: it builds the form, stores the login ID, fills the controls and a SearchOption from the
 * database (or from built-in defaults when no row exists), shows the dialog, and returns that
 * SearchOption. Apply validates the text boxes, copies the control values into the same
 * SearchOption, and then updates or inserts the row depending on whether the row was found. The
 * change handlers only turn the Apply and Reset buttons on, and Apply and Reset turn themselves
 * off again.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using IXVOTEC.TELVOZO.ZipName;
using IXVOTEC.TELVOZO.SystemConfig;
namespace IXVOTEC.TELVOZO.SearchObject
{
    public partial class FrmSelectionOptions : Form
    {
        /// <summary>
        /// Key for the SQL row. A null value is sent as an empty string in both the select and the
        /// save.
        /// </summary>
        private string m_strLoginID;
        /// <summary>
        /// The object handed back to the caller. It is replaced on each load and is changed in
        /// place by Apply, so the caller receives the last loaded or applied values, not unapplied
        /// edits.
        /// </summary>
        private SearchOption m_aSearchOption;
        /// <summary>
        /// Chooses UPDATE (true) or INSERT (false) on Apply. It is set by each load and becomes
        /// true after the first insert.
        /// </summary>
        private bool m_IsExistInDB = false;

        public FrmSelectionOptions()
        {
            InitializeComponent();
            // Item order is meaningful: index 0 is visible layers only and index 1 is all layers.
            // SelectedIndex is stored directly as LayerVisibleRequest.
            this.CmbVLayer.Items.Clear();
            this.CmbVLayer.Items.Add("仅对可见图层");
            this.CmbVLayer.Items.Add("对所有图层");
        }
        /// <summary>
        /// 选择操作选项出来的选项大小形式。
        /// </summary>
        /// <param name="LoginID"></param>
        /// <returns></returns>
        public static SearchOption SelectionOptionsSeting(string LoginID)
        {
            FrmSelectionOptions frm = new FrmSelectionOptions();
            frm.m_strLoginID = LoginID;
            // Must run before ShowDialog so the controls and m_aSearchOption are filled when the
            // dialog appears.
            frm.LoadInfoToUIFormDB();
            frm.ShowDialog();
            return frm.m_aSearchOption;
        }
        private void LoadInfoToUIFormDB()
        {
            m_aSearchOption = new SearchOption();
            string strConnectionDB = TELVOZOBaseConfig.Instance.TELVOZOSdeDBConnString;
            // The reader below reads columns by ordinal, so the select-list order matters: 0
            // SelRadius, 1 BufferRadius, 2 MaxSelNums, 3 OnlyOneYear, 4 SelColor, 5
            // LayerVisibleRequest.
            string strSql = "Select SelRadius, BufferRadius,MaxSelNums ,OnlyOneYear,SelColor,LayerVisibleRequest from " + ZipClassName.GetLayerFullName(EnumLayerName.SearchOptions) + " WHERE LoginID=@LoginID";
            using (SqlConnection aSqlConn = new SqlConnection(strConnectionDB))
            {
                aSqlConn.Open();
                SqlCommand aSqlCmd = new SqlCommand(strSql, aSqlConn);
                aSqlCmd.Parameters.AddWithValue("@LoginID", m_strLoginID ?? string.Empty);
                SqlDataReader aSqlReader = aSqlCmd.ExecuteReader();
                // Only the first matching row is read. When a column is NULL, its control keeps
                // its current text or state, and the matching SearchOption property is not
                // assigned.
                if (aSqlReader.Read())
                {
                    if (!aSqlReader.IsDBNull(1))
                    {
                        this.TxtBufferRadius.Text = aSqlReader["BufferRadius"].ToString();
                        m_aSearchOption.BufferRadius = Convert.ToInt32(aSqlReader["BufferRadius"]);
                    }
                    if (!aSqlReader.IsDBNull(2))
                    {
                        this.TxtMaxSelNums.Text = aSqlReader["MaxSelNums"].ToString();
                        m_aSearchOption.DefaultMaxSelectionNumbers = Convert.ToInt32(aSqlReader["MaxSelNums"]);
                    }
                    if (!aSqlReader.IsDBNull(0))
                    {
                        this.TxtSelRadius.Text = aSqlReader["SelRadius"].ToString();
                        m_aSearchOption.SelectionRadius = Convert.ToInt32(aSqlReader["SelRadius"]);
                    }
                    if (!aSqlReader.IsDBNull(5))
                    {
                        // The stored value must be 0 or 1, matching the two combo items added in
                        // the constructor.
                        this.CmbVLayer.SelectedIndex = Convert.ToInt32(aSqlReader["LayerVisibleRequest"]);
                        m_aSearchOption.OnlyOnVisibleLayer = Convert.ToInt32(aSqlReader["LayerVisibleRequest"]);
                    }
                    if (!aSqlReader.IsDBNull(3))
                    {
                        this.ChkOnOneLayer.Checked = Convert.ToBoolean(aSqlReader["OnlyOneYear"]);
                        m_aSearchOption.OnOneLayer = Convert.ToBoolean(aSqlReader["OnlyOneYear"]);
                    }
                    if (!aSqlReader.IsDBNull(4))
                    {
                        // The colour is stored as a packed ARGB integer, the same form that Apply
                        // writes with ToArgb.
                        this.LabSelColor.BackColor = Color.FromArgb(Convert.ToInt32(aSqlReader["SelColor"]));
                        m_aSearchOption.SelectionColor = Convert.ToInt32(aSqlReader["SelColor"]);
                    }
                    m_IsExistInDB = true;
                }
                else
                {
                    // With no row for this login, the controls and the returned object get the
                    // same defaults, and the flag makes the next Apply insert a new row.
                    DefaultValue();
                    m_aSearchOption = BuildDefaultSearchOpiton();
                    m_IsExistInDB = false;
                }
                aSqlConn.Close();
            }
        }
        /// <summary>
        /// 选择选项的默认值设置形式。
        /// </summary>
        private void DefaultValue()
        {
            // Setting these values can raise the change handlers, which enable Apply and Reset.
            this.TxtBufferRadius.Text = "50";
            this.TxtMaxSelNums.Text = "1000";
            this.TxtSelRadius.Text = "3";
            this.CmbVLayer.SelectedIndex = 0;
            this.ChkOnOneLayer.Checked = false;
            this.LabSelColor.BackColor = Color.Cyan;
        }
        /// <summary>
        /// 建构查询选项类设置
        /// </summary>
        /// <returns></returns>
        public static SearchOption BuildDefaultSearchOpiton()
        {
            SearchOption aSearchOption = new SearchOption();
            aSearchOption.BufferRadius = 50;
            aSearchOption.OnlyOnVisibleLayer = 0;
            aSearchOption.OnOneLayer = false;
            aSearchOption.SelectionColor = Color.Cyan.ToArgb();
            aSearchOption.SelectionRadius = 3;
            aSearchOption.DefaultMaxSelectionNumbers = 1000;
            return aSearchOption;
        }
        /// <summary>
        /// 修改选中的颜色。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSelColor_Click(object sender, EventArgs e)
        {
            dlgColor.Color = this.LabSelColor.BackColor;
            if (dlgColor.ShowDialog() == DialogResult.OK)
            {
                this.LabSelColor.BackColor = dlgColor.Color;
                this.BtnApply.Enabled = true;
                this.BtnReSet.Enabled = true;
            }
        }
        /// <summary>
        /// 重新设置。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnReSet_Click(object sender, EventArgs e)
        {
            // Reloading can enable both buttons through the change handlers, so Reset is disabled
            // only after the reload. Apply is left as the handlers set it.
            LoadInfoToUIFormDB();
            this.BtnReSet.Enabled = false;
        }
        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            // Closing ends ShowDialog, and SelectionOptionsSeting then returns m_aSearchOption.
            this.Close();
        }
        /// <summary>
        /// 应用查询的选项设置。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnApply_Click(object sender, EventArgs e)
        {
            // Validation comes first, so the conversions below do not meet empty or non-numeric
            // text.
            if (!JudgeTheValidityOfInputBox())
                return;
            // The buffer radius may contain a decimal point, so it is parsed as a double and then
            // rounded with Convert.ToInt32, which rounds halves to even: 12.7 becomes 13, 12.5
            // becomes 12, and 13.5 becomes 14.
            m_aSearchOption.BufferRadius = Convert.ToInt32(Convert.ToDouble(this.TxtBufferRadius.Text.Trim()));
            m_aSearchOption.DefaultMaxSelectionNumbers = Convert.ToInt32(this.TxtMaxSelNums.Text.Trim());
            m_aSearchOption.OnlyOnVisibleLayer = this.CmbVLayer.SelectedIndex;
            m_aSearchOption.OnOneLayer = this.ChkOnOneLayer.Checked;
            m_aSearchOption.SelectionColor = this.LabSelColor.BackColor.ToArgb();
            m_aSearchOption.SelectionRadius = Convert.ToInt32(this.TxtSelRadius.Text.Trim());

            SqlCommand aSqlCmd;
            string strConnectionDB = TELVOZOBaseConfig.Instance.TELVOZOSdeDBConnString;
            string strSqlInsert = "Insert Into " + ZipClassName.GetLayerFullName(EnumLayerName.SearchOptions) + "(LoginID,SelRadius, BufferRadius,MaxSelNums ,OnlyOneYear,SelColor,LayerVisibleRequest) Values(@LoginID,@SelRadius,@BufferRadius,@MaxSelNums,@OnlyOneYear,@SelColor,@LayerVisibleRequest)";
            string strSqlUpdate = "UpDate " + ZipClassName.GetLayerFullName(EnumLayerName.SearchOptions) + " Set SelRadius=@SelRadius,BufferRadius=@BufferRadius,MaxSelNums=@MaxSelNums,LayerVisibleRequest=@LayerVisibleRequest,OnlyOneYear=@OnlyOneYear,SelColor=@SelColor WHERE LoginID=@LoginID";
            using (SqlConnection aSqlConn = new SqlConnection(strConnectionDB))
            {
                aSqlConn.Open();
                // The flag is decided by the last load, so a login without a row is inserted once
                // and updated on every later Apply.
                if (m_IsExistInDB)
                {
                    aSqlCmd = new SqlCommand(strSqlUpdate, aSqlConn);
                }
                else
                {
                    aSqlCmd = new SqlCommand(strSqlInsert, aSqlConn);
                    m_IsExistInDB = true;
                }
                aSqlCmd.Parameters.AddWithValue("@LoginID", m_strLoginID ?? string.Empty);
                aSqlCmd.Parameters.AddWithValue("@SelRadius", m_aSearchOption.SelectionRadius);
                aSqlCmd.Parameters.AddWithValue("@BufferRadius", m_aSearchOption.BufferRadius);
                aSqlCmd.Parameters.AddWithValue("@MaxSelNums", m_aSearchOption.DefaultMaxSelectionNumbers);
                // The check box is saved as a 0 or 1 short. The load reads it back with
                // Convert.ToBoolean.
                aSqlCmd.Parameters.AddWithValue("@OnlyOneYear", Convert.ToInt16(this.ChkOnOneLayer.Checked));
                aSqlCmd.Parameters.AddWithValue("@SelColor", this.LabSelColor.BackColor.ToArgb());
                aSqlCmd.Parameters.AddWithValue("@LayerVisibleRequest", this.CmbVLayer.SelectedIndex);
                aSqlCmd.ExecuteNonQuery();
                aSqlConn.Close();
            }
            // Apply stays off until a handler re-enables it after another change.
            this.BtnApply.Enabled = false;
        }
        /// <summary>
        /// 检验数值合理性。
        /// </summary>
        /// <returns></returns>
        private bool JudgeTheValidityOfInputBox()
        {
            // The checks run in order, and only the first failure is reported, with focus moved to
            // its box.
            if (this.TxtBufferRadius.Text.Trim() == "")
            {
                MessageBox.Show("输入不能为空!", "错误");
                this.TxtBufferRadius.Focus();
                return false;
            }
            if (this.TxtMaxSelNums.Text.Trim() == "")
            {
                MessageBox.Show("输入不能为空!", "错误");
                this.TxtMaxSelNums.Focus();
                return false;
            }
            if (this.TxtSelRadius.Text.Trim() == "")
            {
                MessageBox.Show("输入不能为空!", "错误");
                this.TxtSelRadius.Focus();
                return false;
            }
            double dblT;
            // This is needed even with the KeyPress filters: a value made only of dots, such as
            // "." or "1.2.3", still fails here.
            if (!double.TryParse(this.TxtBufferRadius.Text.Trim(), out dblT))
            {
                MessageBox.Show("输入有误!", "错误");
                this.TxtBufferRadius.Focus();
                return false;
            }
            int intT;
            // Ten typed digits can exceed int.MaxValue (2147483647). For example, "9999999999"
            // fails TryParse and is reported as bad input.
            if (!int.TryParse(this.TxtMaxSelNums.Text.Trim(), out intT))
            {
                MessageBox.Show("输入有误!", "错误");
                this.TxtMaxSelNums.Focus();
                return false;
            }
            if (!int.TryParse(this.TxtSelRadius.Text.Trim(), out intT))
            {
                MessageBox.Show("输入有误!", "错误");
                this.TxtSelRadius.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// 设置各输入框的按键响应功能。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtBufferRadius_TextChanged(object sender, EventArgs e)
        {
            // This handler and the four below it only enable Apply and Reset, and none of them
            // validates anything.
            this.BtnApply.Enabled = true;
            this.BtnReSet.Enabled = true;
        }

        private void TxtMaxSelNums_TextChanged(object sender, EventArgs e)
        {
            this.BtnApply.Enabled = true;
            this.BtnReSet.Enabled = true;
        }

        private void TxtSelRadius_TextChanged(object sender, EventArgs e)
        {
            this.BtnApply.Enabled = true;
            this.BtnReSet.Enabled = true;
        }

        private void CmbVLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.BtnApply.Enabled = true;
            this.BtnReSet.Enabled = true;
        }

        /// <summary>
        /// The designer leaves this box disabled, so this handler runs only when code changes
        /// Checked, as the load and DefaultValue do.
        /// </summary>
        private void ChkOnOneLayer_CheckedChanged(object sender, EventArgs e)
        {
            this.BtnApply.Enabled = true;
            this.BtnReSet.Enabled = true;
        }
        /// <summary>
        /// 限制只能输入整数或是小数。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtBufferRadius_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys.D0 to Keys.D9 have the same numeric values as the characters '0' to '9', and
            // Keys.Back equals the backspace character, so only digits, '.' and backspace get
            // through. Setting KeyChar to zero suppresses every other key.
            if (!(e.KeyChar >= (int)Keys.D0 && e.KeyChar <= (int)Keys.D9) && !(e.KeyChar == '.' || e.KeyChar == (char)Keys.Back))
            {
                e.KeyChar = (char)0;
            }
        }
        /// <summary>
        /// 限制只能输入整数。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtMaxSelNums_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace are allowed. The decimal point is also blocked, because
            // this value is parsed with int.TryParse.
            if (!(e.KeyChar >= (int)Keys.D0 && e.KeyChar <= (int)Keys.D9) && !(e.KeyChar == (char)Keys.Back))
            {
                e.KeyChar = (char)0;
            }
        }
        /// <summary>
        /// 限制只能输入整数。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtSelRadius_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Uses the same digit and backspace filter as the maximum-count box, since the
            // selection radius is also parsed as an integer.
            if (!(e.KeyChar >= (int)Keys.D0 && e.KeyChar <= (int)Keys.D9) && !(e.KeyChar == (char)Keys.Back))
            {
                e.KeyChar = (char)0;
            }
        }
    }
}
