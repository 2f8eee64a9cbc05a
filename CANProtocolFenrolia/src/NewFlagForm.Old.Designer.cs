namespace CANProtocolFenrolia
{
    partial class NewFlagForm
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

        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.editName = new DevExpress.XtraEditors.TextEdit();
            this.editSegWide = new DevExpress.XtraEditors.TextEdit();
            this.editValue = new DevExpress.XtraEditors.TextEdit();
            this.editStart = new DevExpress.XtraEditors.TextEdit();
            this.cbxDataPos = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.editName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editSegWide.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDataPos.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(21, 20);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(72, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "标志段名称：";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(21, 55);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(72, 14);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "段关联位置：";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(21, 92);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(84, 14);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "段起始位序号：";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(216, 55);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(36, 14);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "段宽：";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(216, 92);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(36, 14);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "段值：";
            // 
            // editName
            // 
            this.editName.Location = new System.Drawing.Point(106, 17);
            this.editName.Name = "editName";
            this.editName.Properties.MaxLength = 32;
            this.editName.Size = new System.Drawing.Size(238, 21);
            this.editName.TabIndex = 1;
            this.editName.Validated += new System.EventHandler(this.editName_Validated);
            this.editName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editName_KeyDown);
            // 
            // editSegWide
            // 
            this.editSegWide.Location = new System.Drawing.Point(254, 52);
            this.editSegWide.Name = "editSegWide";
            this.editSegWide.Properties.DisplayFormat.FormatString = "{0} Bit";
            this.editSegWide.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.editSegWide.Properties.Mask.EditMask = "d";
            this.editSegWide.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editSegWide.Size = new System.Drawing.Size(88, 21);
            this.editSegWide.TabIndex = 3;
            this.editSegWide.Validated += new System.EventHandler(this.editSegWide_Validated);
            this.editSegWide.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editName_KeyDown);
            // 
            // editValue
            // 
            this.editValue.Location = new System.Drawing.Point(254, 89);
            this.editValue.Name = "editValue";
            this.editValue.Properties.DisplayFormat.FormatString = "0x{0}";
            this.editValue.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.editValue.Properties.EditFormat.FormatString = "0x{0}";
            this.editValue.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.editValue.Size = new System.Drawing.Size(88, 21);
            this.editValue.TabIndex = 5;
            this.editValue.Validated += new System.EventHandler(this.editValue_Validated);
            this.editValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editName_KeyDown);
            // 
            // editStart
            // 
            this.editStart.Location = new System.Drawing.Point(106, 89);
            this.editStart.Name = "editStart";
            this.editStart.Properties.DisplayFormat.FormatString = "{0} Bit";
            this.editStart.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.editStart.Properties.Mask.EditMask = "d";
            this.editStart.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editStart.Size = new System.Drawing.Size(88, 21);
            this.editStart.TabIndex = 4;
            this.editStart.Validated += new System.EventHandler(this.editStart_Validated);
            this.editStart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editName_KeyDown);
            // 
            // cbxDataPos
            // 
            this.cbxDataPos.Location = new System.Drawing.Point(106, 52);
            this.cbxDataPos.Name = "cbxDataPos";
            this.cbxDataPos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxDataPos.Properties.Items.AddRange(new object[] {
            "帧ID",
            "帧数据"});
            this.cbxDataPos.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxDataPos.Size = new System.Drawing.Size(88, 21);
            this.cbxDataPos.TabIndex = 2;
            this.cbxDataPos.EditValueChanged += new System.EventHandler(this.cbxDataPos_EditValueChanged);
            this.cbxDataPos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editName_KeyDown);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(174, 141);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(264, 141);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            // 
            // NewFlagForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(359, 175);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cbxDataPos);
            this.Controls.Add(this.editStart);
            this.Controls.Add(this.editValue);
            this.Controls.Add(this.editSegWide);
            this.Controls.Add(this.editName);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "NewFlagForm";
            this.Text = "新建标志段";
            this.Load += new System.EventHandler(this.NewFlagForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.editName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editSegWide.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDataPos.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit editName;
        private DevExpress.XtraEditors.TextEdit editSegWide;
        private DevExpress.XtraEditors.TextEdit editValue;
        private DevExpress.XtraEditors.TextEdit editStart;
        private DevExpress.XtraEditors.ComboBoxEdit cbxDataPos;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
