/*
 * A borderless panel that shows and edits one CANSingle and the CANMessage above it, both taken
 * from the node selected in the Form1 tree. Each time the panel becomes visible, UpdateCtrl
 * reloads every editor from that node. After that, each Validated or EditValueChanged handler
 * compares the editor's text with the stored value, returns early if they match, and otherwise
 * sets Form1.Modified and writes the value back. Name, start bit and width are checked against the
 * message first; rejected input puts the stored value back and returns focus to the editor.
 */
namespace CANProtocolFenrolia {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Runtime;
    using DevExpress.XtraEditors;

    public partial class SingleForm : XtraForm {
        /// <summary>
        /// Owner form, used for the tree selection, the status value list and tree refreshes.
        /// </summary>
        Form1 _formTop;
        CANMessage _message;
        CANSingle _single;
        /// <summary>
        /// Assigned only after UpdateCtrl has loaded a newly selected single, so ChangeModifyFlag
        /// ignores change events raised while the controls are being filled.
        /// </summary>
        object _lastObj ;	// the last clicked Object
        /// <summary>
        /// Refilled from _formTop before each use, so it never holds a stale list between calls.
        /// </summary>
        System.Collections.ArrayList _valueTypeList = new System.Collections.ArrayList();

        public SingleForm(Form1 form) {
            // Required for Windows Form Designer support
            InitializeComponent();
            _formTop = form;
        }

        private void editName_Validated(object sender, EventArgs e) {
            if (this.editName.Text.Equals(_single.Name)) 
                return;            
            // Modified is set before the availability check, so a rejected name still marks the
            // document changed.
            Form1.Modified = true;
            // The message decides whether the name is usable; this single is passed along with the
            // new name.
            if (_message.IsAvaliableSingleName(editName.Text,_single)) {
                //--------------------- Initial data --------------------------------
                _single.Name = editName.Text;
                //--------------------- Update tree --------------------------------
                _formTop.UpdateTreeNode(NodeType.NODE_SINGLE, _single, true);
            }
            else {
                editName.Text = _single.Name;
                editName.Focus();
            }
        }

        private void editStart_Validated(object sender, EventArgs e) {
            if (editStart.Text.Equals(_single.StartBit.ToString()))
                return;
            Form1.Modified = true;
            int start = Utility.GetAvaliableValue(editStart.Text);
            // Checks the new start together with the current width; editWide_Validated makes the
            // same check with the current start, the new width and false.
            if (Utility.IfSingleRangeAvaliable(_message, start, _single.DataLen, true)) {
				_single.StartBit = start;
                // Writes the parsed integer back so the shown text matches the stored start bit.
                editStart.Text = start.ToString();
			}
			else {
				editStart.Text = _single.StartBit.ToString();
                editStart.Focus();
            }
		}

        private void editWide_Validated(object sender, EventArgs e) {
            if (editWide.Text.Equals(_single.DataLen.ToString()))
                return;
            Form1.Modified = true;
            int width = Utility.GetAvaliableValue(editWide.Text);
            if (Utility.IfSingleRangeAvaliable(_message, _single.StartBit, width,false)) {
				_single.DataLen = width;
				editWide.Text = width.ToString();
			}
			else {
				editWide.Text = _single.DataLen.ToString();
                editWide.Focus();
            }
		}

		private void editFactor_Validated(object sender, EventArgs e) {
            // An emptied field gets the stored value back.
            if (editFactor.EditValue == null) {
                editFactor.Text = _single.Factor.ToString();
                return;
            }
            // Compares strings, not numbers: with Factor 0.5, typing "0.50" differs from "0.5", so
            // Modified is set even though the value is the same.
            if (editFactor.EditValue.ToString().Equals(_single.Factor.ToString()))
                return;
            Form1.Modified = true;
            _single.Factor = Convert.ToDouble(editFactor.Text);
        }

		private void editOffset_Validated(object sender, EventArgs e) {
            // Same pattern as Factor: an emptied field gets the stored Offset back.
            if (editOffset.EditValue == null) {
                editOffset.Text = _single.Offset.ToString();
                return;
            }
            if (editOffset.EditValue.ToString().Equals(_single.Offset.ToString()))
                return;
            Form1.Modified = true;
            _single.Offset = Convert.ToDouble(editOffset.Text);
		}

		private void editMinvalue_Validated(object sender, EventArgs e) {
            if (editMinvalue.EditValue == null) {
                editMinvalue.Text = _single.Minimum.ToString();
                return;
            }
            if (editMinvalue.EditValue.ToString().Equals(_single.Minimum.ToString()))
                return;
            Form1.Modified = true;
            _single.Minimum = Convert.ToDouble(editMinvalue.Text);
		}

		private void editMaxvalue_Validated(object sender, EventArgs e) {
            if (editMaxvalue.EditValue == null) {
                editMaxvalue.Text = _single.Maximum.ToString();
                return;
            }
            if (editMaxvalue.EditValue.ToString().Equals(_single.Maximum.ToString()))
                return;
            Form1.Modified = true;
            _single.Maximum = Convert.ToDouble(editMaxvalue.Text);
		}

