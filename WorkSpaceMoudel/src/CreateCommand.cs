using System.Collections;
using System.Drawing;
using ControlMoudle;

namespace WorkSpaceMoudel
{
    /// <summary>
    /// 创建控件命令: the point is on the scrolled surface of the size given; a redo after the
    /// form was resized remaps it like a paste.
    /// </summary>
    class CreateCommand : ICommand
    {
        private ReportForm _reportForm;
        private string _gaugeName;
        private GaugeType _gaugeType;
        private Point _point;
        private Size _displaySize;
        private ArrayList _oldNameList;

        public CreateCommand(ReportForm reportForm, string gaugeName, GaugeType gaugeType, Point point, Size displaySize)
        {
            _reportForm = reportForm;
            _gaugeName = gaugeName;
            _gaugeType = gaugeType;
            _point = point;
            _displaySize = displaySize;
            _oldNameList = _reportForm.LayoutTool.GetGaugeNameList();
        }

        public bool Exetuce()
        {
            _reportForm.CreateCtrl(_gaugeName, _gaugeType, _reportForm.LayoutTool.GetNewCursorPos(_point, _displaySize));
            return _reportForm.GetCtrl(_gaugeName) != null;
        }

        public bool UnExetuce()
        {
            bool bRet = _reportForm.DeleteCtrl(_gaugeName);
            // In the grid the new gauge may have pushed others aside; the earlier grid comes back.
            if (_oldNameList != null)
            {
                _reportForm.LayoutTool.ApplayGaugeNameList(_oldNameList);
                _reportForm.LayoutTool.ResetAllGaugePos(true);
            }
            return bRet;
        }
    }
}
