/*
 * Binds the message stored in the main form's selected tree node to five editors, so the user can
 * view and change that message's name, frame type, frame format, data length and cycle time.
 * Showing the form loads the message into the editors and records it as the current one. Each
 * change handler accepts an edit only if the message or the main form permits it; otherwise it
 * restores the stored value and puts focus back on the editor. Accepted edits set the shared
 * Form1.Modified flag, and some of them also refresh the message's tree node.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;

namespace CANProtocolFenrolia
{
    public partial class BaseInfoForm : DevExpress.XtraEditors.XtraForm
    {
        private Form1 _formTop;
        private CANMessage _msgObj;
        /// <summary>
        /// Set to _msgObj only after the editors are loaded; ChangeModifyFlag compares the two
        /// references.
        /// </summary>
        private Object _lastObj;

        public BaseInfoForm( Form1 form)
        {
            InitializeComponent();
            _formTop = form;
        }

        private void BaseInfoForm_Load(object sender, EventArgs e)
        {  
          
        }

        private void UpdateAllData()
        {
            // Column 1 of the node holds the message object; if there is no selection or no
            // CANMessage there, _msgObj and the editors keep the previous message.
            TreeListNode node = _formTop.GetSelectNode();
            if (node == null) return;

            CANMessage msg = node.GetValue(1) as CANMessage;
            if (msg == null) return;

            _msgObj = msg;
            editName.Text = msg.Name;
            cbxType.EditValue = Utility.EnumToStr(msg.FrameType);
            cbxFormat.EditValue = Utility.EnumToStr(msg.FrameFormat);
            cbxDataLen.EditValue = msg.Datalen.ToString();
            editCycleTime.Text = msg.CircleTime.ToString();
        }

        private void BaseInfoForm_VisibleChanged(object sender, EventArgs e)
        {
            if(this.Visible)
            {
                UpdateAllData();
                editName.Focus();
                // Set after loading, so the change events fired by loading a different message see
                // _lastObj != _msgObj and do not mark the document modified.
                _lastObj = _msgObj;
            }
        }

        private void cbxType_EditValueChanged(object sender, EventArgs e)
        {
            FrameType type = Utility.StrToFrameType( cbxType.Text);
            // Equal values return early, so re-assigning a value in code (as the revert below
            // does) re-fires this handler harmlessly.
            if (type == _msgObj.FrameType) return;

            ChangeModifyFlag();
            if (_msgObj.CanModifyFrameType(type))
            {
                _msgObj.FrameType = type;
            }
            else
            {
                cbxType.Text = Utility.EnumToStr( _msgObj.FrameType);
                cbxType.Focus();
            }
        }

        private void cbxDataLen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // EditValue holds the item string, for example "8", which converts to 8.
            int datalen = Convert.ToInt32( cbxDataLen.EditValue);
            if (datalen == _msgObj.Datalen) return;

            ChangeModifyFlag();
            if (_msgObj.CanModifyDataLen( datalen))
            {
                _msgObj.Datalen = datalen;
                _formTop.UpdateTreeNode( NodeType.NODE_MESSAGE, _msgObj, false);
            }
            else
            {
                cbxDataLen.Text = _msgObj.Datalen.ToString();
                cbxDataLen.Focus();
            }
        }

        private void cbxFormat_EditValueChanged(object sender, EventArgs e)
        {
            FrameFormat format = Utility.StrToFrameFormat( cbxFormat.Text);
            if (format == _msgObj.FrameFormat) return;

            ChangeModifyFlag();
            if (_msgObj.CanModifyFrameFormat( format))
            {
                _msgObj.FrameFormat = format;
                // The tree node is refreshed only when the format becomes ROMATE_FRAME.
                if ( format == FrameFormat.ROMATE_FRAME) _formTop.UpdateTreeNode(NodeType.NODE_MESSAGE, _msgObj, false);
            }
            else
            {
                cbxFormat.Text = Utility.EnumToStr( _msgObj.FrameFormat);
                cbxFormat.Focus();
            }
        }

        private void editName_Validated(object sender, EventArgs e)
        {
            // Unlike the combo handlers, this marks the document modified whenever the text
            // differs, even if the name is then rejected.
            if (editName.Text == _msgObj.Name) return;

            CANProtocolFenrolia.Form1.Modified = true;
            if (_formTop.IsAvaliableName(NodeType.NODE_MESSAGE, editName.Text, _msgObj, "消息名称"))
            {
                _msgObj.Name = editName.Text;
                _formTop.UpdateTreeNode(NodeType.NODE_MESSAGE, _msgObj, true);
            }
            else
            {
                editName.Text = _msgObj.Name;
                editName.Focus();
            }
        }

        private void editCycleTime_Validated( object sender, EventArgs e)
        {
            if (editCycleTime.Text == _msgObj.CircleTime.ToString()) return;

            CANProtocolFenrolia.Form1.Modified = true;
            // The text is converted only after the main form accepts it, so Convert.ToInt32 sees
            // only validated input.
            if (_formTop.IfAvaliableCycleTime(editCycleTime.Text))
            {
                _msgObj.CircleTime = Convert.ToInt32( editCycleTime.Text);
            }
            else
            {
                // Rejected text is replaced by the stored value; CircleTime itself is left
                // unchanged.
                editCycleTime.Text = _msgObj.CircleTime.ToString();
                editCycleTime.Focus();
            }
        }

        private void editCycleTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                editCycleTime_Validated(null, null);
            }
        }

        public bool ChangeModifyFlag()
        {
            // Reference comparison: Modified is raised only after the current message has finished
            // loading, and it is never cleared here.
            if (_lastObj == _msgObj) CANProtocolFenrolia.Form1.Modified = true;
            return CANProtocolFenrolia.Form1.Modified;
        }

        private void editName_KeyDown(object sender, KeyEventArgs e)
        {
            // All five editors share this handler; Enter moves focus to the next control, which
            // fires Validated on the editor being left.
            if (e.KeyCode == Keys.Enter) ProcessTabKey(true);
        }
    }
}