		private void editUnit_Validated(object sender, EventArgs e) {
            if (editUnit.Text.Equals(_single.Unit))
                return;
            Form1.Modified = true;
            _single.Unit = editUnit.Text;
        }

        private void cbxStateValue_EditValueChanged(object sender, EventArgs e) {
            // "<None>" stands for no status value, so a null StatuValue and a "<None>" selection
            // count as unchanged.
            if ((_single.StatuValue == null && cbxStateValue.Text.Equals("<None>")) 
                || (_single.StatuValue != null && cbxStateValue.Text.Equals(_single.StatuValue.Name)))
                return;
            ChangeModifyFlag();
            // Maps the chosen name back to an object; "<None>" or a name not in the list stores
            // null.
            _single.StatuValue = this.FindStatuValue(cbxStateValue.EditValue.ToString());
        }

        // refresh contents when form to be showed
		private void SingleForm_VisibleChanged(object sender, EventArgs e) {
            // Only the transition to visible reloads; hiding the panel leaves the single
            // untouched.
            if (this.Visible) {
                this.UpdateCtrl();
                _lastObj = _single;
            }
		}

        private void UpdateCtrl() {
            DevExpress.XtraTreeList.Nodes.TreeListNode selNode = _formTop.GetSelectNode();
            // Column 1 of a tree node holds its object; a node that is not a CANSingle leaves the
            // previous _single in place.
            CANSingle single = selNode.GetValue(1) as CANSingle;
            if (single == null)
                return;
            _single = single;
            // The parent node's column 1 is the message that owns this single.
            _message = selNode.ParentNode.GetValue(1) as CANMessage;

            // The list is filled before Text is set, so the stored status value's name is among
            // the items.
            this.FillValueTypeCombobox(cbxStateValue);
            editName.Text = _single.Name;
            editDescription.Text = _single.Description;
            editStart.Text = _single.StartBit.ToString();
            editWide.Text = _single.DataLen.ToString();
            editFactor.Text = _single.Factor.ToString();
            editOffset.Text = _single.Offset.ToString();
            editMinvalue.Text = _single.Minimum.ToString();
            editMaxvalue.Text = _single.Maximum.ToString();
            cbxStateValue.Text = _single.StatuValue == null ? "<None>": _single.StatuValue.Name;
            editUnit.Text = _single.Unit;
            //---------- BitSeqType -----------------
            cbxSeqType.Text = Utility.EnumToStr(_single.BitSeq);
        }

        public void FillValueTypeCombobox(ComboBoxEdit cbx) {
			_formTop.GetValueTypeList(ref _valueTypeList);
            // With no status values, the combobox is disabled and shows "<None>", and its old
            // items are not cleared.
            if (_valueTypeList.Count == 0) {
                cbx.EditValue = "<None>";
				cbx.Enabled = false;
				return;
			}
            cbx.Properties.Items.Clear();
            cbx.Enabled = true;
			// "<None>" is always the first item, ahead of the status value names.
			cbx.Properties.Items.Add("<None>");
            foreach (StatuValue value in _valueTypeList) {
                cbx.Properties.Items.Add(value.Name);
			}
		}

		public StatuValue FindStatuValue(string name) {
			_formTop.GetValueTypeList(ref _valueTypeList);
            if (name.Equals("<None>")) 
                return null;
			foreach (StatuValue val in _valueTypeList) {
                if (val.Name == name)
                    return val;
			}
            return null;
		}

        public bool IfParamAvaliable() {
            // For example, minimum 10 with maximum 5 shows the warning and returns false; equal
            // bounds pass.
            if (_single.Maximum < _single.Minimum) {
                MessageBox.Show(Resource1.str2_signalmaxlminagain, Resource1.str_errortip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

		//-------------------private: set modified flag------------------------------
		public bool ChangeModifyFlag() {
            // Returns the global flag, which may already be true from an earlier edit even when
            // nothing is set here.
            if (_lastObj == _single)
                Form1.Modified = true;
			return Form1.Modified;
		}

        //-------------------private: process Enter event ------------------------
        private void editName_KeyPress(object sender, KeyPressEventArgs e) {
            // Char 13 is Enter; ProcessTabKey(true) moves focus to the next control in tab order.
            if (e.KeyChar == (char)13)
                this.ProcessTabKey(true);
        }

        private void editDescription_Validated(object sender, EventArgs e) {
            if (editDescription.Text.Equals(_single.Description))
                return;
            Form1.Modified = true;
            _single.Description = editDescription.Text;
        }
        private void cbxBitSeq_EditValueChanged(object sender, EventArgs e) {
            // The enum is compared as its string form, and StrToBitSeqType converts the selected
            // text back to the enum.
            if (cbxSeqType.Text.Equals(Utility.EnumToStr(_single.BitSeq)))
                return;
            Form1.Modified = true;
            _single.BitSeq = Utility.StrToBitSeqType(cbxSeqType.Text);
        }

        private void cbxBitSeq_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == (char)13)
                this.ProcessTabKey(true);
        }
    }
}
