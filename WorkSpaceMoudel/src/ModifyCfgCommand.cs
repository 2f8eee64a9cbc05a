using System.Collections;
using Common;
using ControlMoudle;

namespace WorkSpaceMoudel
{
    /// <summary>
    /// 修改属性命令: the property grid has already applied the change. The edit is copied, since
    /// the grid republishes the same parameter object for later edits.
    /// </summary>
    class ModifyCfgCommand : ICommand
    {
        private ReportForm _reportForm;
        private string _propertyName;
        private object _newValue;
        private ArrayList _nameValueList = new ArrayList();

        public ModifyCfgCommand(ReportForm reportForm, PropertyChangeParam param)
        {
            _reportForm = reportForm;
            _propertyName = param.propertyName;
            _newValue = param.newValue;
            foreach (object obj in param.proObjList)
            {
                if (obj is gaugeNameValuePair)
                {
                    _nameValueList.Add(obj);
                }
            }
        }

        public bool Exetuce()
        {
            return SetValues(true);
        }

        public bool UnExetuce()
        {
            return SetValues(false);
        }

        /// <summary>
        /// A caption edit renames the gauge, so undo finds it under the new caption.
        /// </summary>
        private bool SetValues(bool bNew)
        {
            bool bRet = true;
            foreach (gaugeNameValuePair pair in _nameValueList)
            {
                string name = (!bNew && _propertyName == "Caption") ? _newValue.ToString() : pair.gaugeName;
                GaugeBase gauge = _reportForm.GetCtrl(name);
                if (gauge == null)
                {
                    bRet = false;
                    continue;
                }
                bRet &= gauge.GetPropertyObj().SetProperty(_propertyName, bNew ? _newValue : pair.oldValue);
            }
            _reportForm.PublishUpdateProperty();
            return bRet;
        }
    }
}
