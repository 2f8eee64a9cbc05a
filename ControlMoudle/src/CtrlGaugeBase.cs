/*
 * A gauge type whose display element is a CustomControl text panel. The constructor puts a new
 * CustomControl into the inherited ctrlGauge field and applies the unselected look. CustomCtrl
 * then returns that same panel, cast back, so derived gauges such as StringLabel can reach its
 * text and sizing members. Selection only changes two things: the caption label's colour and
 * whether the panel has a border.
 */
using DevExpress.XtraGauges.Win.Gauges.Linear;
using DevExpress.XtraGauges.Core.Base;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Win.Gauges.Current;
using System.Windows.Forms;
using Common;

namespace ControlMoudle
{
    public class CtrlGaugeBase : GaugeBase
    {
        public CtrlGaugeBase(Common.ICtrlNeed form, float proportion)
            : base(form, proportion)
        {
            this.ctrlGauge = new CustomControl();
            SetSelectStyle(false);
        }

        public CustomControl CustomCtrl
        {
            get { return (CustomControl)this.CtrlGauge; }
        }

        #region 显示相关函数

        /// <summary>
        /// Selected: caption in clrSelectedBK and a single-line border on the panel. Unselected:
        /// caption in clrNormalBK and no border.
        /// </summary>
        protected override void SetSelectStyle(bool bSelect)
        {
            if (bSelect)
            {
                _captionLaber.ForeColor = clrSelectedBK;
                ((CustomControl)this.ctrlGauge).BorderStyle = BorderStyle.FixedSingle;
            }
            else
            {
                _captionLaber.ForeColor = clrNormalBK;
                ((CustomControl)this.ctrlGauge).BorderStyle = BorderStyle.None;
            }
        }
        #endregion
    }
}
