using System.Collections.Generic;
using Common;

namespace CANCustomAnalyse.DataAnsy
{
    /// <summary>
    /// The latest decoded value of each signal, by name, and every sample not yet handed on: written by the
    /// network client's receiver, read on the UI's tick.
    /// </summary>
    public class GaugeDataBuff
    {
        private Dictionary<string, DbcVariant> _dataTab = new Dictionary<string, DbcVariant>();
        private List<DbcVariant> _newData = new List<DbcVariant>();

        public void SetData(DbcVariant dbc)
        {
            lock (_dataTab)
            {
                _dataTab[ConvertTool.CharToString(dbc.strName)] = dbc;
                _newData.Add(dbc);
            }
        }

        public bool GetData(string name, ref DbcVariant dbc)
        {
            lock (_dataTab)
            {
                DbcVariant data;
                if (!_dataTab.TryGetValue(name, out data))
                {
                    return false;
                }
                dbc.lfValue = data.lfValue;
                dbc.lfTime = data.lfTime;
                return true;
            }
        }

        /// <summary>
        /// The values received after lfTime since the last call, in order; lfTime becomes the newest time among them.
        /// </summary>
        public List<DbcVariant> GetNewData(ref double lfTime)
        {
            List<DbcVariant> list = new List<DbcVariant>();
            double lfLast = lfTime;
            lock (_dataTab)
            {
                foreach (DbcVariant dbc in _newData)
                {
                    if (dbc.lfTime > lfLast)
                    {
                        list.Add(dbc);
                        lfTime = System.Math.Max(lfTime, dbc.lfTime);
                    }
                }
                _newData.Clear();
            }
            return list;
        }
    }
}
