using System.Collections.Generic;

namespace WorkSpaceMoudel
{
    /// <summary>
    /// Undo/redo history of one control panel. The save position is the undo depth at the last
    /// save; -1 once that state can no longer be reached.
    /// </summary>
    class CommandList
    {
        private List<ICommand> _undoList = new List<ICommand>();
        private List<ICommand> _redoList = new List<ICommand>();
        private int _savePos = 0;

        public bool AddCommand(ICommand cmd)
        {
            return AddCommand(cmd, true);
        }

        /// <summary>
        /// With bExetuce false the change has already been applied and is only recorded. A command
        /// whose Exetuce fails is not recorded.
        /// </summary>
        public bool AddCommand(ICommand cmd, bool bExetuce)
        {
            if (bExetuce && !cmd.Exetuce())
            {
                return false;
            }
            if (_savePos > _undoList.Count)
            {
                _savePos = -1;
            }
            _undoList.Add(cmd);
            _redoList.Clear();
            return true;
        }

        public bool Undo()
        {
            if (!CanUndo())
            {
                return false;
            }
            ICommand cmd = _undoList[_undoList.Count - 1];
            _undoList.RemoveAt(_undoList.Count - 1);
            _redoList.Add(cmd);
            return cmd.UnExetuce();
        }

        public bool Redo()
        {
            if (!CanRedo())
            {
                return false;
            }
            ICommand cmd = _redoList[_redoList.Count - 1];
            _redoList.RemoveAt(_redoList.Count - 1);
            _undoList.Add(cmd);
            return cmd.Exetuce();
        }

        public bool CanUndo()
        {
            return _undoList.Count > 0;
        }

        public bool CanRedo()
        {
            return _redoList.Count > 0;
        }

        public void SetSavePos()
        {
            _savePos = _undoList.Count;
        }

        public bool IsNeedSave()
        {
            return _savePos != _undoList.Count;
        }
    }
}
