namespace Common
{
    /// <summary>
    /// The gauge clipboard: the XML of the gauges last copied or cut, shared by every instance so
    /// that any panel can paste it.
    /// </summary>
    public class CutPanel
    {
        private static string s_data;

        public bool Wirte(string data)
        {
            s_data = data;
            return data != null;
        }

        /// <summary>
        /// data is null when nothing has been copied.
        /// </summary>
        public bool Read(out string data)
        {
            data = s_data;
            return data != null;
        }

        public bool IsCanRead()
        {
            return s_data != null;
        }
    }
}
