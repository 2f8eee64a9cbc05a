/*
 * Borderless DevExpress form that edits one CAN signal (CANSingle) chosen in the top form's tree.
 * Whenever it becomes visible, it takes the signal from column 1 of the selected node and the
 * owning CANMessage from its parent, then copies the signal's fields into the editors. Each
 * Validated handler returns early when the text equals the stored value. Otherwise it sets
 * Form1.Modified, checks the input where a rule exists (unique name within the message, bit
 * range), and either stores it or restores the old text and refocuses. Pressing Enter in any
 * editor moves focus on, which triggers that validation.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CANProtocolFenrolia
{
    /// <summary>
    /// 信号基本信息
    /// </summary>
    public class SingleForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 信号名称
        /// </summary>
        private DevExpress.XtraEditors.TextEdit editName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit cbxStateValue;
        private DevExpress.XtraEditors.TextEdit editUnit;
        private DevExpress.XtraEditors.TextEdit editMaxvalue;
        private DevExpress.XtraEditors.TextEdit editMinvalue;
        private DevExpress.XtraEditors.TextEdit editOffset;
        private DevExpress.XtraEditors.TextEdit editFactor;
        private DevExpress.XtraEditors.TextEdit editWide;
        private DevExpress.XtraEditors.TextEdit editStart;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit editDescription;
        private DevExpress.XtraEditors.LabelControl labelControl10;

        /// <summary>
        /// 顶层窗口
        /// </summary>
        private Form1 _formTop = null;

        /// <summary>
        /// 记录消息
        /// </summary>
        private CANMessage _message = null;

        /// <summary>
        /// 信号信息
        /// </summary>
        private CANSingle _single = null;

        /// <summary>
        /// 最后选择的信号对象
        /// </summary>
        private Object _lastObj = null;

        /// <summary>
        /// Refilled from the top form by GetValueTypeList before each use, so it mirrors that
        /// form's current list of StatuValue entries.
        /// </summary>
        private ArrayList _valueTypeList = new ArrayList();

        /// <summary>
        /// 类构造方法
        /// </summary>
        /// <param name="form"></param>
        public SingleForm(Form1 form)
        {
            // Designer setup runs first so the controls exist; the top form is kept for node
            // lookups, the status-value list and tree refreshes.
            InitializeComponent();

            _formTop = form;
        }

        /// <summary>
        /// 信号名称改变
        /// </summary>
        private void editName_Validated(object sender, EventArgs e)
        {
            //标志修改状态
            if (editName.Text.Equals(_single.Name))
            {
                return;
            }
            Form1.Modified = true;

            //判断是否合法
            if (_message.IsAvaliableSingleName(this.editName.Text,_single))
            {
                _single.Name = this.editName.Text;
                // Refreshes the signal's node in the top form's tree so it shows the new name.
                _formTop.UpdateTreeNode(NodeType.NODE_SINGLE, _single, true);
            }
            else
            {
                // A rejected name is replaced by the stored one and focus is returned so the user
                // must correct it.
                this.editName.Text = _single.Name;
                this.editName.Focus();
            }
        }

        /// <summary>
        /// 起始位置变化处理函数
        /// </summary>
        private void editStart_Validated(object sender, EventArgs e)
        {
            if (editStart.Text.Equals(_single.StartBit.ToString()))
            {
                return;
            }
            Form1.Modified = true;

            // The proposed start is checked against the message together with the current width;
            // the width handler checks the proposed width with the current start and passes false
            // instead of true.
            int localStart = Utility.GetAvaliableValue(this.editStart.Text);
            bool boolValue = Utility.IfSingleRangeAvaliable(_message, localStart, _single.DataLen, true);

            if (boolValue)
            {
                _single.StartBit = localStart;
                // The parsed number is written back so the field shows what was actually stored.
                this.editStart.Text = localStart.ToString();
            }
            else
            {
                this.editStart.Text = _single.StartBit.ToString();
                this.editStart.Focus();
            }
        }

        /// <summary>
        /// 信号宽度改变
        /// </summary>
        private void editWide_Validated(object sender, EventArgs e)
        {
            if (editWide.Text.Equals(_single.DataLen.ToString()))
            {
                return;
            }
            Form1.Modified = true;

            int localWide = Utility.GetAvaliableValue(this.editWide.Text);
            bool boolValue = Utility.IfSingleRangeAvaliable(_message, _single.StartBit, localWide, false); 

            if (boolValue)
            {
                _single.DataLen = localWide;
                this.editWide.Text = localWide.ToString();
            }
            else
            {
                this.editWide.Text = _single.DataLen.ToString();
                this.editWide.Focus();
            }
        }

        /// <summary>
        /// 变换比例
        /// </summary>
        private void editFactor_Validated(object sender, EventArgs e)
        {
            // Both sides are formatted with the current culture. An emptied field gets the stored
            // value back.
            if (editFactor.EditValue == null)
            {
                this.editFactor.Text = _single.Factor.ToString();
                return;
            }
            if (editFactor.EditValue.ToString().Equals(_single.Factor.ToString()))
            {
                return;
            }
            Form1.Modified = true;

            // Parsed with the current culture, the same culture used to format the stored value
            // for the comparison above.
            _single.Factor = Convert.ToDouble(this.editFactor.Text);
        }

        /// <summary>
        /// 变换偏移
        /// </summary>
        private void editOffset_Validated(object sender, EventArgs e)
        {
            // Same pattern as the factor: an emptied field is refilled from the stored offset and
            // nothing changes.
            if (editOffset.EditValue == null)
            {
                this.editOffset.Text = _single.Offset.ToString();
                return;
            }
            if (editOffset.EditValue.ToString().Equals(_single.Offset.ToString()))
            {
                return;
            }
            Form1.Modified = true;

            _single.Offset = Convert.ToDouble(this.editOffset.Text);
        }

        /// <summary>
        /// 信号取值范围最小值
        /// </summary>
        private void editMinvalue_Validated(object sender, EventArgs e)
        {
            if (editMinvalue.EditValue == null)
            {
                this.editMinvalue.Text = _single.Minimum.ToString();
                return;
            }
            // Minimum and maximum are stored independently here; IfParamAvaliable compares them.
            if (editMinvalue.EditValue.ToString().Equals(_single.Minimum.ToString()))
            {
                return;
            }
            Form1.Modified = true;

            _single.Minimum = Convert.ToDouble(this.editMinvalue.Text);
        }

        /// <summary>
        /// 信号取值范围最大值
        /// </summary>
        private void editMaxvalue_Validated(object sender, EventArgs e)
        {
            if (editMaxvalue.EditValue == null)
            {
                this.editMaxvalue.Text = _single.Maximum.ToString();
                return;
            }
            if (editMaxvalue.EditValue.ToString().Equals(_single.Maximum.ToString()))
            {
                return;
            }
            Form1.Modified = true;

            _single.Maximum = Convert.ToDouble(editMaxvalue.Text);
        }

        /// <summary>
        /// 信号单位
        /// </summary>
        private void editUnit_Validated(object sender, EventArgs e)
        {
            if (editUnit.Text.Equals(_single.Unit))
            {
                return;
            }
            Form1.Modified = true;

            _single.Unit = editUnit.Text;
        }
        /// <summary>
        /// 信号状态值类型
        /// </summary>
        private void cbxStateValue_EditValueChanged(object sender, EventArgs e)
        {
            // EditValueChanged also fires when UpdateCtrl sets the text. A match with the stored
            // value, or "<None>" when there is no status value, therefore returns without marking
            // a change.
            if ((_single.StatuValue == null && this.cbxStateValue.Text.Equals("<None>")) ||
                 (_single.StatuValue != null && this.cbxStateValue.Text.Equals(_single.StatuValue.Name)))
            {
                return;
            }
            // Unlike the other editors this goes through ChangeModifyFlag, which flags a change
            // only once _lastObj equals _single. While a newly selected signal is being loaded,
            // _lastObj still holds the previous one and nothing is flagged.
            ChangeModifyFlag();

            // "<None>" or a name not in the list gives null, which clears the status value.
            _single.StatuValue = FindStatuValue(this.cbxStateValue.EditValue.ToString());
        }
        /// <summary>
        /// 窗口可见性改变
        /// </summary>
        private void SingleForm_VisibleChanged(object sender, EventArgs e)
        {
            if (base.Visible)
            {
                // UpdateCtrl runs before _lastObj is updated; this order is what lets
                // ChangeModifyFlag ignore combobox changes made while loading a different signal.
                UpdateCtrl();
                _lastObj = _single;
            }
        }

        /// <summary>
        /// 更新界面控件
        /// </summary>
        private void UpdateCtrl()
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode node = _formTop.GetSelectNode();
            // Column 1 of the node carries the bound object; if it is not a CANSingle, _single
            // becomes null and the editors keep their previous text.
            _single = node.GetValue(1) as CANSingle;
            if (this._single == null)
                return;

            DevExpress.XtraTreeList.Nodes.TreeListNode parentNode = node.ParentNode;
            // The parent node's object is the CANMessage that the name and bit-range checks run
            // against.
            _message = parentNode.GetValue(1) as CANMessage;

            // Filled before the combobox text is set below so the stored status-value name is
            // among its items.
            FillValueTypeCombobox(cbxStateValue);

            this.editName.Text = _single.Name;
            this.editDescription.Text = _single.Description;
            this.editStart.Text = _single.StartBit.ToString();
            this.editWide.Text = _single.DataLen.ToString();
            this.editFactor.Text = _single.Factor.ToString();
            this.editOffset.Text = _single.Offset.ToString();
            this.editMinvalue.Text = _single.Minimum.ToString();
            this.editMaxvalue.Text = _single.Maximum.ToString();
            // A null status value is shown as "<None>", the same text FindStatuValue maps back to
            // null.
            this.cbxStateValue.Text = (_single.StatuValue == null ? "<None>" : _single.StatuValue.Name);
            this.editUnit.Text = _single.Unit;
        }

        /// <summary>
        /// 填充状态类型下拉框
        /// </summary>
        /// <param name="cbx"></param>
        public void FillValueTypeCombobox(DevExpress.XtraEditors.ComboBoxEdit cbx)
        {
            _formTop.GetValueTypeList(ref this._valueTypeList);

            // With no status values the box shows "<None>" and is disabled; its existing items are
            // left as they were.
            if (_valueTypeList.Count == 0)
            {
                cbx.EditValue = "<None>";
                cbx.Enabled = false;
                return;
            }

            // Cleared before refilling so showing the form again does not duplicate entries;
            // "<None>" is placed first.
            cbx.Properties.Items.Clear();
            cbx.Enabled = true;
            cbx.Properties.Items.Add("<None>");
            foreach (StatuValue stv in _valueTypeList)
            {
                cbx.Properties.Items.Add(stv.Name);
            }
        }

        /// <summary>
        /// 查找状态类型
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public StatuValue FindStatuValue(string name)
        {
            // The list is refreshed before searching so it matches the top form's current entries.
            _formTop.GetValueTypeList(ref this._valueTypeList);

            if (name.Equals("<None>"))
            {
                return null;
            }
            // Returns the first entry whose name matches; an unknown name falls through to null,
            // like "<None>".
            foreach (StatuValue stv in _valueTypeList)
            {
                if (stv.Name == name)
                {
                    return stv;
                }
            }
            return null;
        }

        /// <summary>
        /// 判断参数是否合法
        /// </summary>
        public bool IfParamAvaliable()
        {
            //信号最大值小于最小值，参数不合法
            if (_single.Maximum < _single.Minimum)
            {
               // Equal minimum and maximum pass; only a maximum below the minimum shows the
               // warning and returns false.
               MessageBox.Show("信号最大值小于最小值，请重新输入信号取值范围！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 更改修改标识
        /// </summary>
        public bool ChangeModifyFlag()
        {
            //只有信号没有发生变化的情况下才表示修改
            if (_lastObj == _single)
            {
                // _lastObj is set only after UpdateCtrl finishes, so this test fails while a newly
                // selected signal is loading.
                Form1.Modified = true;
            }
            // Returns the current flag whether or not this call set it.
            return Form1.Modified;
        }

        /// <summary>
        /// 用户敲入回车
        /// </summary>
        private void editName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is the carriage return sent by Enter. ProcessTabKey(true) moves focus
            // forward, which raises Validated on the editor being left and so stores or rejects
            // its value. Every editor on the form uses this handler.
            if (e.KeyChar == Convert.ToChar(13))
            {
                this.ProcessTabKey(true);
            }
        }

        /// <summary> 
        /// 清除所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 信号描述
        /// </summary>
        private void editDescription_Validated(object sender, EventArgs e)
        {
            // The description has no rule beyond the 32-character MaxLength set in
            // InitializeComponent.
            if (this.editDescription.Text.Equals(_single.Description))
            {
                return;
            }
            Form1.Modified = true;

            _single.Description = this.editDescription.Text;
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            editName = new DevExpress.XtraEditors.TextEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            cbxStateValue = new DevExpress.XtraEditors.ComboBoxEdit();
            editUnit = new DevExpress.XtraEditors.TextEdit();
            editMaxvalue = new DevExpress.XtraEditors.TextEdit();
            editMinvalue = new DevExpress.XtraEditors.TextEdit();
            editOffset = new DevExpress.XtraEditors.TextEdit();
            editFactor = new DevExpress.XtraEditors.TextEdit();
            editWide = new DevExpress.XtraEditors.TextEdit();
            editStart = new DevExpress.XtraEditors.TextEdit();
            labelControl9 = new DevExpress.XtraEditors.LabelControl();
            labelControl8 = new DevExpress.XtraEditors.LabelControl();
            labelControl7 = new DevExpress.XtraEditors.LabelControl();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            editDescription = new DevExpress.XtraEditors.TextEdit();
            labelControl10 = new DevExpress.XtraEditors.LabelControl();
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
            this.SuspendLayout();
            // 
            // editName
            // 
            this.editName.Location = new System.Drawing.Point(106, 23);
            this.editName.Name = "editName";
            this.editName.Properties.MaxLength = 32;
            this.editName.Size = new System.Drawing.Size(286, 21);
            this.editName.TabIndex = 1;
            this.editName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editName_KeyPress);
            this.editName.Validated += new System.EventHandler(this.editName_Validated);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(31, 26);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "信号名称：";
            // 
            // cbxStateValue
            // 
            this.cbxStateValue.Location = new System.Drawing.Point(106, 178);
            this.cbxStateValue.Name = "cbxStateValue";
            this.cbxStateValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxStateValue.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxStateValue.Size = new System.Drawing.Size(102, 21);
            this.cbxStateValue.TabIndex = 9;
            this.cbxStateValue.EditValueChanged += new System.EventHandler(this.cbxStateValue_EditValueChanged);
            this.cbxStateValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editName_KeyPress);
            // 
            // editUnit
            // 
            this.editUnit.Location = new System.Drawing.Point(290, 178);
            this.editUnit.Name = "editUnit";
            this.editUnit.Properties.MaxLength = 32;
            this.editUnit.Size = new System.Drawing.Size(102, 21);
            this.editUnit.TabIndex = 10;
            this.editUnit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editName_KeyPress);
            this.editUnit.Validated += new System.EventHandler(this.editUnit_Validated);
            // 
            // editMaxvalue
            // 
            this.editMaxvalue.Location = new System.Drawing.Point(290, 149);
            this.editMaxvalue.Name = "editMaxvalue";
            this.editMaxvalue.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editMaxvalue.Size = new System.Drawing.Size(102, 21);
            this.editMaxvalue.TabIndex = 8;
            this.editMaxvalue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editName_KeyPress);
            this.editMaxvalue.Validated += new System.EventHandler(this.editMaxvalue_Validated);
            // 
            // editMinvalue
            // 
            this.editMinvalue.Location = new System.Drawing.Point(106, 149);
            this.editMinvalue.Name = "editMinvalue";
            this.editMinvalue.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editMinvalue.Size = new System.Drawing.Size(102, 21);
            this.editMinvalue.TabIndex = 7;
            this.editMinvalue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editName_KeyPress);
            this.editMinvalue.Validated += new System.EventHandler(this.editMinvalue_Validated);
            // 
            // editOffset
            // 
            this.editOffset.Location = new System.Drawing.Point(290, 118);
            this.editOffset.Name = "editOffset";
            this.editOffset.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editOffset.Size = new System.Drawing.Size(102, 21);
            this.editOffset.TabIndex = 6;
            this.editOffset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editName_KeyPress);
            this.editOffset.Validated += new System.EventHandler(this.editOffset_Validated);
            // 
            // editFactor
            // 
            this.editFactor.Location = new System.Drawing.Point(106, 118);
            this.editFactor.Name = "editFactor";
            this.editFactor.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editFactor.Size = new System.Drawing.Size(102, 21);
            this.editFactor.TabIndex = 5;
            this.editFactor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editName_KeyPress);
            this.editFactor.Validated += new System.EventHandler(this.editFactor_Validated);
            // 
            // editWide
            // 
            this.editWide.Location = new System.Drawing.Point(290, 85);
            this.editWide.Name = "editWide";
            this.editWide.Properties.DisplayFormat.FormatString = "{0} Bit";
            this.editWide.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.editWide.Properties.Mask.EditMask = "d";
            this.editWide.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editWide.Size = new System.Drawing.Size(102, 21);
            this.editWide.TabIndex = 4;
            this.editWide.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editName_KeyPress);
            this.editWide.Validated += new System.EventHandler(this.editWide_Validated);
            // 
            // editStart
            // 
            this.editStart.Location = new System.Drawing.Point(106, 85);
            this.editStart.Name = "editStart";
            this.editStart.Properties.DisplayFormat.FormatString = "{0} Bit";
            this.editStart.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.editStart.Properties.Mask.EditMask = "d";
            this.editStart.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editStart.Size = new System.Drawing.Size(102, 21);
            this.editStart.TabIndex = 3;
            this.editStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editName_KeyPress);
            this.editStart.Validated += new System.EventHandler(this.editStart_Validated);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(31, 181);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(48, 14);
            this.labelControl9.TabIndex = 0;
            this.labelControl9.Text = "状态值：";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(228, 181);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(36, 14);
            this.labelControl8.TabIndex = 0;
            this.labelControl8.Text = "单位：";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(228, 152);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(48, 14);
            this.labelControl7.TabIndex = 0;
            this.labelControl7.Text = "最大值：";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(31, 152);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(48, 14);
            this.labelControl6.TabIndex = 0;
            this.labelControl6.Text = "最小值：";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(228, 121);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(60, 14);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "变换偏移：";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(31, 121);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(60, 14);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "变换比例：";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(228, 88);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(60, 14);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "信号位宽：";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(31, 88);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(72, 14);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "起始位序号：";
            // 
            // editDescription
            // 
            this.editDescription.Location = new System.Drawing.Point(106, 53);
            this.editDescription.Name = "editDescription";
            this.editDescription.Properties.MaxLength = 32;
            this.editDescription.Size = new System.Drawing.Size(286, 21);
            this.editDescription.TabIndex = 2;
            this.editDescription.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editName_KeyPress);
            this.editDescription.Validated += new System.EventHandler(this.editDescription_Validated);
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(31, 56);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(60, 14);
            this.labelControl10.TabIndex = 0;
            this.labelControl10.Text = "信号描述：";
            // 
            // SingleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(437, 213);
            this.Controls.Add(this.editDescription);
            this.Controls.Add(this.labelControl10);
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
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.editName);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SingleForm";
            this.Text = "基本信息";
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
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
