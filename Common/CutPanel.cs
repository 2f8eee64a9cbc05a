namespace Common
{
    /// <summary>
    /// The gauge clipboard: the XML of the gauges last copied or cut. CtrlPanel keeps one for all
    /// panels, so that any panel can paste it.
    /// </summary>
    public class CutPanel
    {
        private string _data;

        public bool Wirte(string data)
        {
            _data = data;
            return data != null;
        }

        /// <summary>
        /// data is null when nothing has been copied.
        /// </summary>
        public bool Read(out string data)
        {
            data = _data;
            return data != null;
        }

        public bool IsCanRead()
        {
            return _data != null;
        }
    }
}
