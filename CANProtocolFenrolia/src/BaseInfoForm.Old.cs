/*
 * A borderless DevExpress form edits the basic properties of the CAN message selected in the main
 * form's tree: name, frame type, frame format, data length and cycle time. Each time it becomes
 * visible, it reloads the message from the selected node. Each editor handler compares the new
 * value with the message and marks the project modified. It then asks the message or the main form
 * whether the change is allowed, and either writes it back or restores the old value and refocuses
 * the editor. The handlers dereference _msgObj, so a message must have been loaded by a prior
 * show.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;

namespace CANProtocolFenrolia
{
    public class BaseInfoForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Main form that supplies the selected node, the name and cycle-time checks, and tree node
        /// refreshes.
        /// </summary>
        private Form1 _formTop;
        private CANMessage _msgObj;
        /// <summary>
        /// Message that was current when the form last became visible; ChangeModifyFlag compares
        /// against it.
        /// </summary>
        private object _lastObj;

        private System.ComponentModel.IContainer components = null;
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

        public BaseInfoForm(Form1 form)
        {
            InitializeComponent();

            _formTop = form;
        }

        private void BaseInfoForm_Load(object sender, System.EventArgs e)
        {
        }

        private void UpdateAllData()
        {
            TreeListNode node = _formTop.GetSelectNode();
            if (node == null)
            {
                return;
            }

            // Column 1 of the node holds the message; a node without one leaves the previously
            // loaded message in place.
            CANMessage obj = node.GetValue(1) as CANMessage;
            if(obj == null)
            {
                return;
            }

            // Assigned before the editors are filled, so the change handlers raised by these
            // assignments find equal values and return early.
            _msgObj = obj;

            //Set Message Data
            editName.Text = obj.Name;
            cbxType.EditValue = Utility.EnumToStr(obj.FrameType);
            cbxFormat.EditValue = Utility.EnumToStr(obj.FrameFormat);
            cbxDataLen.EditValue = obj.Datalen.ToString();
            editCycleTime.Text = obj.CircleTime.ToString();
        }

        private void BaseInfoForm_VisibleChanged(object sender, System.EventArgs e)
        {
            if (Visible == true)
            {
                UpdateAllData();
                editName.Focus();
                // Set after loading, so edits made while this message stays loaded set
                // Form1.Modified through ChangeModifyFlag.
                _lastObj = _msgObj;
            }
        }

        private void cbxType_EditValueChanged(object sender, System.EventArgs e)
        {
            FrameType type = Utility.StrToFrameType(cbxType.Text);
            if(type==_msgObj.FrameType)
            {
                return;
            }

            ChangeModifyFlag(); //Set modify flag
            //Predict whether fulfill can modify conditon
            if (_msgObj.CanModifyFrameType(type) == true)
            {
                _msgObj.FrameType = type;
            }
            else
            {
                // Restoring the text raises this handler again, which then matches the message and
                // returns.
                cbxType.Text = Utility.EnumToStr(_msgObj.FrameType);
                cbxType.Focus();
            }
        }

        private void cbxDataLen_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The list holds only "0" to "8", so len stays within 0 to 8.
            int len = Convert.ToInt32(cbxDataLen.EditValue);
            if(len==_msgObj.Datalen)
            {
                return;
            }

            ChangeModifyFlag(); //Set modify flag
            //Predict whether fulfill can modify conditon
            if (_msgObj.CanModifyDataLen(len) == true)
            {
                _msgObj.Datalen = len;
                _formTop.UpdateTreeNode(NodeType.NODE_MESSAGE, _msgObj);
            }
            else
            {
                cbxDataLen.Text = _msgObj.Datalen.ToString();
                cbxDataLen.Focus();
            }
        }

        private void cbxFormat_EditValueChanged(object sender, System.EventArgs e)
        {
            FrameFormat type = Utility.StrToFrameFormat(cbxFormat.Text);
            if (type==_msgObj.FrameFormat)
            {
                return;
            }

            ChangeModifyFlag(); //Set modify flag
            //Predict whether fulfill can modify conditon
            if (_msgObj.CanModifyFrameFormat(type) == true)
            {
                _msgObj.FrameFormat = type;
                // Only a switch to remote frame refreshes the tree node; other accepted formats
                // update just the message.
                if (type == (FrameFormat.ROMATE_FRAME))
                {
                    _formTop.UpdateTreeNode(NodeType.NODE_MESSAGE, _msgObj);
                }
            }
            else
            {
                cbxFormat.Text = Utility.EnumToStr(_msgObj.FrameFormat);
                cbxFormat.Focus();
            }
        }

        private void editName_Validated(object sender, System.EventArgs e)
        {
            if (editName.Text == _msgObj.Name)
            {
                return;
            }

            //Get name
            Form1.Modified = true;
            if (_formTop.IsAvaliableName(NodeType.NODE_MESSAGE, editName.Text,_msgObj,"消息名称") == true)
            {
                _msgObj.Name = editName.Text;
                // Unlike the data length and format refreshes, this call passes an extra true.
                _formTop.UpdateTreeNode(NodeType.NODE_MESSAGE, _msgObj,true);
            }
            else
            {
                editName.Text = _msgObj.Name;
                editName.Focus();
            }
        }

        private void editCycleTime_Validated(object sender, System.EventArgs e)
        {
            if (editCycleTime.Text == _msgObj.CircleTime.ToString())
            {
                return;
            }

            Form1.Modified = true;
            if (_formTop.IfAvaliableCycleTime(editCycleTime.Text) == true)
            {
                _msgObj.CircleTime = Convert.ToInt32(editCycleTime.Text);
            }
            else
            {
                // A rejected entry resets the box to "0" rather than to the stored cycle time,
                // which the message keeps unchanged.
                editCycleTime.Text = "0";
                editCycleTime.Focus();
            }
        }
        private void editCycleTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                editCycleTime_Validated(null, null);
            }
        }

        public bool ChangeModifyFlag()
        {
            // Reference comparison: Form1.Modified is only set while the message loaded at the
            // last show is still the one being edited.
            if (_lastObj == _msgObj)
            {
                Form1.Modified = true;
            }
            // Returns the shared flag, which may already have been true from earlier edits.
            return Form1.Modified;
        }

        private void editName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // All five editors share this handler. Enter moves focus to the next control,
                // which fires Validated on the name and cycle-time boxes.
                this.ProcessTabKey(true);   //Iterate to next focus control!! 
            }
        }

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
        /// The cycle-time box takes whole numbers only and shows them as "{0} ms". The combo boxes
        /// disable typing, so only their listed items can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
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
            this.editCycleTime.Location = new System.Drawing.Point(255, 92);
            this.editCycleTime.Name = "editCycleTime";
            this.editCycleTime.Properties.DisplayFormat.FormatString = "{0} ms";
            this.editCycleTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.editCycleTime.Properties.Mask.EditMask = "d";
            this.editCycleTime.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editCycleTime.Size = new System.Drawing.Size(100, 21);
            this.editCycleTime.TabIndex = 5;
            this.editCycleTime.Validated += new System.EventHandler(this.editCycleTime_Validated);
            this.editCycleTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editName_KeyDown);
            // 
            // cbxDataLen
            // 
            this.cbxDataLen.Location = new System.Drawing.Point(255, 56);
            this.cbxDataLen.Name = "cbxDataLen";
            this.cbxDataLen.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxDataLen.Properties.DisplayFormat.FormatString = "{0} Byte";
            this.cbxDataLen.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.cbxDataLen.Properties.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.cbxDataLen.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxDataLen.Size = new System.Drawing.Size(100, 21);
            this.cbxDataLen.TabIndex = 3;
            this.cbxDataLen.SelectedIndexChanged += new System.EventHandler(this.cbxDataLen_SelectedIndexChanged);
            this.cbxDataLen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editName_KeyDown);
            // 
            // cbxType
            // 
            this.cbxType.Location = new System.Drawing.Point(70, 56);
            this.cbxType.Name = "cbxType";
            this.cbxType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxType.Properties.Items.AddRange(new object[] {
            "全部",
            "标准帧",
            "扩展帧"});
            this.cbxType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxType.Size = new System.Drawing.Size(100, 21);
            this.cbxType.TabIndex = 2;
            this.cbxType.EditValueChanged += new System.EventHandler(this.cbxType_EditValueChanged);
            this.cbxType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editName_KeyDown);
            // 
            // cbxFormat
            // 
            this.cbxFormat.Location = new System.Drawing.Point(70, 92);
            this.cbxFormat.Name = "cbxFormat";
            this.cbxFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxFormat.Properties.Items.AddRange(new object[] {
            "全部",
            "数据帧",
            "远程帧"});
            this.cbxFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxFormat.Size = new System.Drawing.Size(100, 21);
            this.cbxFormat.TabIndex = 4;
            this.cbxFormat.EditValueChanged += new System.EventHandler(this.cbxFormat_EditValueChanged);
            this.cbxFormat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editName_KeyDown);
            // 
            // editName
            // 
            this.editName.Location = new System.Drawing.Point(70, 21);
            this.editName.Name = "editName";
            this.editName.Properties.MaxLength = 32;
            this.editName.Size = new System.Drawing.Size(285, 21);
            this.editName.TabIndex = 1;
            this.editName.Validated += new System.EventHandler(this.editName_Validated);
            this.editName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editName_KeyDown);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(196, 95);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(60, 14);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "循环时间：";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(196, 59);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(60, 14);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "数据长度：";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(22, 59);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 14);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "帧类型：";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(22, 95);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "帧格式：";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(22, 24);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "名称：";
            // 
            // BaseInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 148);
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
            this.Name = "BaseInfoForm";
            this.Text = "基本信息";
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

        #endregion
    }
}
