namespace CANProtocolFenrolia
{
    partial class BaseInfoForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseInfoForm));
            this.editCycleTime = new DevExpress.XtraEditors.TextEdit();
            this.cbxDataLen = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbxType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbxFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.editName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.editCycleTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDataLen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // editCycleTime
            // 
            resources.ApplyResources(this.editCycleTime, "editCycleTime");
            this.editCycleTime.BackgroundImage = null;
            this.editCycleTime.EditValue = null;
            this.editCycleTime.Name = "editCycleTime";
            this.editCycleTime.Properties.AccessibleDescription = null;
            this.editCycleTime.Properties.AccessibleName = null;
            this.editCycleTime.Properties.AutoHeight = ((bool)(resources.GetObject("editCycleTime.Properties.AutoHeight")));
            this.editCycleTime.Properties.DisplayFormat.FormatString = "{0} ms";
            this.editCycleTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.editCycleTime.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("editCycleTime.Properties.Mask.AutoComplete")));
            this.editCycleTime.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("editCycleTime.Properties.Mask.BeepOnError")));
            this.editCycleTime.Properties.Mask.EditMask = resources.GetString("editCycleTime.Properties.Mask.EditMask");
            this.editCycleTime.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("editCycleTime.Properties.Mask.IgnoreMaskBlank")));
            this.editCycleTime.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("editCycleTime.Properties.Mask.MaskType")));
            this.editCycleTime.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("editCycleTime.Properties.Mask.PlaceHolder")));
            this.editCycleTime.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("editCycleTime.Properties.Mask.SaveLiteral")));
            this.editCycleTime.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("editCycleTime.Properties.Mask.ShowPlaceHolders")));
            this.editCycleTime.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("editCycleTime.Properties.Mask.UseMaskAsDisplayFormat")));
            this.editCycleTime.Properties.NullValuePrompt = resources.GetString("editCycleTime.Properties.NullValuePrompt");
            this.editCycleTime.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("editCycleTime.Properties.NullValuePromptShowForEmptyValue")));
            this.editCycleTime.Validated += new System.EventHandler(this.editCycleTime_Validated);
            this.editCycleTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editName_KeyDown);
            // 
            // cbxDataLen
            // 
            resources.ApplyResources(this.cbxDataLen, "cbxDataLen");
            this.cbxDataLen.BackgroundImage = null;
            this.cbxDataLen.EditValue = null;
            this.cbxDataLen.Name = "cbxDataLen";
            this.cbxDataLen.Properties.AccessibleDescription = null;
            this.cbxDataLen.Properties.AccessibleName = null;
            this.cbxDataLen.Properties.AutoHeight = ((bool)(resources.GetObject("cbxDataLen.Properties.AutoHeight")));
            this.cbxDataLen.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxDataLen.Properties.Buttons"))))});
            this.cbxDataLen.Properties.DisplayFormat.FormatString = "{0} Byte";
            this.cbxDataLen.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.cbxDataLen.Properties.Items.AddRange(new object[] {
            resources.GetString("cbxDataLen.Properties.Items"),
            resources.GetString("cbxDataLen.Properties.Items1"),
            resources.GetString("cbxDataLen.Properties.Items2"),
            resources.GetString("cbxDataLen.Properties.Items3"),
            resources.GetString("cbxDataLen.Properties.Items4"),
            resources.GetString("cbxDataLen.Properties.Items5"),
            resources.GetString("cbxDataLen.Properties.Items6"),
            resources.GetString("cbxDataLen.Properties.Items7"),
            resources.GetString("cbxDataLen.Properties.Items8")});
            this.cbxDataLen.Properties.NullValuePrompt = resources.GetString("cbxDataLen.Properties.NullValuePrompt");
            this.cbxDataLen.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbxDataLen.Properties.NullValuePromptShowForEmptyValue")));
            this.cbxDataLen.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbxDataLen.SelectedIndexChanged += new System.EventHandler(this.cbxDataLen_SelectedIndexChanged);
            this.cbxDataLen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editName_KeyDown);
            // 
            // cbxType
            // 
            resources.ApplyResources(this.cbxType, "cbxType");
            this.cbxType.BackgroundImage = null;
            this.cbxType.EditValue = null;
            this.cbxType.Name = "cbxType";
            this.cbxType.Properties.AccessibleDescription = null;
            this.cbxType.Properties.AccessibleName = null;
            this.cbxType.Properties.AutoHeight = ((bool)(resources.GetObject("cbxType.Properties.AutoHeight")));
            this.cbxType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxType.Properties.Buttons"))))});
            this.cbxType.Properties.Items.AddRange(new object[] {
            resources.GetString("cbxType.Properties.Items"),
            resources.GetString("cbxType.Properties.Items1"),
            resources.GetString("cbxType.Properties.Items2")});
            this.cbxType.Properties.NullValuePrompt = resources.GetString("cbxType.Properties.NullValuePrompt");
            this.cbxType.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbxType.Properties.NullValuePromptShowForEmptyValue")));
            this.cbxType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbxType.EditValueChanged += new System.EventHandler(this.cbxType_EditValueChanged);
            this.cbxType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editName_KeyDown);
            // 
            // cbxFormat
            // 
            resources.ApplyResources(this.cbxFormat, "cbxFormat");
            this.cbxFormat.BackgroundImage = null;
            this.cbxFormat.EditValue = null;
            this.cbxFormat.Name = "cbxFormat";
            this.cbxFormat.Properties.AccessibleDescription = null;
            this.cbxFormat.Properties.AccessibleName = null;
            this.cbxFormat.Properties.AutoHeight = ((bool)(resources.GetObject("cbxFormat.Properties.AutoHeight")));
            this.cbxFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxFormat.Properties.Buttons"))))});
            this.cbxFormat.Properties.Items.AddRange(new object[] {
            resources.GetString("cbxFormat.Properties.Items"),
            resources.GetString("cbxFormat.Properties.Items1"),
            resources.GetString("cbxFormat.Properties.Items2")});
            this.cbxFormat.Properties.NullValuePrompt = resources.GetString("cbxFormat.Properties.NullValuePrompt");
            this.cbxFormat.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbxFormat.Properties.NullValuePromptShowForEmptyValue")));
            this.cbxFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbxFormat.EditValueChanged += new System.EventHandler(this.cbxFormat_EditValueChanged);
            this.cbxFormat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editName_KeyDown);
            // 
            // editName
            // 
            resources.ApplyResources(this.editName, "editName");
            this.editName.BackgroundImage = null;
            this.editName.EditValue = null;
            this.editName.Name = "editName";
            this.editName.Properties.AccessibleDescription = null;
            this.editName.Properties.AccessibleName = null;
            this.editName.Properties.AutoHeight = ((bool)(resources.GetObject("editName.Properties.AutoHeight")));
            this.editName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("editName.Properties.Mask.AutoComplete")));
            this.editName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("editName.Properties.Mask.BeepOnError")));
            this.editName.Properties.Mask.EditMask = resources.GetString("editName.Properties.Mask.EditMask");
            this.editName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("editName.Properties.Mask.IgnoreMaskBlank")));
            this.editName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("editName.Properties.Mask.MaskType")));
            this.editName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("editName.Properties.Mask.PlaceHolder")));
            this.editName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("editName.Properties.Mask.SaveLiteral")));
            this.editName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("editName.Properties.Mask.ShowPlaceHolders")));
            this.editName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("editName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.editName.Properties.MaxLength = 32;
            this.editName.Properties.NullValuePrompt = resources.GetString("editName.Properties.NullValuePrompt");
            this.editName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("editName.Properties.NullValuePromptShowForEmptyValue")));
            this.editName.Validated += new System.EventHandler(this.editName_Validated);
            this.editName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editName_KeyDown);
            // 
            // labelControl5
            // 
            this.labelControl5.AccessibleDescription = null;
            this.labelControl5.AccessibleName = null;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Appearance.DisabledImage = null;
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            this.labelControl5.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl5.Appearance.GradientMode")));
            this.labelControl5.Appearance.HoverImage = null;
            this.labelControl5.Appearance.Image = null;
            this.labelControl5.Appearance.PressedImage = null;
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl4
            // 
            this.labelControl4.AccessibleDescription = null;
            this.labelControl4.AccessibleName = null;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Appearance.DisabledImage = null;
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            this.labelControl4.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl4.Appearance.GradientMode")));
            this.labelControl4.Appearance.HoverImage = null;
            this.labelControl4.Appearance.Image = null;
            this.labelControl4.Appearance.PressedImage = null;
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl3
            // 
            this.labelControl3.AccessibleDescription = null;
            this.labelControl3.AccessibleName = null;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Appearance.DisabledImage = null;
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            this.labelControl3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl3.Appearance.GradientMode")));
            this.labelControl3.Appearance.HoverImage = null;
            this.labelControl3.Appearance.Image = null;
            this.labelControl3.Appearance.PressedImage = null;
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl2
            // 
            this.labelControl2.AccessibleDescription = null;
            this.labelControl2.AccessibleName = null;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.DisabledImage = null;
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl2.Appearance.GradientMode")));
            this.labelControl2.Appearance.HoverImage = null;
            this.labelControl2.Appearance.Image = null;
            this.labelControl2.Appearance.PressedImage = null;
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.DisabledImage = null;
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl1.Appearance.GradientMode")));
            this.labelControl1.Appearance.HoverImage = null;
            this.labelControl1.Appearance.Image = null;
            this.labelControl1.Appearance.PressedImage = null;
            this.labelControl1.Name = "labelControl1";
            // 
            // BaseInfoForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.editCycleTime);
            this.Controls.Add(this.cbxDataLen);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.cbxType);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.cbxFormat);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.editName);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = null;
            this.Name = "BaseInfoForm";
            this.Load += new System.EventHandler(this.BaseInfoForm_Load);
            this.VisibleChanged += new System.EventHandler(this.BaseInfoForm_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.editCycleTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDataLen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit editName;
        private DevExpress.XtraEditors.TextEdit editCycleTime;
        private DevExpress.XtraEditors.ComboBoxEdit cbxDataLen;
        private DevExpress.XtraEditors.ComboBoxEdit cbxType;
        private DevExpress.XtraEditors.ComboBoxEdit cbxFormat;
    }
}
