namespace WorkSpaceMoudel
{
    /// <summary>
    /// 修改布局类型命令: moves the gauges between the auto list and the grid. The panel has already
    /// set the new type and handles only auto and grid, so the old type is the other one.
    /// </summary>
    class ModifyLayTypeCommand : ICommand
    {
        private ReportForm _reportForm;
        private LayoutType _newType;

        public ModifyLayTypeCommand(ReportForm reportForm, LayoutType newType)
        {
            _reportForm = reportForm;
            _newType = newType;
        }

        public bool Exetuce()
        {
            return ApplyType(_newType);
        }

        public bool UnExetuce()
        {
            return ApplyType(_newType == LayoutType.LAYOUT_AUTO ? LayoutType.LAYOUT_ALIGTOGIRD : LayoutType.LAYOUT_AUTO);
        }

        private bool ApplyType(LayoutType type)
        {
            if (type == LayoutType.LAYOUT_ALIGTOGIRD)
            {
                _reportForm.AutoLayoutToAligGirdLayout();
            }
            else
            {
                _reportForm.AligGirdLayoutToAutoLayout();
            }
            _reportForm.LayoutTypeValue = type;
            _reportForm.LayoutTool.ResetAllGaugePos(true);
            return true;
        }
    }
}
