namespace IXVOTEC.TELVOZO.SearchObject
{
    partial class FrmSelectionOptions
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
            this.components = new System.ComponentModel.Container();
            this.SOToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.CmbVLayer = new System.Windows.Forms.ComboBox();
            this.LabVLayer = new System.Windows.Forms.Label();
            this.TxtSelRadius = new System.Windows.Forms.TextBox();
            this.LabSelRadius = new System.Windows.Forms.Label();
            this.TxtMaxSelNums = new System.Windows.Forms.TextBox();
            this.LabMaxSelNums = new System.Windows.Forms.Label();
            this.TxtBufferRadius = new System.Windows.Forms.TextBox();
            this.LabBuffer = new System.Windows.Forms.Label();
            this.GrpSetSel = new System.Windows.Forms.GroupBox();
            this.LabSelColor = new System.Windows.Forms.Label();
            this.BtnSelColor = new System.Windows.Forms.Button();
            this.ChkOnOneLayer = new System.Windows.Forms.CheckBox();
            this.BtnApply = new System.Windows.Forms.Button();
            this.BtnReSet = new System.Windows.Forms.Button();
            this.BtnClose = new System.Windows.Forms.Button();
            this.dlgColor = new System.Windows.Forms.ColorDialog();
            this.GrpSetSel.SuspendLayout();
            this.SuspendLayout();
            // 
            // SOToolTip
            // 
            this.SOToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // CmbVLayer
            // 
            this.CmbVLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbVLayer.FormattingEnabled = true;
            this.CmbVLayer.Location = new System.Drawing.Point(116, 115);
            this.CmbVLayer.Name = "CmbVLayer";
            this.CmbVLayer.Size = new System.Drawing.Size(103, 20);
            this.CmbVLayer.TabIndex = 18;
            this.SOToolTip.SetToolTip(this.CmbVLayer, "是否只在可见图层上进行查询，或可以在任意图层上查询。");
            this.CmbVLayer.SelectedIndexChanged += new System.EventHandler(this.CmbVLayer_SelectedIndexChanged);
            // 
            // LabVLayer
            // 
            this.LabVLayer.AutoSize = true;
            this.LabVLayer.Location = new System.Drawing.Point(15, 119);
            this.LabVLayer.Name = "LabVLayer";
            this.LabVLayer.Size = new System.Drawing.Size(95, 12);
            this.LabVLayer.TabIndex = 17;
            this.LabVLayer.Text = "图层可见性要求:";
            this.SOToolTip.SetToolTip(this.LabVLayer, "是否只在可见图层上进行查询，或可以在任意图层上查询。");
            // 
            // TxtSelRadius
            // 
            this.TxtSelRadius.Location = new System.Drawing.Point(134, 83);
            this.TxtSelRadius.MaxLength = 10;
            this.TxtSelRadius.Name = "TxtSelRadius";
            this.TxtSelRadius.Size = new System.Drawing.Size(85, 21);
            this.TxtSelRadius.TabIndex = 16;
            this.TxtSelRadius.Text = "3";
            this.SOToolTip.SetToolTip(this.TxtSelRadius, "用鼠标点选图元时的容差大小。");
            this.TxtSelRadius.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtSelRadius_KeyPress);
            this.TxtSelRadius.TextChanged += new System.EventHandler(this.TxtSelRadius_TextChanged);
            // 
            // LabSelRadius
            // 
            this.LabSelRadius.AutoSize = true;
            this.LabSelRadius.Location = new System.Drawing.Point(15, 87);
            this.LabSelRadius.Name = "LabSelRadius";
            this.LabSelRadius.Size = new System.Drawing.Size(113, 12);
            this.LabSelRadius.TabIndex = 15;
            this.LabSelRadius.Text = "点选容差大小(Pix):";
            this.SOToolTip.SetToolTip(this.LabSelRadius, "用鼠标点选图元时的容差大小。");
            // 
            // TxtMaxSelNums
            // 
            this.TxtMaxSelNums.Location = new System.Drawing.Point(140, 51);
            this.TxtMaxSelNums.MaxLength = 10;
            this.TxtMaxSelNums.Name = "TxtMaxSelNums";
            this.TxtMaxSelNums.Size = new System.Drawing.Size(79, 21);
            this.TxtMaxSelNums.TabIndex = 14;
            this.TxtMaxSelNums.Text = "2000";
            this.SOToolTip.SetToolTip(this.TxtMaxSelNums, "每次选择集的最大图元个数。");
            this.TxtMaxSelNums.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtMaxSelNums_KeyPress);
            this.TxtMaxSelNums.TextChanged += new System.EventHandler(this.TxtMaxSelNums_TextChanged);
            // 
            // LabMaxSelNums
            // 
            this.LabMaxSelNums.AutoSize = true;
            this.LabMaxSelNums.Location = new System.Drawing.Point(15, 55);
            this.LabMaxSelNums.Name = "LabMaxSelNums";
            this.LabMaxSelNums.Size = new System.Drawing.Size(119, 12);
            this.LabMaxSelNums.TabIndex = 13;
            this.LabMaxSelNums.Text = "最大选择集数量(个):";
            this.SOToolTip.SetToolTip(this.LabMaxSelNums, "每次选择集的最大图元个数。");
            // 
            // TxtBufferRadius
            // 
            this.TxtBufferRadius.Location = new System.Drawing.Point(116, 19);
            this.TxtBufferRadius.MaxLength = 10;
            this.TxtBufferRadius.Name = "TxtBufferRadius";
            this.TxtBufferRadius.Size = new System.Drawing.Size(103, 21);
            this.TxtBufferRadius.TabIndex = 12;
            this.TxtBufferRadius.Text = "50";
            this.SOToolTip.SetToolTip(this.TxtBufferRadius, "设置进行“半径区域相交”查询的半径大小。");
            this.TxtBufferRadius.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtBufferRadius_KeyPress);
            this.TxtBufferRadius.TextChanged += new System.EventHandler(this.TxtBufferRadius_TextChanged);
            // 
            // LabBuffer
            // 
            this.LabBuffer.AutoSize = true;
            this.LabBuffer.Location = new System.Drawing.Point(15, 23);
            this.LabBuffer.Name = "LabBuffer";
            this.LabBuffer.Size = new System.Drawing.Size(95, 12);
            this.LabBuffer.TabIndex = 11;
            this.LabBuffer.Text = "缓冲区半径(米):";
            this.SOToolTip.SetToolTip(this.LabBuffer, "设置进行“半径区域相交”查询的半径大小。");
            // 
            // GrpSetSel
            // 
            this.GrpSetSel.Controls.Add(this.LabSelColor);
            this.GrpSetSel.Controls.Add(this.BtnSelColor);
            this.GrpSetSel.Controls.Add(this.ChkOnOneLayer);
            this.GrpSetSel.Controls.Add(this.CmbVLayer);
            this.GrpSetSel.Controls.Add(this.LabVLayer);
            this.GrpSetSel.Controls.Add(this.TxtSelRadius);
            this.GrpSetSel.Controls.Add(this.LabSelRadius);
            this.GrpSetSel.Controls.Add(this.TxtMaxSelNums);
            this.GrpSetSel.Controls.Add(this.LabMaxSelNums);
            this.GrpSetSel.Controls.Add(this.TxtBufferRadius);
            this.GrpSetSel.Controls.Add(this.LabBuffer);
            this.GrpSetSel.Location = new System.Drawing.Point(10, 0);
            this.GrpSetSel.Name = "GrpSetSel";
            this.GrpSetSel.Size = new System.Drawing.Size(235, 227);
            this.GrpSetSel.TabIndex = 11;
            this.GrpSetSel.TabStop = false;
            // 
            // LabSelColor
            // 
            this.LabSelColor.BackColor = System.Drawing.Color.Cyan;
            this.LabSelColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LabSelColor.Location = new System.Drawing.Point(164, 188);
            this.LabSelColor.Name = "LabSelColor";
            this.LabSelColor.Size = new System.Drawing.Size(43, 25);
            this.LabSelColor.TabIndex = 21;
            // 
            // BtnSelColor
            // 
            this.BtnSelColor.Location = new System.Drawing.Point(15, 187);
            this.BtnSelColor.Name = "BtnSelColor";
            this.BtnSelColor.Size = new System.Drawing.Size(141, 27);
            this.BtnSelColor.TabIndex = 20;
            this.BtnSelColor.Text = "被选择图元的表现颜色";
            this.BtnSelColor.UseVisualStyleBackColor = true;
            this.BtnSelColor.Click += new System.EventHandler(this.BtnSelColor_Click);
            // 
            // ChkOnOneLayer
            // 
            this.ChkOnOneLayer.AutoSize = true;
            this.ChkOnOneLayer.Checked = true;
            this.ChkOnOneLayer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkOnOneLayer.Enabled = false;
            this.ChkOnOneLayer.Location = new System.Drawing.Point(15, 151);
            this.ChkOnOneLayer.Name = "ChkOnOneLayer";
            this.ChkOnOneLayer.Size = new System.Drawing.Size(192, 16);
            this.ChkOnOneLayer.TabIndex = 19;
            this.ChkOnOneLayer.Text = "一次只能在一个图层上进行查询";
            this.ChkOnOneLayer.UseVisualStyleBackColor = true;
            this.ChkOnOneLayer.CheckedChanged += new System.EventHandler(this.ChkOnOneLayer_CheckedChanged);
            // 
            // BtnApply
            // 
            this.BtnApply.Location = new System.Drawing.Point(25, 243);
            this.BtnApply.Name = "BtnApply";
            this.BtnApply.Size = new System.Drawing.Size(57, 25);
            this.BtnApply.TabIndex = 12;
            this.BtnApply.Text = "应用";
            this.BtnApply.UseVisualStyleBackColor = true;
            this.BtnApply.Click += new System.EventHandler(this.BtnApply_Click);
            // 
            // BtnReSet
            // 
            this.BtnReSet.Location = new System.Drawing.Point(98, 243);
            this.BtnReSet.Name = "BtnReSet";
            this.BtnReSet.Size = new System.Drawing.Size(57, 25);
            this.BtnReSet.TabIndex = 13;
            this.BtnReSet.Text = "重置";
            this.BtnReSet.UseVisualStyleBackColor = true;
            this.BtnReSet.Click += new System.EventHandler(this.BtnReSet_Click);
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(171, 243);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(57, 25);
            this.BtnClose.TabIndex = 14;
            this.BtnClose.Text = "关闭";
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // FrmSelectionOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(255, 281);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.BtnReSet);
            this.Controls.Add(this.BtnApply);
            this.Controls.Add(this.GrpSetSel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmSelectionOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选项设置";
            this.GrpSetSel.ResumeLayout(false);
            this.GrpSetSel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip SOToolTip;
        private System.Windows.Forms.GroupBox GrpSetSel;
        private System.Windows.Forms.Label LabSelColor;
        private System.Windows.Forms.Button BtnSelColor;
        private System.Windows.Forms.CheckBox ChkOnOneLayer;
        private System.Windows.Forms.ComboBox CmbVLayer;
        private System.Windows.Forms.Label LabVLayer;
        private System.Windows.Forms.TextBox TxtSelRadius;
        private System.Windows.Forms.Label LabSelRadius;
        private System.Windows.Forms.TextBox TxtMaxSelNums;
        private System.Windows.Forms.Label LabMaxSelNums;
        private System.Windows.Forms.TextBox TxtBufferRadius;
        private System.Windows.Forms.Label LabBuffer;
        private System.Windows.Forms.Button BtnApply;
        private System.Windows.Forms.Button BtnReSet;
        private System.Windows.Forms.Button BtnClose;
        private System.Windows.Forms.ColorDialog dlgColor;

    }
}
