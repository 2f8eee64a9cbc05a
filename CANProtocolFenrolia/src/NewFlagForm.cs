/*
 * A dialog that builds one FlagSugment for a CANMessage. The constructor seeds the flag's name and
 * default width, and Load copies the flag's fields into the editors. When an editor is left, its
 * Validated handler checks the text through Utility. Accepted input is written into the flag at
 * once; rejected input is replaced by the previous value and focus returns to that editor. OK and
 * Cancel close the dialog through their DialogResult settings, and the caller reads the result
 * from FlagSug.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

namespace CANProtocolFenrolia
{
	public class NewFlagForm : XtraForm
	{
		/// <summary>
		/// The owning message; it is used for the name check, the bit-range checks and enabling the
		/// position combo.
		/// </summary>
		private CANMessage _message;
		private System.ComponentModel.IContainer components;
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
		
		/// <summary>
		/// Each accepted edit updates this object immediately, so it keeps the last validated
		/// values even if the dialog is cancelled.
		/// </summary>
		private FlagSugment _flagSug = new FlagSugment();
		public NewFlagForm(CANMessage msg, string name)
		{
			InitializeComponent();
			_message = msg;
			_flagSug.Name = name;
			
			// The default width spans the whole identifier: 11 bits for a standard frame, 29 for
			// an extended one. Any other frame type keeps the FlagSugment default.
			if(_message.FrameType == FrameType.STAND_FRAME)
			{
				_flagSug.DataLen = 11; //0~10
			}
			
			if(_message.FrameType == FrameType.EXTEND_FRAME )
			{
				_flagSug.DataLen = 29; //0~28
			}
		}
		
		public FlagSugment FlagSug
		{
			get{return _flagSug;}
		}
		
		
		void btnOK_Click(object sender, EventArgs e)
		{
            
		}
		
		void editName_Validated(object sender, EventArgs e)
		{
			//检查名字是否可用
			if(_message.IsAvaliableFlagName(editName.Text, null))
			{
				_flagSug.Name = editName.Text;
				return;
			}
			else
			{
				editName.Text = _flagSug.Name;
				editName.Focus();
				return;
			}
		}
		void editSegWide_Validated(object sender, EventArgs e)
		{
			// The text becomes an int, which is checked with false as the last argument;
			// editStart_Validated passes true for the start bit.
			int dataLen = Utility.GetAvaliableValue(editSegWide.Text);

			if(Utility.IfFlagRangeAvaliable(_message, _flagSug, dataLen, false))
			{
				_flagSug.DataLen = dataLen;
				editSegWide.Text = dataLen.ToString();
				return;
			}
			else
			{
				editSegWide.Text = _flagSug.DataLen.ToString();
				editSegWide.Focus();
				return;
			}

		}
		void editStart_Validated(object sender, EventArgs e)
		{
			int startBit = Utility.GetAvaliableValue(editStart.Text);
			if(Utility.IfFlagRangeAvaliable(_message,_flagSug, startBit,true))
			{
				_flagSug.StartBit = startBit;
				editStart.Text = startBit.ToString();
				return ;
			}
			else
			{
				editStart.Text = _flagSug.StartBit.ToString();
				editStart.Focus();
				return;
			}
		}
		void editValue_Validated(object sender, EventArgs e)
		{
			// Empty text counts as "0". The value is parsed as hex and written back, so the box
			// shows the formatted form.
			string text = "0";
			if(editValue.Text != "")
			{
				text = editValue.Text;
			}
			ulong oriVal = Utility.HexStringToNumber(text);
			editValue.Text = Utility.NumberToHexString(oriVal);
			_flagSug.Value = oriVal;
		}
		
		void cbxDataPos_EditValueChanged(object sender, EventArgs e)
		{
			_flagSug.LayoutInID = Utility.StrToFlagDataPos(cbxDataPos.EditValue.ToString());
		}
		
		void NewFlagForm_Load(object sender, EventArgs e)
		{
			editName.Text = _flagSug.Name;
			cbxDataPos.EditValue = Utility.EnumToStr(_flagSug.LayoutInID);
			// The position can only be chosen when the message has a data length above zero.
			cbxDataPos.Enabled = (_message.Datalen > 0);
			editSegWide.Text = _flagSug.DataLen.ToString();
			editStart.Text = _flagSug.StartBit.ToString();
			editValue.Text = Utility.NumberToHexString(_flagSug.Value);
		}
		
		void editName_KeyDown(object sender, KeyEventArgs e)
		{
			// All the editors share this handler: Return acts like Tab, so leaving a box also runs
			// its Validated handler.
			if (e.KeyCode == Keys.Return)
			{
				ProcessTabKey(true);
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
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
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewFlagForm));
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
        	// editSegWide
        	// 
        	resources.ApplyResources(this.editSegWide, "editSegWide");
        	this.editSegWide.BackgroundImage = null;
        	this.editSegWide.EditValue = null;
        	this.editSegWide.Name = "editSegWide";
        	this.editSegWide.Properties.AccessibleDescription = null;
        	this.editSegWide.Properties.AccessibleName = null;
        	this.editSegWide.Properties.AutoHeight = ((bool)(resources.GetObject("editSegWide.Properties.AutoHeight")));
        	this.editSegWide.Properties.DisplayFormat.FormatString = "{0} Bit";
        	this.editSegWide.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
        	this.editSegWide.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("editSegWide.Properties.Mask.AutoComplete")));
        	this.editSegWide.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("editSegWide.Properties.Mask.BeepOnError")));
        	this.editSegWide.Properties.Mask.EditMask = resources.GetString("editSegWide.Properties.Mask.EditMask");
        	this.editSegWide.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("editSegWide.Properties.Mask.IgnoreMaskBlank")));
        	this.editSegWide.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("editSegWide.Properties.Mask.MaskType")));
        	this.editSegWide.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("editSegWide.Properties.Mask.PlaceHolder")));
        	this.editSegWide.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("editSegWide.Properties.Mask.SaveLiteral")));
        	this.editSegWide.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("editSegWide.Properties.Mask.ShowPlaceHolders")));
        	this.editSegWide.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("editSegWide.Properties.Mask.UseMaskAsDisplayFormat")));
        	this.editSegWide.Properties.NullValuePrompt = resources.GetString("editSegWide.Properties.NullValuePrompt");
        	this.editSegWide.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("editSegWide.Properties.NullValuePromptShowForEmptyValue")));
        	this.editSegWide.Validated += new System.EventHandler(this.editSegWide_Validated);
        	this.editSegWide.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editName_KeyDown);
        	// 
        	// editValue
        	// 
        	resources.ApplyResources(this.editValue, "editValue");
        	this.editValue.BackgroundImage = null;
        	this.editValue.EditValue = null;
        	this.editValue.Name = "editValue";
        	this.editValue.Properties.AccessibleDescription = null;
        	this.editValue.Properties.AccessibleName = null;
        	this.editValue.Properties.AutoHeight = ((bool)(resources.GetObject("editValue.Properties.AutoHeight")));
        	this.editValue.Properties.DisplayFormat.FormatString = "0x{0}";
        	this.editValue.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
        	this.editValue.Properties.EditFormat.FormatString = "0x{0}";
        	this.editValue.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
        	this.editValue.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("editValue.Properties.Mask.AutoComplete")));
        	this.editValue.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("editValue.Properties.Mask.BeepOnError")));
        	this.editValue.Properties.Mask.EditMask = resources.GetString("editValue.Properties.Mask.EditMask");
        	this.editValue.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("editValue.Properties.Mask.IgnoreMaskBlank")));
        	this.editValue.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("editValue.Properties.Mask.MaskType")));
        	this.editValue.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("editValue.Properties.Mask.PlaceHolder")));
        	this.editValue.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("editValue.Properties.Mask.SaveLiteral")));
        	this.editValue.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("editValue.Properties.Mask.ShowPlaceHolders")));
        	this.editValue.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("editValue.Properties.Mask.UseMaskAsDisplayFormat")));
        	this.editValue.Properties.NullValuePrompt = resources.GetString("editValue.Properties.NullValuePrompt");
        	this.editValue.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("editValue.Properties.NullValuePromptShowForEmptyValue")));
        	this.editValue.Validated += new System.EventHandler(this.editValue_Validated);
        	this.editValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editName_KeyDown);
        	// 
        	// editStart
        	// 
        	resources.ApplyResources(this.editStart, "editStart");
        	this.editStart.BackgroundImage = null;
        	this.editStart.EditValue = null;
        	this.editStart.Name = "editStart";
        	this.editStart.Properties.AccessibleDescription = null;
        	this.editStart.Properties.AccessibleName = null;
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
        	this.editStart.Validated += new System.EventHandler(this.editStart_Validated);
        	this.editStart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editName_KeyDown);
        	// 
        	// cbxDataPos
        	// 
        	resources.ApplyResources(this.cbxDataPos, "cbxDataPos");
        	this.cbxDataPos.BackgroundImage = null;
        	this.cbxDataPos.EditValue = null;
        	this.cbxDataPos.Name = "cbxDataPos";
        	this.cbxDataPos.Properties.AccessibleDescription = null;
        	this.cbxDataPos.Properties.AccessibleName = null;
        	this.cbxDataPos.Properties.AutoHeight = ((bool)(resources.GetObject("cbxDataPos.Properties.AutoHeight")));
        	this.cbxDataPos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        	        	new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxDataPos.Properties.Buttons"))))});
        	this.cbxDataPos.Properties.Items.AddRange(new object[] {
        	        	resources.GetString("cbxDataPos.Properties.Items"),
        	        	resources.GetString("cbxDataPos.Properties.Items1")});
        	this.cbxDataPos.Properties.NullValuePrompt = resources.GetString("cbxDataPos.Properties.NullValuePrompt");
        	this.cbxDataPos.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbxDataPos.Properties.NullValuePromptShowForEmptyValue")));
        	this.cbxDataPos.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        	this.cbxDataPos.EditValueChanged += new System.EventHandler(this.cbxDataPos_EditValueChanged);
        	this.cbxDataPos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editName_KeyDown);
        	// 
        	// btnOK
        	// 
        	this.btnOK.AccessibleDescription = null;
        	this.btnOK.AccessibleName = null;
        	resources.ApplyResources(this.btnOK, "btnOK");
        	this.btnOK.BackgroundImage = null;
        	this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        	this.btnOK.Name = "btnOK";
        	this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
        	// 
        	// btnCancel
        	// 
        	this.btnCancel.AccessibleDescription = null;
        	this.btnCancel.AccessibleName = null;
        	resources.ApplyResources(this.btnCancel, "btnCancel");
        	this.btnCancel.BackgroundImage = null;
        	this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        	this.btnCancel.Name = "btnCancel";
        	// 
        	// NewFlagForm
        	// 
        	this.AcceptButton = this.btnOK;
        	this.AccessibleDescription = null;
        	this.AccessibleName = null;
        	resources.ApplyResources(this, "$this");
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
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
        	this.Icon = null;
        	this.Name = "NewFlagForm";
        	this.Load += new System.EventHandler(this.NewFlagForm_Load);
        	((System.ComponentModel.ISupportInitialize)(this.editName.Properties)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.editSegWide.Properties)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.editValue.Properties)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.editStart.Properties)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.cbxDataPos.Properties)).EndInit();
        	this.ResumeLayout(false);
        	this.PerformLayout();
		}
		#endregion

	}
}
