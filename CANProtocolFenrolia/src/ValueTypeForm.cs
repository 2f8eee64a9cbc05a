/*
 * A borderless editor for the name and remark of the status value in the main form's selected tree
 * node. Each time it becomes visible it reloads both fields from that node. Edits are written back
 * when a field is validated, and they mark the project as modified. Enter in either field moves
 * focus to the next control.
 */
using System;
using System.Windows.Forms;

namespace CANProtocolFenrolia
{
    public class ValueTypeForm : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit editName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.MemoEdit editRemark;
        private Form1 _formTop;
        /// <summary>
        /// Set only by UpdateCtrl; both Validated handlers read it, so they need an earlier
        /// UpdateCtrl that found a StatuValue.
        /// </summary>
        private StatuValue _statuValue;

        #region IDisposable 成员
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 自动生成对象
        /// <summary>
        /// MaxLength caps the name at 65 characters and the remark at 32.
        /// </summary>
        private void InitializeComponent()
        {
            this.editRemark = new DevExpress.XtraEditors.MemoEdit();
            this.editName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.editRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // editRemark
            // 
            this.editRemark.Location = new System.Drawing.Point(72, 54);
            this.editRemark.Name = "editRemark";
            this.editRemark.Properties.MaxLength = 32;
            this.editRemark.Size = new System.Drawing.Size(184, 86);
            this.editRemark.TabIndex = 2;
            this.editRemark.Validated += new System.EventHandler(this.editRemark_Validated);
            this.editRemark.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editName_KeyDown);
            // 
            // editName
            // 
            this.editName.Location = new System.Drawing.Point(72, 23);
            this.editName.Name = "editName";
            this.editName.Properties.MaxLength = 65;
            this.editName.Size = new System.Drawing.Size(183, 21);
            this.editName.TabIndex = 1;
            this.editName.Validated += new System.EventHandler(this.editName_Validated);
            this.editName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editName_KeyDown);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(30, 57);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(36, 14);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "备注：";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(30, 26);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "名称：";
            // 
            // ValueTypeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(309, 193);
            this.Controls.Add(this.editRemark);
            this.Controls.Add(this.editName);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ValueTypeForm";
            this.Text = "值类型列表";
            this.VisibleChanged += new System.EventHandler(this.ValueTypeForm_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.editRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region 构造函数(指定父窗体)
        public ValueTypeForm(Form1 form)
        {
            InitializeComponent();
            _formTop = form;
        }
        #endregion

        #region 窗体可见性变化
        private void ValueTypeForm_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                UpdateCtrl();
            }
        }
        #endregion

        #region 更新各个控件
        private void UpdateCtrl()
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode currentNode = _formTop.GetSelectNode();
            // Column 1 of the node holds the data object; if it is not a StatuValue, the previous
            // value and field texts are left unchanged.
            StatuValue statu = currentNode.GetValue(1) as StatuValue;
            if (statu == null)
            {
                return;
            }
            _statuValue = statu;
            editName.Text = statu.Name;
            editRemark.Text = statu.Remark;
        }
        #endregion

        #region 修改控件内容
        void editName_Validated(object sender, System.EventArgs e)
        {
            if (editName.Text == _statuValue.Name)
            {
                return;
            }
            // Modified is set before the name check, so a rejected name still marks the project as
            // changed.
            Form1.Modified = true;
            if (_formTop.IsAvaliableName(NodeType.NODE_VALUETYPE, editName.Text, _statuValue, "状态值名称"))
            {
                _statuValue.Name = editName.Text;
                // Refreshes the tree node so it shows the new name.
                _formTop.UpdateTreeNode(NodeType.NODE_VALUETYPE, _statuValue, true);
            }
            else
            {
                // A rejected name is restored and focus goes back to the field, so the user can
                // try again.
                editName.Text = _statuValue.Name;
                editName.Focus();
            }
        }

        void editRemark_Validated(object sender, System.EventArgs e)
        {
            if (editRemark.Text == _statuValue.Remark)
            {
                return;
            }
            Form1.Modified = true;
            _statuValue.Remark = editRemark.Text;
        }

        void editName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Both edits use this handler; moving forward works like pressing Tab.
                this.ProcessTabKey(true);
            }
        }
        #endregion
    }
}
