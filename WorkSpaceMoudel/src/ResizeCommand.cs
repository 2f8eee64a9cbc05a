/*
 * Undoable change of the report form's grid width: the command keeps both widths, Exetuce writes
 * the new one to GirdWide and UnExetuce writes back the old one, each always returning true.
 */
namespace WorkSpaceMoudel
{
    /// <summary>
    /// 修改网格宽度命令
    /// </summary>
    class ResizeCommand : ICommand
    {
        private ReportForm _reportForm;
        private int _oldGirdWide;
        private int _newGirdWide;

        public ResizeCommand(ReportForm reportForm, int oldGirdWide, int newGirdWide)
        {
            _reportForm = reportForm;
            _oldGirdWide = oldGirdWide;
            _newGirdWide = newGirdWide;
        }

        public bool Exetuce()
        {
            _reportForm.GirdWide = _newGirdWide;
            return true;
        }

        public bool UnExetuce()
        {
            _reportForm.GirdWide = _oldGirdWide;
            return true;
        }
    }
}
