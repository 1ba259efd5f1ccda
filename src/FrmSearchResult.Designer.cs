namespace IXVOTEC.TELVOZO.SearchObject
{
    partial class FrmSearchResult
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSearchResult));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.CmbFeatures = new System.Windows.Forms.ComboBox();
            this.LvwFeatureProperty = new System.Windows.Forms.ListView();
            this.myToolStrip = new System.Windows.Forms.ToolStrip();
            this.CmdFilterField = new System.Windows.Forms.ToolStripButton();
            this.CmdOutFile = new System.Windows.Forms.ToolStripButton();
            this.CmdReport = new System.Windows.Forms.ToolStripButton();
            this.CmdOutMap = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.CmdClose = new System.Windows.Forms.ToolStripButton();
            this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.myToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.AutoScroll = true;
            this.toolStripContainer1.ContentPanel.Controls.Add(this.splitContainer1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(503, 293);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new System.Drawing.Size(503, 318);
            this.toolStripContainer1.TabIndex = 2;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.myToolStrip);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(3, 2);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.CmbFeatures);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.LvwFeatureProperty);
            this.splitContainer1.Size = new System.Drawing.Size(497, 288);
            this.splitContainer1.SplitterDistance = 165;
            this.splitContainer1.TabIndex = 4;
            // 
            // CmbFeatures
            // 
            this.CmbFeatures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CmbFeatures.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.CmbFeatures.FormattingEnabled = true;
            this.CmbFeatures.Location = new System.Drawing.Point(0, 0);
            this.CmbFeatures.Name = "CmbFeatures";
            this.CmbFeatures.Size = new System.Drawing.Size(165, 288);
            this.CmbFeatures.TabIndex = 4;
            this.CmbFeatures.SelectedIndexChanged += new System.EventHandler(this.CmbFeatures_SelectedIndexChanged);
            // 
            // LvwFeatureProperty
            // 
            this.LvwFeatureProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LvwFeatureProperty.GridLines = true;
            this.LvwFeatureProperty.Location = new System.Drawing.Point(0, 0);
            this.LvwFeatureProperty.Name = "LvwFeatureProperty";
            this.LvwFeatureProperty.Size = new System.Drawing.Size(328, 288);
            this.LvwFeatureProperty.TabIndex = 2;
            this.LvwFeatureProperty.UseCompatibleStateImageBehavior = false;
            // 
            // myToolStrip
            // 
            this.myToolStrip.CanOverflow = false;
            this.myToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.myToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CmdFilterField,
            this.CmdOutFile,
            this.CmdReport,
            this.CmdOutMap,
            this.toolStripSeparator1,
            this.CmdClose});
            this.myToolStrip.Location = new System.Drawing.Point(3, 0);
            this.myToolStrip.Name = "myToolStrip";
            this.myToolStrip.Size = new System.Drawing.Size(321, 25);
            this.myToolStrip.TabIndex = 0;
            // 
            // CmdFilterField
            // 
            this.CmdFilterField.Image = SearchObjectRes.CmdFilterField;
            this.CmdFilterField.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CmdFilterField.Name = "CmdFilterField";
            this.CmdFilterField.Size = new System.Drawing.Size(75, 22);
            this.CmdFilterField.Text = "定义字段";
            this.CmdFilterField.Click += new System.EventHandler(this.CmdFilterField_Click);
            // 
            // CmdOutFile
            // 
            this.CmdOutFile.Image = SearchObjectRes.CmdOutFile;
            this.CmdOutFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CmdOutFile.Name = "CmdOutFile";
            this.CmdOutFile.Size = new System.Drawing.Size(75, 22);
            this.CmdOutFile.Text = "另存文本";
            this.CmdOutFile.Click += new System.EventHandler(this.CmdOutFile_Click);
            // 
            // CmdReport
            // 
            this.CmdReport.Image = SearchObjectRes.CmdReport;
            this.CmdReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CmdReport.Name = "CmdReport";
            this.CmdReport.Size = new System.Drawing.Size(51, 22);
            this.CmdReport.Text = "报表";
            // 
            // CmdOutMap
            // 
            this.CmdOutMap.Image = SearchObjectRes.CmdOutMap;
            this.CmdOutMap.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CmdOutMap.Name = "CmdOutMap";
            this.CmdOutMap.Size = new System.Drawing.Size(51, 22);
            this.CmdOutMap.Text = "出图";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // CmdClose
            // 
            this.CmdClose.Image = ((System.Drawing.Image)(resources.GetObject("CmdClose.Image")));
            this.CmdClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CmdClose.Name = "CmdClose";
            this.CmdClose.Size = new System.Drawing.Size(51, 22);
            this.CmdClose.Text = "关闭";
            this.CmdClose.Click += new System.EventHandler(this.CmdClose_Click);
            // 
            // FrmSearchResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(503, 318);
            this.Controls.Add(this.toolStripContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmSearchResult";
            this.Text = "查询结果明细";
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.myToolStrip.ResumeLayout(false);
            this.myToolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStrip myToolStrip;
        private System.Windows.Forms.ToolStripButton CmdOutFile;
        private System.Windows.Forms.ToolStripButton CmdReport;
        private System.Windows.Forms.ToolStripButton CmdOutMap;
        private System.Windows.Forms.ToolStripButton CmdFilterField;
        private System.Windows.Forms.ToolStripButton CmdClose;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.SaveFileDialog saveFileDlg;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ComboBox CmbFeatures;
        private System.Windows.Forms.ListView LvwFeatureProperty;
    }
}
