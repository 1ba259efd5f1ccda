namespace IXVOTEC.TELVOZO.SearchObject
{
    partial class FrmSearchBySpatialTopology
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.CmbCoalseamsName = new System.Windows.Forms.ComboBox();
            this.CmbLayersName = new System.Windows.Forms.ComboBox();
            this.CmbTopoMethod = new System.Windows.Forms.ComboBox();
            this.GrpSearchOut = new System.Windows.Forms.GroupBox();
            this.lvwSearchOut = new System.Windows.Forms.ListView();
            this.btnSearchOptionSetting = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOutPut = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.chklstFeature = new System.Windows.Forms.CheckedListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbLayersNameSearch = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnSetSelectableLayer = new System.Windows.Forms.Button();
            this.ChkVLayer = new System.Windows.Forms.CheckBox();
            this.btnSearchOut = new System.Windows.Forms.Button();
            this.GrpSearchOut.SuspendLayout();
            this.SuspendLayout();
            // 
            // CmbCoalseamsName
            // 
            this.CmbCoalseamsName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbCoalseamsName.FormattingEnabled = true;
            this.CmbCoalseamsName.Location = new System.Drawing.Point(12, 40);
            this.CmbCoalseamsName.Name = "CmbCoalseamsName";
            this.CmbCoalseamsName.Size = new System.Drawing.Size(314, 20);
            this.CmbCoalseamsName.TabIndex = 12;
            this.CmbCoalseamsName.SelectedIndexChanged += new System.EventHandler(this.CmbCoalseamsName_SelectedIndexChanged);
            // 
            // CmbLayersName
            // 
            this.CmbLayersName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbLayersName.FormattingEnabled = true;
            this.CmbLayersName.Location = new System.Drawing.Point(12, 106);
            this.CmbLayersName.Name = "CmbLayersName";
            this.CmbLayersName.Size = new System.Drawing.Size(314, 20);
            this.CmbLayersName.TabIndex = 13;
            this.CmbLayersName.SelectedIndexChanged += new System.EventHandler(this.CmbLayersName_SelectedIndexChanged);
            // 
            // CmbTopoMethod
            // 
            this.CmbTopoMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbTopoMethod.FormattingEnabled = true;
            this.CmbTopoMethod.Location = new System.Drawing.Point(11, 241);
            this.CmbTopoMethod.Name = "CmbTopoMethod";
            this.CmbTopoMethod.Size = new System.Drawing.Size(315, 20);
            this.CmbTopoMethod.TabIndex = 17;
            // 
            // GrpSearchOut
            // 
            this.GrpSearchOut.Controls.Add(this.lvwSearchOut);
            this.GrpSearchOut.Location = new System.Drawing.Point(11, 324);
            this.GrpSearchOut.Name = "GrpSearchOut";
            this.GrpSearchOut.Size = new System.Drawing.Size(315, 151);
            this.GrpSearchOut.TabIndex = 20;
            this.GrpSearchOut.TabStop = false;
            this.GrpSearchOut.Text = "查询结果";
            // 
            // lvwSearchOut
            // 
            this.lvwSearchOut.GridLines = true;
            this.lvwSearchOut.Location = new System.Drawing.Point(6, 14);
            this.lvwSearchOut.Name = "lvwSearchOut";
            this.lvwSearchOut.Size = new System.Drawing.Size(303, 131);
            this.lvwSearchOut.TabIndex = 0;
            this.lvwSearchOut.UseCompatibleStateImageBehavior = false;
            this.lvwSearchOut.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwSearchOut_MouseClick);
            // 
            // btnSearchOptionSetting
            // 
            this.btnSearchOptionSetting.Location = new System.Drawing.Point(18, 477);
            this.btnSearchOptionSetting.Name = "btnSearchOptionSetting";
            this.btnSearchOptionSetting.Size = new System.Drawing.Size(65, 23);
            this.btnSearchOptionSetting.TabIndex = 21;
            this.btnSearchOptionSetting.Text = "查询选项";
            this.btnSearchOptionSetting.UseVisualStyleBackColor = true;
            this.btnSearchOptionSetting.Click += new System.EventHandler(this.btnSearchOptionSetting_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(261, 477);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(54, 23);
            this.btnClose.TabIndex = 21;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOutPut
            // 
            this.btnOutPut.Location = new System.Drawing.Point(154, 477);
            this.btnOutPut.Name = "btnOutPut";
            this.btnOutPut.Size = new System.Drawing.Size(54, 23);
            this.btnOutPut.TabIndex = 21;
            this.btnOutPut.Text = "输出";
            this.btnOutPut.UseVisualStyleBackColor = true;
            this.btnOutPut.Click += new System.EventHandler(this.btnOutPut_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(365, 12);
            this.label1.TabIndex = 22;
            this.label1.Text = "这个功能让你根据不同图层之间图元的空间关系查询符合要求的图元";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 12);
            this.label2.TabIndex = 22;
            this.label2.Text = "从以下煤层:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 12);
            this.label4.TabIndex = 22;
            this.label4.Text = "的以下图层:";
            // 
            // chklstFeature
            // 
            this.chklstFeature.FormattingEnabled = true;
            this.chklstFeature.Location = new System.Drawing.Point(11, 149);
            this.chklstFeature.Name = "chklstFeature";
            this.chklstFeature.Size = new System.Drawing.Size(315, 84);
            this.chklstFeature.TabIndex = 23;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 132);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 12);
            this.label3.TabIndex = 22;
            this.label3.Text = "的以下图元:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 267);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 12);
            this.label5.TabIndex = 22;
            this.label5.Text = "的以下图层:";
            // 
            // cmbLayersNameSearch
            // 
            this.cmbLayersNameSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLayersNameSearch.FormattingEnabled = true;
            this.cmbLayersNameSearch.Location = new System.Drawing.Point(12, 282);
            this.cmbLayersNameSearch.Name = "cmbLayersNameSearch";
            this.cmbLayersNameSearch.Size = new System.Drawing.Size(314, 20);
            this.cmbLayersNameSearch.TabIndex = 13;
            this.cmbLayersNameSearch.SelectedIndexChanged += new System.EventHandler(this.cmbLayersNameSearch_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 308);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 12);
            this.label6.TabIndex = 22;
            this.label6.Text = "的图元:";
            // 
            // btnSetSelectableLayer
            // 
            this.btnSetSelectableLayer.Location = new System.Drawing.Point(85, 477);
            this.btnSetSelectableLayer.Name = "btnSetSelectableLayer";
            this.btnSetSelectableLayer.Size = new System.Drawing.Size(65, 23);
            this.btnSetSelectableLayer.TabIndex = 21;
            this.btnSetSelectableLayer.Text = "可选图层";
            this.btnSetSelectableLayer.UseVisualStyleBackColor = true;
            this.btnSetSelectableLayer.Click += new System.EventHandler(this.btnSetSelectableLayer_Click);
            // 
            // ChkVLayer
            // 
            this.ChkVLayer.AutoSize = true;
            this.ChkVLayer.Location = new System.Drawing.Point(13, 64);
            this.ChkVLayer.Name = "ChkVLayer";
            this.ChkVLayer.Size = new System.Drawing.Size(108, 16);
            this.ChkVLayer.TabIndex = 24;
            this.ChkVLayer.Text = "仅针对可见图层";
            this.ChkVLayer.UseVisualStyleBackColor = true;
            this.ChkVLayer.CheckedChanged += new System.EventHandler(this.ChkVLayer_CheckedChanged);
            // 
            // btnSearchOut
            // 
            this.btnSearchOut.Location = new System.Drawing.Point(209, 477);
            this.btnSearchOut.Name = "btnSearchOut";
            this.btnSearchOut.Size = new System.Drawing.Size(51, 23);
            this.btnSearchOut.TabIndex = 21;
            this.btnSearchOut.Text = "查询";
            this.btnSearchOut.UseVisualStyleBackColor = true;
            this.btnSearchOut.Click += new System.EventHandler(this.btnSearchOut_Click);
            // 
            // FrmSearchBySpatialTopology
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(337, 505);
            this.Controls.Add(this.ChkVLayer);
            this.Controls.Add(this.chklstFeature);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSearchOut);
            this.Controls.Add(this.btnOutPut);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSetSelectableLayer);
            this.Controls.Add(this.btnSearchOptionSetting);
            this.Controls.Add(this.GrpSearchOut);
            this.Controls.Add(this.CmbTopoMethod);
            this.Controls.Add(this.CmbCoalseamsName);
            this.Controls.Add(this.cmbLayersNameSearch);
            this.Controls.Add(this.CmbLayersName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmSearchBySpatialTopology";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "拓扑查询";
            this.GrpSearchOut.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ComboBox CmbCoalseamsName;
        private System.Windows.Forms.ComboBox CmbLayersName;
        private System.Windows.Forms.ComboBox CmbTopoMethod;
        private System.Windows.Forms.GroupBox GrpSearchOut;
        private System.Windows.Forms.Button btnSearchOptionSetting;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOutPut;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckedListBox chklstFeature;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbLayersNameSearch;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnSetSelectableLayer;
        private System.Windows.Forms.ListView lvwSearchOut;
        private System.Windows.Forms.CheckBox ChkVLayer;
        private System.Windows.Forms.Button btnSearchOut;
    }
}
