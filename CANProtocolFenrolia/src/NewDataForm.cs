/*
 * Builds one new CANSingle for a CAN message in a dialog. The constructor creates the signal from
 * a name, the Load handler copies its starting values into the editors, and each editor's
 * Validated or EditValueChanged handler writes the edited value back into that same object. Name,
 * start bit and width are checked against the message before they are stored; a rejected entry
 * restores the previous value and refocuses the editor. OK checks Minimum against Maximum and sets
 * the flag that lets Single return the object; closing any other way leaves Single returning null.
 */
namespace CANProtocolFenrolia
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraEditors.Repository;

    public class NewDataForm : XtraForm
    {
        /// <summary>
        /// Set only by btnOK_Click after the range check passes; Single reads it.
        /// </summary>
        private bool _boolAdd;
        private CANMessage _message;
        /// <summary>
        /// Fills the state-value combo and resolves the selected entry to an object.
        /// </summary>
        private MsgSingleForm _singleForm;
        private CANSingle _single;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        private ComboBoxEdit cbxSeqType;
        private ComboBoxEdit cbxStateValue;
        private TextEdit editDescription;
        private TextEdit editFactor;
        private TextEdit editMaxvalue;
        private TextEdit editMinvalue;
        private TextEdit editName;
        private TextEdit editOffset;
        private TextEdit editStart;
        private TextEdit editUnit;
        private TextEdit editWide;
        private System.ComponentModel.IContainer components;
        private LabelControl labelControl1;
        private LabelControl labelControl10;
        private LabelControl labelControl11;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private LabelControl labelControl7;
        private LabelControl labelControl8;
        private LabelControl labelControl9;

        /// <summary>
        /// Only the name is supplied here; the other fields start as the CANSingle constructor
        /// leaves them, and NewDataForm_Load shows them.
        /// </summary>
        public NewDataForm(MsgSingleForm form, CANMessage msg, string name)
        {
            this.InitializeComponent();
            this._singleForm = form;
            this._message = msg;
            this._single = new CANSingle(name);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Compares the values last stored by the Validated handlers, not the raw text. For
            // example, min 10 and max 5 show the error and keep the dialog open.
            if (this._single.Minimum > this._single.Maximum)
            {
                MessageBox.Show(Resource1.str2_signalmaxlminagain, Resource1.str_errortip, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                this._boolAdd = true;
                base.Close();
            }
        }

        private void cbxBitSeq_EditValueChanged(object sender, EventArgs e)
        {
            this._single.BitSeq = Utility.StrToBitSeqType(this.cbxSeqType.Text);
        }

        private void cbxBitSeq_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter acts like Tab, so leaving the editor raises its Validated handler and commits
            // the value.
            if (e.KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
            }
        }

        private void cbxStateValue_EditValueChanged(object sender, EventArgs e)
        {
            // The selected text, including the "<None>" that Load sets, is resolved through
            // FindStatuValue.
            this._single.StatuValue = this._singleForm.FindStatuValue(this.cbxStateValue.EditValue.ToString());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void editDescription_Validated(object sender, EventArgs e)
        {
            this._single.Description = this.editDescription.Text;
        }

        private void editFactor_Validated(object sender, EventArgs e)
        {
            this._single.Factor = Convert.ToDouble(this.editFactor.Text);
        }

        private void editMaxvalue_Validated(object sender, EventArgs e)
        {
            this._single.Maximum = Convert.ToDouble(this.editMaxvalue.Text);
        }

        private void editMinvalue_Validated(object sender, EventArgs e)
        {
            this._single.Minimum = Convert.ToDouble(this.editMinvalue.Text);
        }

        private void editName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
            }
        }

        private void editName_Validated(object sender, EventArgs e)
        {
            // If the name is rejected, the last accepted name is restored and focus stays on the
            // field.
            if (this._message.IsAvaliableSingleName(this.editName.Text, null))
            {
                this._single.Name = this.editName.Text;
            }
            else
            {
                this.editName.Text = this._single.Name;
                this.editName.Focus();
            }
        }

        private void editOffset_Validated(object sender, EventArgs e)
        {
            this._single.Offset = Convert.ToDouble(this.editOffset.Text);
        }

        private void editStart_Validated(object sender, EventArgs e)
        {
            int avaliableValue = Utility.GetAvaliableValue(this.editStart.Text);
            // The new start is checked together with the width already stored. Writing the parsed
            // number back replaces the typed text with its normalized form.
            if (Utility.IfSingleRangeAvaliable(this._message, avaliableValue, this._single.DataLen, true))
            {
                this._single.StartBit = avaliableValue;
                this.editStart.Text = avaliableValue.ToString();
            }
            else
            {
                this.editStart.Text = this._single.StartBit.ToString();
                this.editStart.Focus();
            }
        }

        private void editUnit_Validated(object sender, EventArgs e)
        {
            this._single.Unit = this.editUnit.Text;
        }

        private void editWide_Validated(object sender, EventArgs e)
        {
            int avaliableValue = Utility.GetAvaliableValue(this.editWide.Text);
            // The mirror of editStart_Validated: the new width is checked together with the start
            // bit already stored.
            if (Utility.IfSingleRangeAvaliable(this._message, this._single.StartBit, avaliableValue, false))
            {
                this._single.DataLen = avaliableValue;
                this.editWide.Text = avaliableValue.ToString();
            }
            else
            {
                this.editWide.Text = this._single.DataLen.ToString();
                this.editWide.Focus();
            }
        }

        /// <summary>
        /// Most settings are loaded from resources. Every editor except cbxSeqType uses
        /// editName_KeyDown for Enter. Name, unit and description are limited to 32 characters.
        /// Cancel closes through its DialogResult without setting _boolAdd.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(NewDataForm));
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.labelControl4 = new LabelControl();
            this.labelControl5 = new LabelControl();
            this.labelControl6 = new LabelControl();
            this.labelControl7 = new LabelControl();
            this.labelControl8 = new LabelControl();
            this.labelControl9 = new LabelControl();
            this.editName = new TextEdit();
            this.editStart = new TextEdit();
            this.editWide = new TextEdit();
            this.editFactor = new TextEdit();
            this.editOffset = new TextEdit();
            this.editMinvalue = new TextEdit();
            this.editMaxvalue = new TextEdit();
            this.editUnit = new TextEdit();
            this.cbxStateValue = new ComboBoxEdit();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.editDescription = new TextEdit();
            this.labelControl10 = new LabelControl();
            this.labelControl11 = new LabelControl();
            this.cbxSeqType = new ComboBoxEdit();
            this.editName.Properties.BeginInit();
            this.editStart.Properties.BeginInit();
            this.editWide.Properties.BeginInit();
            this.editFactor.Properties.BeginInit();
            this.editOffset.Properties.BeginInit();
            this.editMinvalue.Properties.BeginInit();
            this.editMaxvalue.Properties.BeginInit();
            this.editUnit.Properties.BeginInit();
            this.cbxStateValue.Properties.BeginInit();
            this.editDescription.Properties.BeginInit();
            this.cbxSeqType.Properties.BeginInit();
            base.SuspendLayout();
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            manager.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.DisabledImage = null;
            this.labelControl1.Appearance.Font = (Font) manager.GetObject("labelControl1.Appearance.Font");
            this.labelControl1.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode) manager.GetObject("labelControl1.Appearance.GradientMode");
            this.labelControl1.Appearance.HoverImage = null;
            this.labelControl1.Appearance.Image = null;
            this.labelControl1.Appearance.PressedImage = null;
            this.labelControl1.Name = "labelControl1";
            this.labelControl2.AccessibleDescription = null;
            this.labelControl2.AccessibleName = null;
            manager.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.DisabledImage = null;
            this.labelControl2.Appearance.Font = (Font) manager.GetObject("labelControl2.Appearance.Font");
            this.labelControl2.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode) manager.GetObject("labelControl2.Appearance.GradientMode");
            this.labelControl2.Appearance.HoverImage = null;
            this.labelControl2.Appearance.Image = null;
            this.labelControl2.Appearance.PressedImage = null;
            this.labelControl2.Name = "labelControl2";
            this.labelControl3.AccessibleDescription = null;
            this.labelControl3.AccessibleName = null;
            manager.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Appearance.DisabledImage = null;
            this.labelControl3.Appearance.Font = (Font) manager.GetObject("labelControl3.Appearance.Font");
            this.labelControl3.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode) manager.GetObject("labelControl3.Appearance.GradientMode");
            this.labelControl3.Appearance.HoverImage = null;
            this.labelControl3.Appearance.Image = null;
            this.labelControl3.Appearance.PressedImage = null;
            this.labelControl3.Name = "labelControl3";
            this.labelControl4.AccessibleDescription = null;
            this.labelControl4.AccessibleName = null;
            manager.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Appearance.DisabledImage = null;
            this.labelControl4.Appearance.Font = (Font) manager.GetObject("labelControl4.Appearance.Font");
            this.labelControl4.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode) manager.GetObject("labelControl4.Appearance.GradientMode");
            this.labelControl4.Appearance.HoverImage = null;
            this.labelControl4.Appearance.Image = null;
            this.labelControl4.Appearance.PressedImage = null;
            this.labelControl4.Name = "labelControl4";
            this.labelControl5.AccessibleDescription = null;
            this.labelControl5.AccessibleName = null;
            manager.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Appearance.DisabledImage = null;
            this.labelControl5.Appearance.Font = (Font) manager.GetObject("labelControl5.Appearance.Font");
            this.labelControl5.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode) manager.GetObject("labelControl5.Appearance.GradientMode");
            this.labelControl5.Appearance.HoverImage = null;
            this.labelControl5.Appearance.Image = null;
            this.labelControl5.Appearance.PressedImage = null;
            this.labelControl5.Name = "labelControl5";
            this.labelControl6.AccessibleDescription = null;
            this.labelControl6.AccessibleName = null;
            manager.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Appearance.DisabledImage = null;
            this.labelControl6.Appearance.Font = (Font) manager.GetObject("labelControl6.Appearance.Font");
            this.labelControl6.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode) manager.GetObject("labelControl6.Appearance.GradientMode");
            this.labelControl6.Appearance.HoverImage = null;
            this.labelControl6.Appearance.Image = null;
            this.labelControl6.Appearance.PressedImage = null;
            this.labelControl6.Name = "labelControl6";
            this.labelControl7.AccessibleDescription = null;
            this.labelControl7.AccessibleName = null;
            manager.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Appearance.DisabledImage = null;
            this.labelControl7.Appearance.Font = (Font) manager.GetObject("labelControl7.Appearance.Font");
            this.labelControl7.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode) manager.GetObject("labelControl7.Appearance.GradientMode");
            this.labelControl7.Appearance.HoverImage = null;
            this.labelControl7.Appearance.Image = null;
            this.labelControl7.Appearance.PressedImage = null;
            this.labelControl7.Name = "labelControl7";
            this.labelControl8.AccessibleDescription = null;
            this.labelControl8.AccessibleName = null;
            manager.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Appearance.DisabledImage = null;
            this.labelControl8.Appearance.Font = (Font) manager.GetObject("labelControl8.Appearance.Font");
            this.labelControl8.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode) manager.GetObject("labelControl8.Appearance.GradientMode");
            this.labelControl8.Appearance.HoverImage = null;
            this.labelControl8.Appearance.Image = null;
            this.labelControl8.Appearance.PressedImage = null;
            this.labelControl8.Name = "labelControl8";
            this.labelControl9.AccessibleDescription = null;
            this.labelControl9.AccessibleName = null;
            manager.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Appearance.DisabledImage = null;
            this.labelControl9.Appearance.Font = (Font) manager.GetObject("labelControl9.Appearance.Font");
            this.labelControl9.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode) manager.GetObject("labelControl9.Appearance.GradientMode");
            this.labelControl9.Appearance.HoverImage = null;
            this.labelControl9.Appearance.Image = null;
            this.labelControl9.Appearance.PressedImage = null;
            this.labelControl9.Name = "labelControl9";
            manager.ApplyResources(this.editName, "editName");
            this.editName.BackgroundImage = null;
            this.editName.EditValue = null;
            this.editName.Name = "editName";
            this.editName.Properties.AccessibleDescription = null;
            this.editName.Properties.AccessibleName = null;
            this.editName.Properties.Appearance.Font = (Font) manager.GetObject("editName.Properties.Appearance.Font");
            this.editName.Properties.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode) manager.GetObject("editName.Properties.Appearance.GradientMode");
            this.editName.Properties.Appearance.Image = null;
            this.editName.Properties.Appearance.Options.UseFont = true;
            this.editName.Properties.AutoHeight = (bool) manager.GetObject("editName.Properties.AutoHeight");
            this.editName.Properties.Mask.AutoComplete = (AutoCompleteType) manager.GetObject("editName.Properties.Mask.AutoComplete");
            this.editName.Properties.Mask.BeepOnError = (bool) manager.GetObject("editName.Properties.Mask.BeepOnError");
            this.editName.Properties.Mask.EditMask = manager.GetString("editName.Properties.Mask.EditMask");
            this.editName.Properties.Mask.IgnoreMaskBlank = (bool) manager.GetObject("editName.Properties.Mask.IgnoreMaskBlank");
            this.editName.Properties.Mask.MaskType = (MaskType) manager.GetObject("editName.Properties.Mask.MaskType");
            this.editName.Properties.Mask.PlaceHolder = (char) manager.GetObject("editName.Properties.Mask.PlaceHolder");
            this.editName.Properties.Mask.SaveLiteral = (bool) manager.GetObject("editName.Properties.Mask.SaveLiteral");
            this.editName.Properties.Mask.ShowPlaceHolders = (bool) manager.GetObject("editName.Properties.Mask.ShowPlaceHolders");
            this.editName.Properties.Mask.UseMaskAsDisplayFormat = (bool) manager.GetObject("editName.Properties.Mask.UseMaskAsDisplayFormat");
            this.editName.Properties.MaxLength = 0x20;
            this.editName.Properties.NullValuePrompt = manager.GetString("editName.Properties.NullValuePrompt");
            this.editName.Properties.NullValuePromptShowForEmptyValue = (bool) manager.GetObject("editName.Properties.NullValuePromptShowForEmptyValue");
            this.editName.Validated += new EventHandler(this.editName_Validated);
            this.editName.KeyDown += new KeyEventHandler(this.editName_KeyDown);
            manager.ApplyResources(this.editStart, "editStart");
            this.editStart.BackgroundImage = null;
            this.editStart.EditValue = null;
            this.editStart.Name = "editStart";
            this.editStart.Properties.AccessibleDescription = null;
            this.editStart.Properties.AccessibleName = null;
            this.editStart.Properties.Appearance.Font = (Font) manager.GetObject("editStart.Properties.Appearance.Font");
            this.editStart.Properties.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode) manager.GetObject("editStart.Properties.Appearance.GradientMode");
            this.editStart.Properties.Appearance.Image = null;
            this.editStart.Properties.Appearance.Options.UseFont = true;
            this.editStart.Properties.AutoHeight = (bool) manager.GetObject("editStart.Properties.AutoHeight");
            this.editStart.Properties.DisplayFormat.FormatString = "{0} Bit";
            this.editStart.Properties.DisplayFormat.FormatType = FormatType.Custom;
            this.editStart.Properties.Mask.AutoComplete = (AutoCompleteType) manager.GetObject("editStart.Properties.Mask.AutoComplete");
            this.editStart.Properties.Mask.BeepOnError = (bool) manager.GetObject("editStart.Properties.Mask.BeepOnError");
            this.editStart.Properties.Mask.EditMask = manager.GetString("editStart.Properties.Mask.EditMask");
            this.editStart.Properties.Mask.IgnoreMaskBlank = (bool) manager.GetObject("editStart.Properties.Mask.IgnoreMaskBlank");
            this.editStart.Properties.Mask.MaskType = (MaskType) manager.GetObject("editStart.Properties.Mask.MaskType");
            this.editStart.Properties.Mask.PlaceHolder = (char) manager.GetObject("editStart.Properties.Mask.PlaceHolder");
            this.editStart.Properties.Mask.SaveLiteral = (bool) manager.GetObject("editStart.Properties.Mask.SaveLiteral");
            this.editStart.Properties.Mask.ShowPlaceHolders = (bool) manager.GetObject("editStart.Properties.Mask.ShowPlaceHolders");
            this.editStart.Properties.Mask.UseMaskAsDisplayFormat = (bool) manager.GetObject("editStart.Properties.Mask.UseMaskAsDisplayFormat");
            this.editStart.Properties.NullValuePrompt = manager.GetString("editStart.Properties.NullValuePrompt");
            this.editStart.Properties.NullValuePromptShowForEmptyValue = (bool) manager.GetObject("editStart.Properties.NullValuePromptShowForEmptyValue");
            this.editStart.Validated += new EventHandler(this.editStart_Validated);
            this.editStart.KeyDown += new KeyEventHandler(this.editName_KeyDown);
            manager.ApplyResources(this.editWide, "editWide");
            this.editWide.BackgroundImage = null;
            this.editWide.EditValue = null;
            this.editWide.Name = "editWide";
            this.editWide.Properties.AccessibleDescription = null;
            this.editWide.Properties.AccessibleName = null;
            this.editWide.Properties.Appearance.Font = (Font) manager.GetObject("editWide.Properties.Appearance.Font");
            this.editWide.Properties.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode) manager.GetObject("editWide.Properties.Appearance.GradientMode");
            this.editWide.Properties.Appearance.Image = null;
            this.editWide.Properties.Appearance.Options.UseFont = true;
            this.editWide.Properties.AutoHeight = (bool) manager.GetObject("editWide.Properties.AutoHeight");
            this.editWide.Properties.DisplayFormat.FormatString = "{0} Bit";
            this.editWide.Properties.DisplayFormat.FormatType = FormatType.Custom;
            this.editWide.Properties.Mask.AutoComplete = (AutoCompleteType) manager.GetObject("editWide.Properties.Mask.AutoComplete");
            this.editWide.Properties.Mask.BeepOnError = (bool) manager.GetObject("editWide.Properties.Mask.BeepOnError");
            this.editWide.Properties.Mask.EditMask = manager.GetString("editWide.Properties.Mask.EditMask");
            this.editWide.Properties.Mask.IgnoreMaskBlank = (bool) manager.GetObject("editWide.Properties.Mask.IgnoreMaskBlank");
            this.editWide.Properties.Mask.MaskType = (MaskType) manager.GetObject("editWide.Properties.Mask.MaskType");
            this.editWide.Properties.Mask.PlaceHolder = (char) manager.GetObject("editWide.Properties.Mask.PlaceHolder");
            this.editWide.Properties.Mask.SaveLiteral = (bool) manager.GetObject("editWide.Properties.Mask.SaveLiteral");
            this.editWide.Properties.Mask.ShowPlaceHolders = (bool) manager.GetObject("editWide.Properties.Mask.ShowPlaceHolders");
            this.editWide.Properties.Mask.UseMaskAsDisplayFormat = (bool) manager.GetObject("editWide.Properties.Mask.UseMaskAsDisplayFormat");
            this.editWide.Properties.NullValuePrompt = manager.GetString("editWide.Properties.NullValuePrompt");
            this.editWide.Properties.NullValuePromptShowForEmptyValue = (bool) manager.GetObject("editWide.Properties.NullValuePromptShowForEmptyValue");
            this.editWide.Validated += new EventHandler(this.editWide_Validated);
            this.editWide.KeyDown += new KeyEventHandler(this.editName_KeyDown);
            manager.ApplyResources(this.editFactor, "editFactor");
            this.editFactor.BackgroundImage = null;
            this.editFactor.EditValue = null;
            this.editFactor.Name = "editFactor";
            this.editFactor.Properties.AccessibleDescription = null;
            this.editFactor.Properties.AccessibleName = null;
            this.editFactor.Properties.Appearance.Font = (Font) manager.GetObject("editFactor.Properties.Appearance.Font");
            this.editFactor.Properties.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode) manager.GetObject("editFactor.Properties.Appearance.GradientMode");
            this.editFactor.Properties.Appearance.Image = null;
            this.editFactor.Properties.Appearance.Options.UseFont = true;
            this.editFactor.Properties.AutoHeight = (bool) manager.GetObject("editFactor.Properties.AutoHeight");
            this.editFactor.Properties.Mask.AutoComplete = (AutoCompleteType) manager.GetObject("editFactor.Properties.Mask.AutoComplete");
            this.editFactor.Properties.Mask.BeepOnError = (bool) manager.GetObject("editFactor.Properties.Mask.BeepOnError");
            this.editFactor.Properties.Mask.EditMask = manager.GetString("editFactor.Properties.Mask.EditMask");
            this.editFactor.Properties.Mask.IgnoreMaskBlank = (bool) manager.GetObject("editFactor.Properties.Mask.IgnoreMaskBlank");
            this.editFactor.Properties.Mask.MaskType = (MaskType) manager.GetObject("editFactor.Properties.Mask.MaskType");
            this.editFactor.Properties.Mask.PlaceHolder = (char) manager.GetObject("editFactor.Properties.Mask.PlaceHolder");
            this.editFactor.Properties.Mask.SaveLiteral = (bool) manager.GetObject("editFactor.Properties.Mask.SaveLiteral");
            this.editFactor.Properties.Mask.ShowPlaceHolders = (bool) manager.GetObject("editFactor.Properties.Mask.ShowPlaceHolders");
            this.editFactor.Properties.Mask.UseMaskAsDisplayFormat = (bool) manager.GetObject("editFactor.Properties.Mask.UseMaskAsDisplayFormat");
            this.editFactor.Properties.NullValuePrompt = manager.GetString("editFactor.Properties.NullValuePrompt");
            this.editFactor.Properties.NullValuePromptShowForEmptyValue = (bool) manager.GetObject("editFactor.Properties.NullValuePromptShowForEmptyValue");
            this.editFactor.Validated += new EventHandler(this.editFactor_Validated);
            this.editFactor.KeyDown += new KeyEventHandler(this.editName_KeyDown);
            manager.ApplyResources(this.editOffset, "editOffset");
            this.editOffset.BackgroundImage = null;
            this.editOffset.EditValue = null;
            this.editOffset.Name = "editOffset";
            this.editOffset.Properties.AccessibleDescription = null;
            this.editOffset.Properties.AccessibleName = null;
            this.editOffset.Properties.Appearance.Font = (Font) manager.GetObject("editOffset.Properties.Appearance.Font");
            this.editOffset.Properties.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode) manager.GetObject("editOffset.Properties.Appearance.GradientMode");
            this.editOffset.Properties.Appearance.Image = null;
            this.editOffset.Properties.Appearance.Options.UseFont = true;
            this.editOffset.Properties.AutoHeight = (bool) manager.GetObject("editOffset.Properties.AutoHeight");
            this.editOffset.Properties.Mask.AutoComplete = (AutoCompleteType) manager.GetObject("editOffset.Properties.Mask.AutoComplete");
            this.editOffset.Properties.Mask.BeepOnError = (bool) manager.GetObject("editOffset.Properties.Mask.BeepOnError");
            this.editOffset.Properties.Mask.EditMask = manager.GetString("editOffset.Properties.Mask.EditMask");
            this.editOffset.Properties.Mask.IgnoreMaskBlank = (bool) manager.GetObject("editOffset.Properties.Mask.IgnoreMaskBlank");
            this.editOffset.Properties.Mask.MaskType = (MaskType) manager.GetObject("editOffset.Properties.Mask.MaskType");
            this.editOffset.Properties.Mask.PlaceHolder = (char) manager.GetObject("editOffset.Properties.Mask.PlaceHolder");
            this.editOffset.Properties.Mask.SaveLiteral = (bool) manager.GetObject("editOffset.Properties.Mask.SaveLiteral");
            this.editOffset.Properties.Mask.ShowPlaceHolders = (bool) manager.GetObject("editOffset.Properties.Mask.ShowPlaceHolders");
            this.editOffset.Properties.Mask.UseMaskAsDisplayFormat = (bool) manager.GetObject("editOffset.Properties.Mask.UseMaskAsDisplayFormat");
            this.editOffset.Properties.NullValuePrompt = manager.GetString("editOffset.Properties.NullValuePrompt");
            this.editOffset.Properties.NullValuePromptShowForEmptyValue = (bool) manager.GetObject("editOffset.Properties.NullValuePromptShowForEmptyValue");
            this.editOffset.Validated += new EventHandler(this.editOffset_Validated);
            this.editOffset.KeyDown += new KeyEventHandler(this.editName_KeyDown);
            manager.ApplyResources(this.editMinvalue, "editMinvalue");
            this.editMinvalue.BackgroundImage = null;
            this.editMinvalue.EditValue = null;
            this.editMinvalue.Name = "editMinvalue";
            this.editMinvalue.Properties.AccessibleDescription = null;
            this.editMinvalue.Properties.AccessibleName = null;
            this.editMinvalue.Properties.Appearance.Font = (Font) manager.GetObject("editMinvalue.Properties.Appearance.Font");
            this.editMinvalue.Properties.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode) manager.GetObject("editMinvalue.Properties.Appearance.GradientMode");
            this.editMinvalue.Properties.Appearance.Image = null;
            this.editMinvalue.Properties.Appearance.Options.UseFont = true;
            this.editMinvalue.Properties.AutoHeight = (bool) manager.GetObject("editMinvalue.Properties.AutoHeight");
            this.editMinvalue.Properties.Mask.AutoComplete = (AutoCompleteType) manager.GetObject("editMinvalue.Properties.Mask.AutoComplete");
            this.editMinvalue.Properties.Mask.BeepOnError = (bool) manager.GetObject("editMinvalue.Properties.Mask.BeepOnError");
            this.editMinvalue.Properties.Mask.EditMask = manager.GetString("editMinvalue.Properties.Mask.EditMask");
            this.editMinvalue.Properties.Mask.IgnoreMaskBlank = (bool) manager.GetObject("editMinvalue.Properties.Mask.IgnoreMaskBlank");
            this.editMinvalue.Properties.Mask.MaskType = (MaskType) manager.GetObject("editMinvalue.Properties.Mask.MaskType");
            this.editMinvalue.Properties.Mask.PlaceHolder = (char) manager.GetObject("editMinvalue.Properties.Mask.PlaceHolder");
            this.editMinvalue.Properties.Mask.SaveLiteral = (bool) manager.GetObject("editMinvalue.Properties.Mask.SaveLiteral");
            this.editMinvalue.Properties.Mask.ShowPlaceHolders = (bool) manager.GetObject("editMinvalue.Properties.Mask.ShowPlaceHolders");
            this.editMinvalue.Properties.Mask.UseMaskAsDisplayFormat = (bool) manager.GetObject("editMinvalue.Properties.Mask.UseMaskAsDisplayFormat");
            this.editMinvalue.Properties.NullValuePrompt = manager.GetString("editMinvalue.Properties.NullValuePrompt");
            this.editMinvalue.Properties.NullValuePromptShowForEmptyValue = (bool) manager.GetObject("editMinvalue.Properties.NullValuePromptShowForEmptyValue");
            this.editMinvalue.Validated += new EventHandler(this.editMinvalue_Validated);
            this.editMinvalue.KeyDown += new KeyEventHandler(this.editName_KeyDown);
            manager.ApplyResources(this.editMaxvalue, "editMaxvalue");
            this.editMaxvalue.BackgroundImage = null;
            this.editMaxvalue.EditValue = null;
            this.editMaxvalue.Name = "editMaxvalue";
            this.editMaxvalue.Properties.AccessibleDescription = null;
            this.editMaxvalue.Properties.AccessibleName = null;
            this.editMaxvalue.Properties.Appearance.Font = (Font) manager.GetObject("editMaxvalue.Properties.Appearance.Font");
            this.editMaxvalue.Properties.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode) manager.GetObject("editMaxvalue.Properties.Appearance.GradientMode");
            this.editMaxvalue.Properties.Appearance.Image = null;
            this.editMaxvalue.Properties.Appearance.Options.UseFont = true;
            this.editMaxvalue.Properties.AutoHeight = (bool) manager.GetObject("editMaxvalue.Properties.AutoHeight");
            this.editMaxvalue.Properties.Mask.AutoComplete = (AutoCompleteType) manager.GetObject("editMaxvalue.Properties.Mask.AutoComplete");
            this.editMaxvalue.Properties.Mask.BeepOnError = (bool) manager.GetObject("editMaxvalue.Properties.Mask.BeepOnError");
            this.editMaxvalue.Properties.Mask.EditMask = manager.GetString("editMaxvalue.Properties.Mask.EditMask");
            this.editMaxvalue.Properties.Mask.IgnoreMaskBlank = (bool) manager.GetObject("editMaxvalue.Properties.Mask.IgnoreMaskBlank");
            this.editMaxvalue.Properties.Mask.MaskType = (MaskType) manager.GetObject("editMaxvalue.Properties.Mask.MaskType");
            this.editMaxvalue.Properties.Mask.PlaceHolder = (char) manager.GetObject("editMaxvalue.Properties.Mask.PlaceHolder");
            this.editMaxvalue.Properties.Mask.SaveLiteral = (bool) manager.GetObject("editMaxvalue.Properties.Mask.SaveLiteral");
            this.editMaxvalue.Properties.Mask.ShowPlaceHolders = (bool) manager.GetObject("editMaxvalue.Properties.Mask.ShowPlaceHolders");
            this.editMaxvalue.Properties.Mask.UseMaskAsDisplayFormat = (bool) manager.GetObject("editMaxvalue.Properties.Mask.UseMaskAsDisplayFormat");
            this.editMaxvalue.Properties.NullValuePrompt = manager.GetString("editMaxvalue.Properties.NullValuePrompt");
            this.editMaxvalue.Properties.NullValuePromptShowForEmptyValue = (bool) manager.GetObject("editMaxvalue.Properties.NullValuePromptShowForEmptyValue");
            this.editMaxvalue.Validated += new EventHandler(this.editMaxvalue_Validated);
            this.editMaxvalue.KeyDown += new KeyEventHandler(this.editName_KeyDown);
            manager.ApplyResources(this.editUnit, "editUnit");
            this.editUnit.BackgroundImage = null;
            this.editUnit.EditValue = null;
            this.editUnit.Name = "editUnit";
            this.editUnit.Properties.AccessibleDescription = null;
            this.editUnit.Properties.AccessibleName = null;
            this.editUnit.Properties.Appearance.Font = (Font) manager.GetObject("editUnit.Properties.Appearance.Font");
            this.editUnit.Properties.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode) manager.GetObject("editUnit.Properties.Appearance.GradientMode");
            this.editUnit.Properties.Appearance.Image = null;
            this.editUnit.Properties.Appearance.Options.UseFont = true;
            this.editUnit.Properties.AutoHeight = (bool) manager.GetObject("editUnit.Properties.AutoHeight");
            this.editUnit.Properties.Mask.AutoComplete = (AutoCompleteType) manager.GetObject("editUnit.Properties.Mask.AutoComplete");
            this.editUnit.Properties.Mask.BeepOnError = (bool) manager.GetObject("editUnit.Properties.Mask.BeepOnError");
            this.editUnit.Properties.Mask.EditMask = manager.GetString("editUnit.Properties.Mask.EditMask");
            this.editUnit.Properties.Mask.IgnoreMaskBlank = (bool) manager.GetObject("editUnit.Properties.Mask.IgnoreMaskBlank");
            this.editUnit.Properties.Mask.MaskType = (MaskType) manager.GetObject("editUnit.Properties.Mask.MaskType");
            this.editUnit.Properties.Mask.PlaceHolder = (char) manager.GetObject("editUnit.Properties.Mask.PlaceHolder");
            this.editUnit.Properties.Mask.SaveLiteral = (bool) manager.GetObject("editUnit.Properties.Mask.SaveLiteral");
            this.editUnit.Properties.Mask.ShowPlaceHolders = (bool) manager.GetObject("editUnit.Properties.Mask.ShowPlaceHolders");
            this.editUnit.Properties.Mask.UseMaskAsDisplayFormat = (bool) manager.GetObject("editUnit.Properties.Mask.UseMaskAsDisplayFormat");
            this.editUnit.Properties.MaxLength = 0x20;
            this.editUnit.Properties.NullValuePrompt = manager.GetString("editUnit.Properties.NullValuePrompt");
            this.editUnit.Properties.NullValuePromptShowForEmptyValue = (bool) manager.GetObject("editUnit.Properties.NullValuePromptShowForEmptyValue");
            this.editUnit.Validated += new EventHandler(this.editUnit_Validated);
            this.editUnit.KeyDown += new KeyEventHandler(this.editName_KeyDown);
            manager.ApplyResources(this.cbxStateValue, "cbxStateValue");
            this.cbxStateValue.BackgroundImage = null;
            this.cbxStateValue.EditValue = null;
            this.cbxStateValue.Name = "cbxStateValue";
            this.cbxStateValue.Properties.AccessibleDescription = null;
            this.cbxStateValue.Properties.AccessibleName = null;
            this.cbxStateValue.Properties.Appearance.Font = (Font) manager.GetObject("cbxStateValue.Properties.Appearance.Font");
            this.cbxStateValue.Properties.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode) manager.GetObject("cbxStateValue.Properties.Appearance.GradientMode");
            this.cbxStateValue.Properties.Appearance.Image = null;
            this.cbxStateValue.Properties.Appearance.Options.UseFont = true;
            this.cbxStateValue.Properties.AutoHeight = (bool) manager.GetObject("cbxStateValue.Properties.AutoHeight");
            this.cbxStateValue.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines) manager.GetObject("cbxStateValue.Properties.Buttons")) });
            this.cbxStateValue.Properties.NullValuePrompt = manager.GetString("cbxStateValue.Properties.NullValuePrompt");
            this.cbxStateValue.Properties.NullValuePromptShowForEmptyValue = (bool) manager.GetObject("cbxStateValue.Properties.NullValuePromptShowForEmptyValue");
            this.cbxStateValue.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cbxStateValue.EditValueChanged += new EventHandler(this.cbxStateValue_EditValueChanged);
            this.cbxStateValue.KeyDown += new KeyEventHandler(this.editName_KeyDown);
            this.btnOK.AccessibleDescription = null;
            this.btnOK.AccessibleName = null;
            manager.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Appearance.Font = (Font) manager.GetObject("btnOK.Appearance.Font");
            this.btnOK.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode) manager.GetObject("btnOK.Appearance.GradientMode");
            this.btnOK.Appearance.Image = null;
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.BackgroundImage = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            manager.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Appearance.Font = (Font) manager.GetObject("btnCancel.Appearance.Font");
            this.btnCancel.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode) manager.GetObject("btnCancel.Appearance.GradientMode");
            this.btnCancel.Appearance.Image = null;
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            manager.ApplyResources(this.editDescription, "editDescription");
            this.editDescription.BackgroundImage = null;
            this.editDescription.EditValue = null;
            this.editDescription.Name = "editDescription";
            this.editDescription.Properties.AccessibleDescription = null;
            this.editDescription.Properties.AccessibleName = null;
            this.editDescription.Properties.Appearance.Font = (Font) manager.GetObject("editDescription.Properties.Appearance.Font");
            this.editDescription.Properties.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode) manager.GetObject("editDescription.Properties.Appearance.GradientMode");
            this.editDescription.Properties.Appearance.Image = null;
            this.editDescription.Properties.Appearance.Options.UseFont = true;
            this.editDescription.Properties.AutoHeight = (bool) manager.GetObject("editDescription.Properties.AutoHeight");
            this.editDescription.Properties.Mask.AutoComplete = (AutoCompleteType) manager.GetObject("editDescription.Properties.Mask.AutoComplete");
            this.editDescription.Properties.Mask.BeepOnError = (bool) manager.GetObject("editDescription.Properties.Mask.BeepOnError");
            this.editDescription.Properties.Mask.EditMask = manager.GetString("editDescription.Properties.Mask.EditMask");
            this.editDescription.Properties.Mask.IgnoreMaskBlank = (bool) manager.GetObject("editDescription.Properties.Mask.IgnoreMaskBlank");
            this.editDescription.Properties.Mask.MaskType = (MaskType) manager.GetObject("editDescription.Properties.Mask.MaskType");
            this.editDescription.Properties.Mask.PlaceHolder = (char) manager.GetObject("editDescription.Properties.Mask.PlaceHolder");
            this.editDescription.Properties.Mask.SaveLiteral = (bool) manager.GetObject("editDescription.Properties.Mask.SaveLiteral");
            this.editDescription.Properties.Mask.ShowPlaceHolders = (bool) manager.GetObject("editDescription.Properties.Mask.ShowPlaceHolders");
            this.editDescription.Properties.Mask.UseMaskAsDisplayFormat = (bool) manager.GetObject("editDescription.Properties.Mask.UseMaskAsDisplayFormat");
            this.editDescription.Properties.MaxLength = 0x20;
            this.editDescription.Properties.NullValuePrompt = manager.GetString("editDescription.Properties.NullValuePrompt");
            this.editDescription.Properties.NullValuePromptShowForEmptyValue = (bool) manager.GetObject("editDescription.Properties.NullValuePromptShowForEmptyValue");
            this.editDescription.Validated += new EventHandler(this.editDescription_Validated);
            this.editDescription.KeyDown += new KeyEventHandler(this.editName_KeyDown);
            this.labelControl10.AccessibleDescription = null;
            this.labelControl10.AccessibleName = null;
            manager.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Appearance.DisabledImage = null;
            this.labelControl10.Appearance.Font = (Font) manager.GetObject("labelControl10.Appearance.Font");
            this.labelControl10.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode) manager.GetObject("labelControl10.Appearance.GradientMode");
            this.labelControl10.Appearance.HoverImage = null;
            this.labelControl10.Appearance.Image = null;
            this.labelControl10.Appearance.PressedImage = null;
            this.labelControl10.Name = "labelControl10";
            this.labelControl11.AccessibleDescription = null;
            this.labelControl11.AccessibleName = null;
            manager.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Appearance.DisabledImage = null;
            this.labelControl11.Appearance.Font = (Font) manager.GetObject("labelControl11.Appearance.Font");
            this.labelControl11.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode) manager.GetObject("labelControl11.Appearance.GradientMode");
            this.labelControl11.Appearance.HoverImage = null;
            this.labelControl11.Appearance.Image = null;
            this.labelControl11.Appearance.PressedImage = null;
            this.labelControl11.Name = "labelControl11";
            manager.ApplyResources(this.cbxSeqType, "cbxSeqType");
            this.cbxSeqType.BackgroundImage = null;
            this.cbxSeqType.Name = "cbxSeqType";
            this.cbxSeqType.Properties.AccessibleDescription = null;
            this.cbxSeqType.Properties.AccessibleName = null;
            this.cbxSeqType.Properties.Appearance.Font = (Font) manager.GetObject("cbxSeqType.Properties.Appearance.Font");
            this.cbxSeqType.Properties.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode) manager.GetObject("cbxSeqType.Properties.Appearance.GradientMode");
            this.cbxSeqType.Properties.Appearance.Image = null;
            this.cbxSeqType.Properties.Appearance.Options.UseFont = true;
            this.cbxSeqType.Properties.AutoHeight = (bool) manager.GetObject("cbxSeqType.Properties.AutoHeight");
            this.cbxSeqType.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines) manager.GetObject("cbxSeqType.Properties.Buttons")) });
            this.cbxSeqType.Properties.Items.AddRange(new object[] { manager.GetString("cbxSeqType.Properties.Items"), manager.GetString("cbxSeqType.Properties.Items1") });
            this.cbxSeqType.Properties.NullValuePrompt = manager.GetString("cbxSeqType.Properties.NullValuePrompt");
            this.cbxSeqType.Properties.NullValuePromptShowForEmptyValue = (bool) manager.GetObject("cbxSeqType.Properties.NullValuePromptShowForEmptyValue");
            this.cbxSeqType.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cbxSeqType.EditValueChanged += new EventHandler(this.cbxBitSeq_EditValueChanged);
            this.cbxSeqType.KeyDown += new KeyEventHandler(this.cbxBitSeq_KeyDown);
            base.AcceptButton = this.btnOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            manager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.editDescription);
            base.Controls.Add(this.labelControl10);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.cbxSeqType);
            base.Controls.Add(this.cbxStateValue);
            base.Controls.Add(this.editUnit);
            base.Controls.Add(this.editMaxvalue);
            base.Controls.Add(this.editMinvalue);
            base.Controls.Add(this.editOffset);
            base.Controls.Add(this.editFactor);
            base.Controls.Add(this.editWide);
            base.Controls.Add(this.editStart);
            base.Controls.Add(this.editName);
            base.Controls.Add(this.labelControl9);
            base.Controls.Add(this.labelControl8);
            base.Controls.Add(this.labelControl7);
            base.Controls.Add(this.labelControl6);
            base.Controls.Add(this.labelControl5);
            base.Controls.Add(this.labelControl11);
            base.Controls.Add(this.labelControl4);
            base.Controls.Add(this.labelControl3);
            base.Controls.Add(this.labelControl2);
            base.Controls.Add(this.labelControl1);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Icon = null;
            base.Name = "NewDataForm";
            base.Load += new EventHandler(this.NewDataForm_Load);
            this.editName.Properties.EndInit();
            this.editStart.Properties.EndInit();
            this.editWide.Properties.EndInit();
            this.editFactor.Properties.EndInit();
            this.editOffset.Properties.EndInit();
            this.editMinvalue.Properties.EndInit();
            this.editMaxvalue.Properties.EndInit();
            this.editUnit.Properties.EndInit();
            this.cbxStateValue.Properties.EndInit();
            this.editDescription.Properties.EndInit();
            this.cbxSeqType.Properties.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// The combo is filled before its EditValue is set, so the value matches an item. Setting
        /// EditValue on the two combos raises their EditValueChanged handlers, which write back
        /// into _single. Setting Text on the other editors does not raise Validated.
        /// </summary>
        private void NewDataForm_Load(object sender, EventArgs e)
        {
            this._singleForm.FillValueTypeCombobox(this.cbxStateValue);
            this.editName.Text = this._single.Name;
            this.editDescription.Text = this._single.Description;
            this.editStart.Text = this._single.StartBit.ToString();
            this.editWide.Text = this._single.DataLen.ToString();
            this.editFactor.Text = this._single.Factor.ToString();
            this.editOffset.Text = this._single.Offset.ToString();
            this.editMinvalue.Text = this._single.Minimum.ToString();
            this.editMaxvalue.Text = this._single.Maximum.ToString();
            // "<None>" is shown when the signal has no state value.
            this.cbxStateValue.EditValue = (this._single.StatuValue == null) ? "<None>" : this._single.StatuValue.Name;
            this.editUnit.Text = this._single.Unit;
            this.cbxSeqType.EditValue = Utility.EnumToStr(this._single.BitSeq);
        }

        /// <summary>
        /// Returns null unless OK accepted the signal.
        /// </summary>
        public CANSingle Single
        {
            get
            {
                if (!this._boolAdd)
                {
                    return null;
                }
                return this._single;
            }
        }
    }
}
