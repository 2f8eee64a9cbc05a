/*
 * Dialog that edits one FlagSugment belonging to a given CANMessage. The constructor seeds the
 * segment's name and, from the message's frame type, its width. The Load handler then copies the
 * segment into the editors. Each editor's Validated handler parses its text and commits the value
 * to the segment when the message or Utility accepts it; otherwise it restores the last committed
 * value and returns focus to that editor. Callers read the result through FlagSug.
 */
using System;
using System.Windows.Forms;

namespace CANProtocolFenrolia
{
    public partial class NewFlagForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Field initializers run before this body, so _flagSug already exists here; a null msg
        /// throws at the FrameType check below.
        /// </summary>
        public NewFlagForm(CANMessage msg, string name)
        {
            InitializeComponent();
            _message = msg;
            _flagSug.Name = name;
            // Frame types other than the two tested leave DataLen at whatever value FlagSugment
            // starts with.
            if (_message.FrameType == FrameType.STAND_FRAME)
            {
                this._flagSug.DataLen = 11;
            }
            else if (_message.FrameType == FrameType.EXTEND_FRAME)
            {
                this._flagSug.DataLen = 29;
            }
        }

        public FlagSugment FlagSug
        {
            get { return _flagSug; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
        }


        private void editName_Validated(object sender, EventArgs e)
        {
            // An accepted name is stored; a rejected one is replaced by the last stored name, and
            // focus goes back so the user must correct it.
            if (_message.IsAvaliableFlagName(this.editName.Text, null))
            {
                this._flagSug.Name = this.editName.Text;
            }
            else
            {
                this.editName.Text = _flagSug.Name;
                this.editName.Focus();
            }
        }

        private void editSegWide_Validated(object sender, EventArgs e)
        {
            int dataLen = Utility.GetAvaliableValue(this.editSegWide.Text);
           // The width is checked with the last argument false and the start bit below with true.
           // On success the text is rewritten from the parsed number, so the editor shows exactly
           // what was stored.
           bool bAvl = Utility.IfFlagRangeAvaliable(this._message, this._flagSug, dataLen, false);
            if (bAvl)
            {
                this._flagSug.DataLen = dataLen;
                this.editSegWide.Text=dataLen.ToString();
            }
            else
            {
                this.editSegWide.Text = this._flagSug.DataLen.ToString();
                this.editSegWide.Focus();
            }
        }

        private void editStart_Validated(object sender, EventArgs e)
        {
            int startBit = Utility.GetAvaliableValue(this.editStart.Text);
            bool bAvl = Utility.IfFlagRangeAvaliable(this._message, this._flagSug, startBit,true);
            if (bAvl)
            {
                this._flagSug.StartBit = startBit;
                this.editStart.Text = startBit.ToString();
            }
            else
            {
                this.editStart.Text = this._flagSug.StartBit.ToString();
                this.editStart.Focus();
            }
        }

        private void editValue_Validated(object sender, EventArgs e)
        {
            // Empty text counts as zero, so clearing the editor stores 0 instead of parsing an
            // empty string.
            string strValue = "0";
            if (this.editValue.Text != "")
            {
                strValue = this.editValue.Text;
            }
            // The text is read as hex and written back through NumberToHexString, which normalises
            // whatever the user typed.
            ulong value = Utility.HexStringToNumber(strValue);
            this.editValue.Text = Utility.NumberToHexString(value);
            this._flagSug.Value = value;
        }

        private void cbxDataPos_EditValueChanged(object sender, EventArgs e)
        {

            // This also fires when the Load handler sets EditValue, so LayoutInID is reassigned
            // once from its own text form at start-up.
            this._flagSug.LayoutInID = Utility.StrToFlagDataPos(this.cbxDataPos.EditValue.ToString());
        }

        private FlagSugment _flagSug = new FlagSugment();
        private CANMessage _message = null;



        /// <summary>
        /// Runs after the constructor, so the editors show the name and width chosen there.
        /// </summary>
        private void NewFlagForm_Load(object sender, EventArgs e)
        {
            this.editName.Text = this._flagSug.Name;
            this.cbxDataPos.EditValue = Utility.EnumToStr<FlagDataPos>(this._flagSug.LayoutInID);
            // The position choice stays locked while the message reports no data length.
            this.cbxDataPos.Enabled = _message.Datalen > 0;
            this.editSegWide.Text = this._flagSug.DataLen.ToString();
            this.editStart.Text = this._flagSug.StartBit.ToString();
            this.editValue.Text = Utility.NumberToHexString(this._flagSug.Value);
        }

        private void editName_KeyDown(object sender, KeyEventArgs e)
        {
            // Every editor shares this handler, so Return acts like Tab everywhere. Moving focus
            // raises the Validated handler of the editor being left, so Return both commits the
            // value and advances.
            if (e.KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
            }
        }
    }
}
