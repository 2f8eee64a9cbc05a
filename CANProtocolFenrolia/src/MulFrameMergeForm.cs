/*
 * A borderless form with no controls of its own; its constructor sets only the border style, name
 * and caption.
 */
using System.Windows.Forms;

namespace CANProtocolFenrolia
{
    /// <summary>
    /// 多帧合并节点页面
    /// </summary>
    public class MulFrameMergeForm : System.Windows.Forms.Form
    {
        public MulFrameMergeForm(Form1 form)
        {
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MulFrameMergeForm";
            this.Text = "MulFrameMergeForm";
        }
    }
}
