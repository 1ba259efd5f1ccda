namespace IXVOTEC.TELVOZO.SearchObject
{
    partial class FrmSearchAnyOnOneLayer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LabLayerName = new System.Windows.Forms.Label();
            this.CmbLayersName = new System.Windows.Forms.ComboBox();
            this.BtnSetSearchOptions = new System.Windows.Forms.Button();
            this.GrpSearch = new System.Windows.Forms.GroupBox();
            this.ChkLockSqltext = new System.Windows.Forms.CheckBox();
            this.BtnClear = new System.Windows.Forms.Button();
            this.BtnQuerryInfo = new System.Windows.Forms.Button();
            this.BtnSearch = new System.Windows.Forms.Button();
            this.RTxtSql = new System.Windows.Forms.RichTextBox();
            this.BtnAddSql = new System.Windows.Forms.Button();
            this.CmbFieldCompare = new System.Windows.Forms.ComboBox();
            this.CmbValue = new System.Windows.Forms.ComboBox();
            this.CmbCompare = new System.Windows.Forms.ComboBox();
            this.CmbFieldsName = new System.Windows.Forms.ComboBox();
            this.BtnOutResult = new System.Windows.Forms.Button();
            this.BtnExit = new System.Windows.Forms.Button();
            this.CmbCoalseamsName = new System.Windows.Forms.ComboBox();
            this.LabCoalseam = new System.Windows.Forms.Label();
            this.GrpQuickSet = new System.Windows.Forms.GroupBox();
            this.ChkCField = new System.Windows.Forms.CheckBox();
            this.ChkVLayer = new System.Windows.Forms.CheckBox();
            this.ChkQuickSet = new System.Windows.Forms.CheckBox();
            this.GrpSearchOut = new System.Windows.Forms.GroupBox();
            this.lvwSearchOut = new System.Windows.Forms.ListView();
            this.RightButton = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tlmZoomToFeature = new System.Windows.Forms.ToolStripMenuItem();
            this.GrpSearch.SuspendLayout();
            this.GrpQuickSet.SuspendLayout();
            this.GrpSearchOut.SuspendLayout();
            this.RightButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabLayerName
            // 
            this.LabLayerName.AutoSize = true;
            this.LabLayerName.Location = new System.Drawing.Point(12, 51);
            this.LabLayerName.Name = "LabLayerName";
            this.LabLayerName.Size = new System.Drawing.Size(35, 12);
            this.LabLayerName.TabIndex = 11;
            this.LabLayerName.Text = "图层:";
            // 
            // CmbLayersName
            // 
            this.CmbLayersName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbLayersName.FormattingEnabled = true;
            this.CmbLayersName.Location = new System.Drawing.Point(46, 47);
            this.CmbLayersName.Name = "CmbLayersName";
            this.CmbLayersName.Size = new System.Drawing.Size(316, 20);
            this.CmbLayersName.TabIndex = 2;
            this.CmbLayersName.SelectedIndexChanged += new System.EventHandler(this.CmbLayersName_SelectedIndexChanged);
            // 
            // BtnSetSearchOptions
            // 
            this.BtnSetSearchOptions.Location = new System.Drawing.Point(22, 360);
            this.BtnSetSearchOptions.Name = "BtnSetSearchOptions";
            this.BtnSetSearchOptions.Size = new System.Drawing.Size(70, 22);
            this.BtnSetSearchOptions.TabIndex = 5;
            this.BtnSetSearchOptions.Text = "可选图层";
            this.BtnSetSearchOptions.Click += new System.EventHandler(this.BtnSetSearchOptions_Click);
            // 
            // GrpSearch
            // 
            this.GrpSearch.Controls.Add(this.ChkLockSqltext);
            this.GrpSearch.Controls.Add(this.BtnClear);
            this.GrpSearch.Controls.Add(this.BtnQuerryInfo);
            this.GrpSearch.Controls.Add(this.BtnSearch);
            this.GrpSearch.Controls.Add(this.RTxtSql);
            this.GrpSearch.Controls.Add(this.BtnAddSql);
            this.GrpSearch.Controls.Add(this.CmbFieldCompare);
            this.GrpSearch.Controls.Add(this.CmbValue);
            this.GrpSearch.Controls.Add(this.CmbCompare);
            this.GrpSearch.Controls.Add(this.CmbFieldsName);
            this.GrpSearch.Location = new System.Drawing.Point(13, 82);
            this.GrpSearch.Name = "GrpSearch";
            this.GrpSearch.Size = new System.Drawing.Size(501, 121);
            this.GrpSearch.TabIndex = 3;
            this.GrpSearch.TabStop = false;
            this.GrpSearch.Text = "定义查询条件";
            // 
            // ChkLockSqltext
            // 
            this.ChkLockSqltext.AutoSize = true;
            this.ChkLockSqltext.Checked = true;
            this.ChkLockSqltext.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkLockSqltext.Location = new System.Drawing.Point(439, 19);
            this.ChkLockSqltext.Name = "ChkLockSqltext";
            this.ChkLockSqltext.Size = new System.Drawing.Size(48, 16);
            this.ChkLockSqltext.TabIndex = 9;
            this.ChkLockSqltext.Text = "锁定";
            this.ChkLockSqltext.CheckedChanged += new System.EventHandler(this.ChkLockSqltext_CheckedChanged);
            // 
            // BtnClear
            // 
            this.BtnClear.Location = new System.Drawing.Point(437, 67);
            this.BtnClear.Name = "BtnClear";
            this.BtnClear.Size = new System.Drawing.Size(58, 22);
            this.BtnClear.TabIndex = 7;
            this.BtnClear.Text = "清空";
            this.BtnClear.Click += new System.EventHandler(this.BtnClear_Click);
            // 
            // BtnQuerryInfo
            // 
            this.BtnQuerryInfo.Location = new System.Drawing.Point(437, 41);
            this.BtnQuerryInfo.Name = "BtnQuerryInfo";
            this.BtnQuerryInfo.Size = new System.Drawing.Size(58, 22);
            this.BtnQuerryInfo.TabIndex = 6;
            this.BtnQuerryInfo.Text = "语法...";
            this.BtnQuerryInfo.Click += new System.EventHandler(this.BtnQuerryInfo_Click);
            // 
            // BtnSearch
            // 
            this.BtnSearch.Location = new System.Drawing.Point(437, 93);
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.Size = new System.Drawing.Size(58, 22);
            this.BtnSearch.TabIndex = 8;
            this.BtnSearch.Text = "查询↓";
            this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // RTxtSql
            // 
            this.RTxtSql.Location = new System.Drawing.Point(166, 15);
            this.RTxtSql.MaxLength = 2000;
            this.RTxtSql.Name = "RTxtSql";
            this.RTxtSql.ReadOnly = true;
            this.RTxtSql.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.RTxtSql.Size = new System.Drawing.Size(265, 98);
            this.RTxtSql.TabIndex = 5;
            this.RTxtSql.Text = "";
            this.RTxtSql.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RTxtSql_KeyPress);
            this.RTxtSql.TextChanged += new System.EventHandler(this.RTxtSql_TextChanged);
            // 
            // BtnAddSql
            // 
            this.BtnAddSql.Location = new System.Drawing.Point(80, 93);
            this.BtnAddSql.Name = "BtnAddSql";
            this.BtnAddSql.Size = new System.Drawing.Size(80, 22);
            this.BtnAddSql.TabIndex = 4;
            this.BtnAddSql.Text = "添加条件 >>";
            this.BtnAddSql.Click += new System.EventHandler(this.BtnAddSql_Click);
            // 
            // CmbFieldCompare
            // 
            this.CmbFieldCompare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbFieldCompare.FormattingEnabled = true;
            this.CmbFieldCompare.Location = new System.Drawing.Point(13, 93);
            this.CmbFieldCompare.Name = "CmbFieldCompare";
            this.CmbFieldCompare.Size = new System.Drawing.Size(61, 20);
            this.CmbFieldCompare.TabIndex = 3;
            // 
            // CmbValue
            // 
            this.CmbValue.FormattingEnabled = true;
            this.CmbValue.Location = new System.Drawing.Point(12, 67);
            this.CmbValue.Name = "CmbValue";
            this.CmbValue.Size = new System.Drawing.Size(148, 20);
            this.CmbValue.TabIndex = 2;
            // 
            // CmbCompare
            // 
            this.CmbCompare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbCompare.FormattingEnabled = true;
            this.CmbCompare.Location = new System.Drawing.Point(12, 41);
            this.CmbCompare.Name = "CmbCompare";
            this.CmbCompare.Size = new System.Drawing.Size(62, 20);
            this.CmbCompare.TabIndex = 1;
            this.CmbCompare.SelectedIndexChanged += new System.EventHandler(this.CmbCompare_SelectedIndexChanged);
            // 
            // CmbFieldsName
            // 
            this.CmbFieldsName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbFieldsName.FormattingEnabled = true;
            this.CmbFieldsName.Location = new System.Drawing.Point(12, 15);
            this.CmbFieldsName.Name = "CmbFieldsName";
            this.CmbFieldsName.Size = new System.Drawing.Size(148, 20);
            this.CmbFieldsName.TabIndex = 0;
            this.CmbFieldsName.SelectedIndexChanged += new System.EventHandler(this.CmbFieldsName_SelectedIndexChanged);
            // 
            // BtnOutResult
            // 
            this.BtnOutResult.Enabled = false;
            this.BtnOutResult.Location = new System.Drawing.Point(98, 360);
            this.BtnOutResult.Name = "BtnOutResult";
            this.BtnOutResult.Size = new System.Drawing.Size(70, 22);
            this.BtnOutResult.TabIndex = 6;
            this.BtnOutResult.Text = "输出";
            this.BtnOutResult.Click += new System.EventHandler(this.BtnOutResult_Click);
            // 
            // BtnExit
            // 
            this.BtnExit.Location = new System.Drawing.Point(435, 360);
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.Size = new System.Drawing.Size(70, 22);
            this.BtnExit.TabIndex = 7;
            this.BtnExit.Text = "关闭";
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // CmbCoalseamsName
            // 
            this.CmbCoalseamsName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbCoalseamsName.FormattingEnabled = true;
            this.CmbCoalseamsName.Location = new System.Drawing.Point(46, 15);
            this.CmbCoalseamsName.Name = "CmbCoalseamsName";
            this.CmbCoalseamsName.Size = new System.Drawing.Size(316, 20);
            this.CmbCoalseamsName.TabIndex = 1;
            this.CmbCoalseamsName.SelectedIndexChanged += new System.EventHandler(this.CmbCoalseamsName_SelectedIndexChanged);
            // 
            // LabCoalseam
            // 
            this.LabCoalseam.AutoSize = true;
            this.LabCoalseam.Location = new System.Drawing.Point(12, 19);
            this.LabCoalseam.Name = "LabCoalseam";
            this.LabCoalseam.Size = new System.Drawing.Size(35, 12);
            this.LabCoalseam.TabIndex = 10;
            this.LabCoalseam.Text = "煤层:";
            // 
            // GrpQuickSet
            // 
            this.GrpQuickSet.Controls.Add(this.ChkCField);
            this.GrpQuickSet.Controls.Add(this.ChkVLayer);
            this.GrpQuickSet.Controls.Add(this.ChkQuickSet);
            this.GrpQuickSet.Location = new System.Drawing.Point(369, 7);
            this.GrpQuickSet.Name = "GrpQuickSet";
            this.GrpQuickSet.Size = new System.Drawing.Size(145, 73);
            this.GrpQuickSet.TabIndex = 8;
            this.GrpQuickSet.TabStop = false;
            this.GrpQuickSet.Text = "快速设置";
            // 
            // ChkCField
            // 
            this.ChkCField.AutoSize = true;
            this.ChkCField.Checked = true;
            this.ChkCField.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkCField.Location = new System.Drawing.Point(17, 44);
            this.ChkCField.Name = "ChkCField";
            this.ChkCField.Size = new System.Drawing.Size(108, 16);
            this.ChkCField.TabIndex = 2;
            this.ChkCField.Text = "只对自定义字段";
            this.ChkCField.CheckedChanged += new System.EventHandler(this.CmbLayersName_SelectedIndexChanged);
            // 
            // ChkVLayer
            // 
            this.ChkVLayer.AutoSize = true;
            this.ChkVLayer.Checked = true;
            this.ChkVLayer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkVLayer.Location = new System.Drawing.Point(17, 20);
            this.ChkVLayer.Name = "ChkVLayer";
            this.ChkVLayer.Size = new System.Drawing.Size(96, 16);
            this.ChkVLayer.TabIndex = 1;
            this.ChkVLayer.Text = "只对可见图层";
            this.ChkVLayer.CheckedChanged += new System.EventHandler(this.CmbCoalseamsName_SelectedIndexChanged);
            // 
            // ChkQuickSet
            // 
            this.ChkQuickSet.AutoSize = true;
            this.ChkQuickSet.Checked = true;
            this.ChkQuickSet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkQuickSet.Location = new System.Drawing.Point(83, 10);
            this.ChkQuickSet.Name = "ChkQuickSet";
            this.ChkQuickSet.Size = new System.Drawing.Size(48, 16);
            this.ChkQuickSet.TabIndex = 0;
            this.ChkQuickSet.Text = "启用";
            this.ChkQuickSet.Visible = false;
            this.ChkQuickSet.CheckedChanged += new System.EventHandler(this.CmbCoalseamsName_SelectedIndexChanged);
            // 
            // GrpSearchOut
            // 
            this.GrpSearchOut.Controls.Add(this.lvwSearchOut);
            this.GrpSearchOut.Location = new System.Drawing.Point(13, 205);
            this.GrpSearchOut.Name = "GrpSearchOut";
            this.GrpSearchOut.Size = new System.Drawing.Size(501, 150);
            this.GrpSearchOut.TabIndex = 4;
            this.GrpSearchOut.TabStop = false;
            this.GrpSearchOut.Text = "查询结果";
            // 
            // lvwSearchOut
            // 
            this.lvwSearchOut.ContextMenuStrip = this.RightButton;
            this.lvwSearchOut.GridLines = true;
            this.lvwSearchOut.Location = new System.Drawing.Point(9, 18);
            this.lvwSearchOut.Name = "lvwSearchOut";
            this.lvwSearchOut.Size = new System.Drawing.Size(483, 124);
            this.lvwSearchOut.TabIndex = 0;
            this.lvwSearchOut.UseCompatibleStateImageBehavior = false;
            this.lvwSearchOut.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwSearchOut_MouseClick);
            // 
            // RightButton
            // 
            this.RightButton.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlmZoomToFeature});
            this.RightButton.Name = "RightButton";
            this.RightButton.Size = new System.Drawing.Size(135, 26);
            // 
            // tlmZoomToFeature
            // 
            this.tlmZoomToFeature.Name = "tlmZoomToFeature";
            this.tlmZoomToFeature.Size = new System.Drawing.Size(134, 22);
            this.tlmZoomToFeature.Text = "定位到图元";
            this.tlmZoomToFeature.Click += new System.EventHandler(this.tlmZoomToFeature_Click);
            // 
            // FrmSearchAnyOnOneLayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(526, 385);
            this.Controls.Add(this.GrpSearchOut);
            this.Controls.Add(this.GrpQuickSet);
            this.Controls.Add(this.CmbCoalseamsName);
            this.Controls.Add(this.LabCoalseam);
            this.Controls.Add(this.BtnExit);
            this.Controls.Add(this.BtnOutResult);
            this.Controls.Add(this.GrpSearch);
            this.Controls.Add(this.BtnSetSearchOptions);
            this.Controls.Add(this.CmbLayersName);
            this.Controls.Add(this.LabLayerName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmSearchAnyOnOneLayer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "在图层上查询任意图元";
            this.GrpSearch.ResumeLayout(false);
            this.GrpSearch.PerformLayout();
            this.GrpQuickSet.ResumeLayout(false);
            this.GrpQuickSet.PerformLayout();
            this.GrpSearchOut.ResumeLayout(false);
            this.RightButton.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LabLayerName;
        private System.Windows.Forms.ComboBox CmbLayersName;
        private System.Windows.Forms.Button BtnSetSearchOptions;
        private System.Windows.Forms.GroupBox GrpSearch;
        private System.Windows.Forms.Button BtnOutResult;
        private System.Windows.Forms.Button BtnExit;
        private System.Windows.Forms.ComboBox CmbCoalseamsName;
        private System.Windows.Forms.Label LabCoalseam;
        private System.Windows.Forms.GroupBox GrpQuickSet;
        private System.Windows.Forms.CheckBox ChkQuickSet;
        private System.Windows.Forms.CheckBox ChkCField;
        private System.Windows.Forms.CheckBox ChkVLayer;
        private System.Windows.Forms.ComboBox CmbCompare;
        private System.Windows.Forms.ComboBox CmbFieldsName;
        private System.Windows.Forms.ComboBox CmbFieldCompare;
        private System.Windows.Forms.ComboBox CmbValue;
        private System.Windows.Forms.Button BtnAddSql;
        private System.Windows.Forms.Button BtnSearch;
        private System.Windows.Forms.RichTextBox RTxtSql;
        private System.Windows.Forms.GroupBox GrpSearchOut;
        private System.Windows.Forms.Button BtnQuerryInfo;
        private System.Windows.Forms.Button BtnClear;
        private System.Windows.Forms.CheckBox ChkLockSqltext;
        private System.Windows.Forms.ListView lvwSearchOut;
        private System.Windows.Forms.ContextMenuStrip RightButton;
        private System.Windows.Forms.ToolStripMenuItem tlmZoomToFeature;
    }
}
