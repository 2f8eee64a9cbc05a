namespace CANProtocolFenrolia
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraTreeList.Nodes;
    using System;

    partial class SingleForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SingleForm));
            this.editName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cbxStateValue = new DevExpress.XtraEditors.ComboBoxEdit();
            this.editUnit = new DevExpress.XtraEditors.TextEdit();
            this.editMaxvalue = new DevExpress.XtraEditors.TextEdit();
            this.editMinvalue = new DevExpress.XtraEditors.TextEdit();
            this.editOffset = new DevExpress.XtraEditors.TextEdit();
            this.editFactor = new DevExpress.XtraEditors.TextEdit();
            this.editWide = new DevExpress.XtraEditors.TextEdit();
            this.editStart = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.editDescription = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.cbxSeqType = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.editName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxStateValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editMaxvalue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editMinvalue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editFactor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editWide.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSeqType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // editName
            // 
            resources.ApplyResources(this.editName, "editName");
            this.editName.BackgroundImage = null;
            this.editName.EditValue = null;
            this.editName.Name = "editName";
            this.editName.Properties.AccessibleDescription = null;
            this.editName.Properties.AccessibleName = null;
            this.editName.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("editName.Properties.Appearance.Font")));
            this.editName.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("editName.Properties.Appearance.GradientMode")));
            this.editName.Properties.Appearance.Image = null;
            this.editName.Properties.Appearance.Options.UseFont = true;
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
            this.editName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editName_KeyPress);
            this.editName.Validated += new System.EventHandler(this.editName_Validated);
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
            // cbxStateValue
            // 
            resources.ApplyResources(this.cbxStateValue, "cbxStateValue");
            this.cbxStateValue.BackgroundImage = null;
            this.cbxStateValue.EditValue = null;
            this.cbxStateValue.Name = "cbxStateValue";
            this.cbxStateValue.Properties.AccessibleDescription = null;
            this.cbxStateValue.Properties.AccessibleName = null;
            this.cbxStateValue.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cbxStateValue.Properties.Appearance.Font")));
            this.cbxStateValue.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cbxStateValue.Properties.Appearance.GradientMode")));
            this.cbxStateValue.Properties.Appearance.Image = null;
            this.cbxStateValue.Properties.Appearance.Options.UseFont = true;
            this.cbxStateValue.Properties.AutoHeight = ((bool)(resources.GetObject("cbxStateValue.Properties.AutoHeight")));
            this.cbxStateValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxStateValue.Properties.Buttons"))))});
            this.cbxStateValue.Properties.NullValuePrompt = resources.GetString("cbxStateValue.Properties.NullValuePrompt");
            this.cbxStateValue.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbxStateValue.Properties.NullValuePromptShowForEmptyValue")));
            this.cbxStateValue.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxStateValue.EditValueChanged += new System.EventHandler(this.cbxStateValue_EditValueChanged);
            this.cbxStateValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editName_KeyPress);
            // 
            // editUnit
            // 
            resources.ApplyResources(this.editUnit, "editUnit");
            this.editUnit.BackgroundImage = null;
            this.editUnit.EditValue = null;
            this.editUnit.Name = "editUnit";
            this.editUnit.Properties.AccessibleDescription = null;
            this.editUnit.Properties.AccessibleName = null;
            this.editUnit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("editUnit.Properties.Appearance.Font")));
            this.editUnit.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("editUnit.Properties.Appearance.GradientMode")));
            this.editUnit.Properties.Appearance.Image = null;
            this.editUnit.Properties.Appearance.Options.UseFont = true;
            this.editUnit.Properties.AutoHeight = ((bool)(resources.GetObject("editUnit.Properties.AutoHeight")));
            this.editUnit.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("editUnit.Properties.Mask.AutoComplete")));
            this.editUnit.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("editUnit.Properties.Mask.BeepOnError")));
            this.editUnit.Properties.Mask.EditMask = resources.GetString("editUnit.Properties.Mask.EditMask");
            this.editUnit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("editUnit.Properties.Mask.IgnoreMaskBlank")));
            this.editUnit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("editUnit.Properties.Mask.MaskType")));
            this.editUnit.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("editUnit.Properties.Mask.PlaceHolder")));
            this.editUnit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("editUnit.Properties.Mask.SaveLiteral")));
            this.editUnit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("editUnit.Properties.Mask.ShowPlaceHolders")));
            this.editUnit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("editUnit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.editUnit.Properties.MaxLength = 32;
            this.editUnit.Properties.NullValuePrompt = resources.GetString("editUnit.Properties.NullValuePrompt");
            this.editUnit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("editUnit.Properties.NullValuePromptShowForEmptyValue")));
            this.editUnit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editName_KeyPress);
            this.editUnit.Validated += new System.EventHandler(this.editUnit_Validated);
            // 
            // editMaxvalue
            // 
            resources.ApplyResources(this.editMaxvalue, "editMaxvalue");
            this.editMaxvalue.BackgroundImage = null;
            this.editMaxvalue.EditValue = null;
            this.editMaxvalue.Name = "editMaxvalue";
            this.editMaxvalue.Properties.AccessibleDescription = null;
            this.editMaxvalue.Properties.AccessibleName = null;
            this.editMaxvalue.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("editMaxvalue.Properties.Appearance.Font")));
            this.editMaxvalue.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("editMaxvalue.Properties.Appearance.GradientMode")));
            this.editMaxvalue.Properties.Appearance.Image = null;
            this.editMaxvalue.Properties.Appearance.Options.UseFont = true;
            this.editMaxvalue.Properties.AutoHeight = ((bool)(resources.GetObject("editMaxvalue.Properties.AutoHeight")));
            this.editMaxvalue.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("editMaxvalue.Properties.Mask.AutoComplete")));
            this.editMaxvalue.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("editMaxvalue.Properties.Mask.BeepOnError")));
            this.editMaxvalue.Properties.Mask.EditMask = resources.GetString("editMaxvalue.Properties.Mask.EditMask");
            this.editMaxvalue.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("editMaxvalue.Properties.Mask.IgnoreMaskBlank")));
            this.editMaxvalue.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("editMaxvalue.Properties.Mask.MaskType")));
            this.editMaxvalue.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("editMaxvalue.Properties.Mask.PlaceHolder")));
            this.editMaxvalue.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("editMaxvalue.Properties.Mask.SaveLiteral")));
            this.editMaxvalue.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("editMaxvalue.Properties.Mask.ShowPlaceHolders")));
            this.editMaxvalue.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("editMaxvalue.Properties.Mask.UseMaskAsDisplayFormat")));
            this.editMaxvalue.Properties.NullValuePrompt = resources.GetString("editMaxvalue.Properties.NullValuePrompt");
            this.editMaxvalue.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("editMaxvalue.Properties.NullValuePromptShowForEmptyValue")));
            this.editMaxvalue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editName_KeyPress);
            this.editMaxvalue.Validated += new System.EventHandler(this.editMaxvalue_Validated);
            // 
            // editMinvalue
            // 
            resources.ApplyResources(this.editMinvalue, "editMinvalue");
            this.editMinvalue.BackgroundImage = null;
            this.editMinvalue.EditValue = null;
            this.editMinvalue.Name = "editMinvalue";
            this.editMinvalue.Properties.AccessibleDescription = null;
            this.editMinvalue.Properties.AccessibleName = null;
            this.editMinvalue.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("editMinvalue.Properties.Appearance.Font")));
            this.editMinvalue.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("editMinvalue.Properties.Appearance.GradientMode")));
            this.editMinvalue.Properties.Appearance.Image = null;
            this.editMinvalue.Properties.Appearance.Options.UseFont = true;
            this.editMinvalue.Properties.AutoHeight = ((bool)(resources.GetObject("editMinvalue.Properties.AutoHeight")));
            this.editMinvalue.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("editMinvalue.Properties.Mask.AutoComplete")));
            this.editMinvalue.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("editMinvalue.Properties.Mask.BeepOnError")));
            this.editMinvalue.Properties.Mask.EditMask = resources.GetString("editMinvalue.Properties.Mask.EditMask");
            this.editMinvalue.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("editMinvalue.Properties.Mask.IgnoreMaskBlank")));
            this.editMinvalue.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("editMinvalue.Properties.Mask.MaskType")));
            this.editMinvalue.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("editMinvalue.Properties.Mask.PlaceHolder")));
            this.editMinvalue.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("editMinvalue.Properties.Mask.SaveLiteral")));
            this.editMinvalue.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("editMinvalue.Properties.Mask.ShowPlaceHolders")));
            this.editMinvalue.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("editMinvalue.Properties.Mask.UseMaskAsDisplayFormat")));
            this.editMinvalue.Properties.NullValuePrompt = resources.GetString("editMinvalue.Properties.NullValuePrompt");
            this.editMinvalue.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("editMinvalue.Properties.NullValuePromptShowForEmptyValue")));
            this.editMinvalue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editName_KeyPress);
            this.editMinvalue.Validated += new System.EventHandler(this.editMinvalue_Validated);
            // 
            // editOffset
            // 
            resources.ApplyResources(this.editOffset, "editOffset");
            this.editOffset.BackgroundImage = null;
            this.editOffset.EditValue = null;
            this.editOffset.Name = "editOffset";
            this.editOffset.Properties.AccessibleDescription = null;
            this.editOffset.Properties.AccessibleName = null;
            this.editOffset.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("editOffset.Properties.Appearance.Font")));
            this.editOffset.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("editOffset.Properties.Appearance.GradientMode")));
            this.editOffset.Properties.Appearance.Image = null;
            this.editOffset.Properties.Appearance.Options.UseFont = true;
            this.editOffset.Properties.AutoHeight = ((bool)(resources.GetObject("editOffset.Properties.AutoHeight")));
            this.editOffset.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("editOffset.Properties.Mask.AutoComplete")));
            this.editOffset.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("editOffset.Properties.Mask.BeepOnError")));
            this.editOffset.Properties.Mask.EditMask = resources.GetString("editOffset.Properties.Mask.EditMask");
            this.editOffset.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("editOffset.Properties.Mask.IgnoreMaskBlank")));
            this.editOffset.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("editOffset.Properties.Mask.MaskType")));
            this.editOffset.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("editOffset.Properties.Mask.PlaceHolder")));
            this.editOffset.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("editOffset.Properties.Mask.SaveLiteral")));
            this.editOffset.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("editOffset.Properties.Mask.ShowPlaceHolders")));
            this.editOffset.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("editOffset.Properties.Mask.UseMaskAsDisplayFormat")));
            this.editOffset.Properties.NullValuePrompt = resources.GetString("editOffset.Properties.NullValuePrompt");
            this.editOffset.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("editOffset.Properties.NullValuePromptShowForEmptyValue")));
            this.editOffset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editName_KeyPress);
            this.editOffset.Validated += new System.EventHandler(this.editOffset_Validated);
            // 
            // editFactor
            // 
            resources.ApplyResources(this.editFactor, "editFactor");
            this.editFactor.BackgroundImage = null;
            this.editFactor.EditValue = null;
            this.editFactor.Name = "editFactor";
            this.editFactor.Properties.AccessibleDescription = null;
            this.editFactor.Properties.AccessibleName = null;
            this.editFactor.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("editFactor.Properties.Appearance.Font")));
            this.editFactor.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("editFactor.Properties.Appearance.GradientMode")));
            this.editFactor.Properties.Appearance.Image = null;
            this.editFactor.Properties.Appearance.Options.UseFont = true;
            this.editFactor.Properties.AutoHeight = ((bool)(resources.GetObject("editFactor.Properties.AutoHeight")));
            this.editFactor.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("editFactor.Properties.Mask.AutoComplete")));
            this.editFactor.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("editFactor.Properties.Mask.BeepOnError")));
            this.editFactor.Properties.Mask.EditMask = resources.GetString("editFactor.Properties.Mask.EditMask");
            this.editFactor.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("editFactor.Properties.Mask.IgnoreMaskBlank")));
            this.editFactor.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("editFactor.Properties.Mask.MaskType")));
            this.editFactor.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("editFactor.Properties.Mask.PlaceHolder")));
            this.editFactor.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("editFactor.Properties.Mask.SaveLiteral")));
            this.editFactor.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("editFactor.Properties.Mask.ShowPlaceHolders")));
            this.editFactor.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("editFactor.Properties.Mask.UseMaskAsDisplayFormat")));
            this.editFactor.Properties.NullValuePrompt = resources.GetString("editFactor.Properties.NullValuePrompt");
            this.editFactor.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("editFactor.Properties.NullValuePromptShowForEmptyValue")));
            this.editFactor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editName_KeyPress);
            this.editFactor.Validated += new System.EventHandler(this.editFactor_Validated);
            // 
            // editWide
            // 
            resources.ApplyResources(this.editWide, "editWide");
            this.editWide.BackgroundImage = null;
            this.editWide.EditValue = null;
            this.editWide.Name = "editWide";
            this.editWide.Properties.AccessibleDescription = null;
            this.editWide.Properties.AccessibleName = null;
            this.editWide.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("editWide.Properties.Appearance.Font")));
            this.editWide.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("editWide.Properties.Appearance.GradientMode")));
            this.editWide.Properties.Appearance.Image = null;
            this.editWide.Properties.Appearance.Options.UseFont = true;
            this.editWide.Properties.AutoHeight = ((bool)(resources.GetObject("editWide.Properties.AutoHeight")));
            this.editWide.Properties.DisplayFormat.FormatString = "{0} Bit";
            this.editWide.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.editWide.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("editWide.Properties.Mask.AutoComplete")));
            this.editWide.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("editWide.Properties.Mask.BeepOnError")));
            this.editWide.Properties.Mask.EditMask = resources.GetString("editWide.Properties.Mask.EditMask");
            this.editWide.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("editWide.Properties.Mask.IgnoreMaskBlank")));
            this.editWide.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("editWide.Properties.Mask.MaskType")));
            this.editWide.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("editWide.Properties.Mask.PlaceHolder")));
            this.editWide.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("editWide.Properties.Mask.SaveLiteral")));
            this.editWide.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("editWide.Properties.Mask.ShowPlaceHolders")));
            this.editWide.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("editWide.Properties.Mask.UseMaskAsDisplayFormat")));
            this.editWide.Properties.NullValuePrompt = resources.GetString("editWide.Properties.NullValuePrompt");
            this.editWide.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("editWide.Properties.NullValuePromptShowForEmptyValue")));
            this.editWide.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editName_KeyPress);
            this.editWide.Validated += new System.EventHandler(this.editWide_Validated);
            // 
            // editStart
            // 
            resources.ApplyResources(this.editStart, "editStart");
            this.editStart.BackgroundImage = null;
            this.editStart.EditValue = null;
            this.editStart.Name = "editStart";
            this.editStart.Properties.AccessibleDescription = null;
            this.editStart.Properties.AccessibleName = null;
            this.editStart.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("editStart.Properties.Appearance.Font")));
            this.editStart.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("editStart.Properties.Appearance.GradientMode")));
            this.editStart.Properties.Appearance.Image = null;
            this.editStart.Properties.Appearance.Options.UseFont = true;
            this.editStart.Properties.AutoHeight = ((bool)(resources.GetObject("editStart.Properties.AutoHeight")));
            this.editStart.Properties.DisplayFormat.FormatString = "{0} Bit";
            this.editStart.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.editStart.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("editStart.Properties.Mask.AutoComplete")));
            this.editStart.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("editStart.Properties.Mask.BeepOnError")));
            this.editStart.Properties.Mask.EditMask = resources.GetString("editStart.Properties.Mask.EditMask");
            this.editStart.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("editStart.Properties.Mask.IgnoreMaskBlank")));
            this.editStart.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("editStart.Properties.Mask.MaskType")));
            this.editStart.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("editStart.Properties.Mask.PlaceHolder")));
            this.editStart.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("editStart.Properties.Mask.SaveLiteral")));
            this.editStart.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("editStart.Properties.Mask.ShowPlaceHolders")));
            this.editStart.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("editStart.Properties.Mask.UseMaskAsDisplayFormat")));
            this.editStart.Properties.NullValuePrompt = resources.GetString("editStart.Properties.NullValuePrompt");
            this.editStart.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("editStart.Properties.NullValuePromptShowForEmptyValue")));
            this.editStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editName_KeyPress);
            this.editStart.Validated += new System.EventHandler(this.editStart_Validated);
            // 
            // labelControl9
            // 
            this.labelControl9.AccessibleDescription = null;
            this.labelControl9.AccessibleName = null;
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Appearance.DisabledImage = null;
            this.labelControl9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl9.Appearance.Font")));
            this.labelControl9.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl9.Appearance.GradientMode")));
            this.labelControl9.Appearance.HoverImage = null;
            this.labelControl9.Appearance.Image = null;
            this.labelControl9.Appearance.PressedImage = null;
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl8
            // 
            this.labelControl8.AccessibleDescription = null;
            this.labelControl8.AccessibleName = null;
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Appearance.DisabledImage = null;
            this.labelControl8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl8.Appearance.Font")));
            this.labelControl8.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl8.Appearance.GradientMode")));
            this.labelControl8.Appearance.HoverImage = null;
            this.labelControl8.Appearance.Image = null;
            this.labelControl8.Appearance.PressedImage = null;
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl7
            // 
            this.labelControl7.AccessibleDescription = null;
            this.labelControl7.AccessibleName = null;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Appearance.DisabledImage = null;
            this.labelControl7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl7.Appearance.Font")));
            this.labelControl7.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl7.Appearance.GradientMode")));
            this.labelControl7.Appearance.HoverImage = null;
            this.labelControl7.Appearance.Image = null;
            this.labelControl7.Appearance.PressedImage = null;
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl6
            // 
            this.labelControl6.AccessibleDescription = null;
            this.labelControl6.AccessibleName = null;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Appearance.DisabledImage = null;
            this.labelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl6.Appearance.Font")));
            this.labelControl6.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl6.Appearance.GradientMode")));
            this.labelControl6.Appearance.HoverImage = null;
            this.labelControl6.Appearance.Image = null;
            this.labelControl6.Appearance.PressedImage = null;
            this.labelControl6.Name = "labelControl6";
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
            // editDescription
            // 
            resources.ApplyResources(this.editDescription, "editDescription");
            this.editDescription.BackgroundImage = null;
            this.editDescription.EditValue = null;
            this.editDescription.Name = "editDescription";
            this.editDescription.Properties.AccessibleDescription = null;
            this.editDescription.Properties.AccessibleName = null;
            this.editDescription.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("editDescription.Properties.Appearance.Font")));
            this.editDescription.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("editDescription.Properties.Appearance.GradientMode")));
            this.editDescription.Properties.Appearance.Image = null;
            this.editDescription.Properties.Appearance.Options.UseFont = true;
            this.editDescription.Properties.AutoHeight = ((bool)(resources.GetObject("editDescription.Properties.AutoHeight")));
            this.editDescription.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("editDescription.Properties.Mask.AutoComplete")));
            this.editDescription.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("editDescription.Properties.Mask.BeepOnError")));
            this.editDescription.Properties.Mask.EditMask = resources.GetString("editDescription.Properties.Mask.EditMask");
            this.editDescription.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("editDescription.Properties.Mask.IgnoreMaskBlank")));
            this.editDescription.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("editDescription.Properties.Mask.MaskType")));
            this.editDescription.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("editDescription.Properties.Mask.PlaceHolder")));
            this.editDescription.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("editDescription.Properties.Mask.SaveLiteral")));
            this.editDescription.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("editDescription.Properties.Mask.ShowPlaceHolders")));
            this.editDescription.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("editDescription.Properties.Mask.UseMaskAsDisplayFormat")));
            this.editDescription.Properties.MaxLength = 32;
            this.editDescription.Properties.NullValuePrompt = resources.GetString("editDescription.Properties.NullValuePrompt");
            this.editDescription.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("editDescription.Properties.NullValuePromptShowForEmptyValue")));
            this.editDescription.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editName_KeyPress);
            this.editDescription.Validated += new System.EventHandler(this.editDescription_Validated);
            // 
            // labelControl10
            // 
            this.labelControl10.AccessibleDescription = null;
            this.labelControl10.AccessibleName = null;
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Appearance.DisabledImage = null;
            this.labelControl10.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl10.Appearance.Font")));
            this.labelControl10.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl10.Appearance.GradientMode")));
            this.labelControl10.Appearance.HoverImage = null;
            this.labelControl10.Appearance.Image = null;
            this.labelControl10.Appearance.PressedImage = null;
            this.labelControl10.Name = "labelControl10";
            // 
            // labelControl11
            // 
            this.labelControl11.AccessibleDescription = null;
            this.labelControl11.AccessibleName = null;
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Appearance.DisabledImage = null;
            this.labelControl11.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl11.Appearance.Font")));
            this.labelControl11.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl11.Appearance.GradientMode")));
            this.labelControl11.Appearance.HoverImage = null;
            this.labelControl11.Appearance.Image = null;
            this.labelControl11.Appearance.PressedImage = null;
            this.labelControl11.Name = "labelControl11";
            // 
            // cbxSeqType
            // 
            resources.ApplyResources(this.cbxSeqType, "cbxSeqType");
            this.cbxSeqType.BackgroundImage = null;
            this.cbxSeqType.Name = "cbxSeqType";
            this.cbxSeqType.Properties.AccessibleDescription = null;
            this.cbxSeqType.Properties.AccessibleName = null;
            this.cbxSeqType.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cbxSeqType.Properties.Appearance.Font")));
            this.cbxSeqType.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cbxSeqType.Properties.Appearance.GradientMode")));
            this.cbxSeqType.Properties.Appearance.Image = null;
            this.cbxSeqType.Properties.Appearance.Options.UseFont = true;
            this.cbxSeqType.Properties.AutoHeight = ((bool)(resources.GetObject("cbxSeqType.Properties.AutoHeight")));
            this.cbxSeqType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxSeqType.Properties.Buttons"))))});
            this.cbxSeqType.Properties.Items.AddRange(new object[] {
            resources.GetString("cbxSeqType.Properties.Items"),
            resources.GetString("cbxSeqType.Properties.Items1")});
            this.cbxSeqType.Properties.NullValuePrompt = resources.GetString("cbxSeqType.Properties.NullValuePrompt");
            this.cbxSeqType.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbxSeqType.Properties.NullValuePromptShowForEmptyValue")));
            this.cbxSeqType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxSeqType.EditValueChanged += new System.EventHandler(this.cbxBitSeq_EditValueChanged);
            this.cbxSeqType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbxBitSeq_KeyPress);
            // 
            // SingleForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.editDescription);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.cbxSeqType);
            this.Controls.Add(this.cbxStateValue);
            this.Controls.Add(this.editUnit);
            this.Controls.Add(this.editMaxvalue);
            this.Controls.Add(this.editMinvalue);
            this.Controls.Add(this.editOffset);
            this.Controls.Add(this.editFactor);
            this.Controls.Add(this.editWide);
            this.Controls.Add(this.editStart);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.editName);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = null;
            this.Name = "SingleForm";
            this.VisibleChanged += new System.EventHandler(this.SingleForm_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.editName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxStateValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editMaxvalue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editMinvalue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editFactor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editWide.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSeqType.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TextEdit editName;
        private LabelControl labelControl1;
        private ComboBoxEdit cbxStateValue;
        private TextEdit editUnit;
        private TextEdit editMaxvalue;
        private TextEdit editMinvalue;
        private TextEdit editOffset;
        private TextEdit editFactor;
        private TextEdit editWide;
        private TextEdit editStart;
        private LabelControl labelControl9;
        private LabelControl labelControl8;
        private LabelControl labelControl7;
        private LabelControl labelControl6;
        private LabelControl labelControl5;
        private LabelControl labelControl4;
        private LabelControl labelControl3;
        private LabelControl labelControl2;
        private TextEdit editDescription;
        private LabelControl labelControl10;
        private LabelControl labelControl11;
        private ComboBoxEdit cbxSeqType;
    }
}
