using IXVOTEC.TELVOZO.ZipName;

namespace IXVOTEC.TELVOZO.SearchObject
{
    partial class FrmSetSelectableLayers
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.CmbCoalseamsName = new System.Windows.Forms.ComboBox();
            this.LabCoalseam = new System.Windows.Forms.Label();
            this.ChkPubLayer = new System.Windows.Forms.CheckBox();
            this.ChkLstLayers = new System.Windows.Forms.CheckedListBox();
            this.BtnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // CmbCoalseamsName
            // 
            this.CmbCoalseamsName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbCoalseamsName.FormattingEnabled = true;
            this.CmbCoalseamsName.Location = new System.Drawing.Point(52, 11);
            this.CmbCoalseamsName.Name = "CmbCoalseamsName";
            this.CmbCoalseamsName.Size = new System.Drawing.Size(184, 20);
            this.CmbCoalseamsName.TabIndex = 17;
            this.CmbCoalseamsName.SelectedIndexChanged += new System.EventHandler(this.CmbCoalseamsName_SelectedIndexChanged);
            // 
            // LabCoalseam
            // 
            this.LabCoalseam.AutoSize = true;
            this.LabCoalseam.Location = new System.Drawing.Point(11, 15);
            this.LabCoalseam.Name = "LabCoalseam";
            this.LabCoalseam.Size = new System.Drawing.Size(35, 12);
            this.LabCoalseam.TabIndex = 18;
            this.LabCoalseam.Text = "煤层:";
            // 
            // ChkPubLayer
            // 
            this.ChkPubLayer.AutoSize = true;
            this.ChkPubLayer.Location = new System.Drawing.Point(52, 37);
            this.ChkPubLayer.Name = "ChkPubLayer";
            this.ChkPubLayer.Size = new System.Drawing.Size(72, 16);
            this.ChkPubLayer.TabIndex = 19;
            this.ChkPubLayer.Text = "基本图层";
            this.ChkPubLayer.UseVisualStyleBackColor = true;
            this.ChkPubLayer.CheckedChanged += new System.EventHandler(this.ChkPubLayer_CheckedChanged);
            // 
            // ChkLstLayers
            // 
            this.ChkLstLayers.CheckOnClick = true;
            this.ChkLstLayers.FormattingEnabled = true;
            this.ChkLstLayers.Location = new System.Drawing.Point(13, 62);
            this.ChkLstLayers.Name = "ChkLstLayers";
            this.ChkLstLayers.Size = new System.Drawing.Size(223, 260);
            this.ChkLstLayers.TabIndex = 20;
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(168, 326);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(57, 25);
            this.BtnClose.TabIndex = 23;
            this.BtnClose.Text = "完成";
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // FrmSetSelectableLayers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(249, 354);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.ChkLstLayers);
            this.Controls.Add(this.ChkPubLayer);
            this.Controls.Add(this.CmbCoalseamsName);
            this.Controls.Add(this.LabCoalseam);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmSetSelectableLayers";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置可以被查询的图层";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox CmbCoalseamsName;
        private System.Windows.Forms.Label LabCoalseam;
        private System.Windows.Forms.CheckBox ChkPubLayer;
        private System.Windows.Forms.CheckedListBox ChkLstLayers;
        private System.Windows.Forms.Button BtnClose;

        private CoalSeamInfo[] m_CoalSeamInfo;
        private string[][] m_SelectableLayer;
        private string[] m_LayerEnName;

        private int m_CboSelectedIndex = 0;
        private bool m_IsSaveSelectableLayerToArray;
    }
}
