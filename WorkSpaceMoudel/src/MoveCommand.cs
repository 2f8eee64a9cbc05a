using System.Collections;
using ControlMoudle;

namespace WorkSpaceMoudel
{
    /// <summary>
    /// 移动控件命令: the layout order (captions) before and after a drag, copied because the form
    /// refills its two lists (with new rows) on every drag. Auto layout: a flat list; grid: a list
    /// of rows with "" for empty cells.
    /// </summary>
    class MoveCommand : ICommand
    {
        private ReportForm _reportForm;
        private ArrayList _oldSeq;
        private ArrayList _newSeq;

        public MoveCommand(ReportForm reportForm, ArrayList selGaugePosList, ArrayList oldSeq, ArrayList newSeq)
        {
            _reportForm = reportForm;
            _oldSeq = new ArrayList(oldSeq);
            _newSeq = new ArrayList(newSeq);
        }

        public bool Exetuce()
        {
            return ApplySeq(_newSeq);
        }

        public bool UnExetuce()
        {
            return ApplySeq(_oldSeq);
        }

        private bool ApplySeq(ArrayList seq)
        {
            if (_reportForm.LayoutTypeValue == LayoutType.LAYOUT_AUTO)
            {
                ArrayList autoList = _reportForm.GaugeAutoList;
                autoList.Clear();
                foreach (string name in seq)
                {
                    GaugeBase gauge = _reportForm.GetCtrl(name);
                    if (gauge != null)
                    {
                        autoList.Add(gauge);
                    }
                }
            }
            else
            {
                _reportForm.LayoutTool.ApplayGaugeNameList(seq);
            }
            _reportForm.LayoutTool.ResetAllGaugePos(true);
            return true;
        }
    }
}
