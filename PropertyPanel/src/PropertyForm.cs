/*
 * Shows the selected objects in a DevExpress property grid and turns grid edits into events for
 * the rest of the program. Selecting objects rebuilds the grid rows and attaches custom editors to
 * the Data, Style and DisplayMode rows. When more than one object is selected, Caption is made
 * read-only. Focusing a row snapshots its field name and current value into a shared change
 * record, and later edits are compared against that snapshot before a MouseModifyProperty event is
 * published. Choosing a data name also copies the matching data source's minimum and maximum into
 * each object and publishes SelectDataChanging.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using ControlMoudle;
using DevExpress.XtraVerticalGrid.Events;
using Common;
using DevExpress.XtraEditors.Repository;
using System.Collections;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using System.Threading;
using System.Resources;

namespace PropertyPanel
{
    public partial class PropertyForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Supplies the shared data source list and the event publisher used for every outgoing
        /// event.
        /// </summary>
        private PropertyCtrl _propertyCtrl = null;
        /// <summary>
        /// Reused across edits: FocusedRowChanged fills it, and SendModifyPropertyMsg completes and
        /// publishes it.
        /// </summary>
        private Common.PropertyChangeParam _changeParam = new Common.PropertyChangeParam();
        public PropertyForm(PropertyCtrl propertyCtrl)
        {
            InitializeComponent();
            _propertyCtrl = propertyCtrl;
            _changeParam.proObjList =  new ArrayList();
        }

        public RepositoryItemComboBox Combobox
        {
            get
            {
                return this.ricbDataName;
            }
        }

        public void SetSelectObject(ArrayList objList)
        {
            // An empty selection gets a bare Object and the rows are cleared, so the previous
            // object's properties are not left on screen.
            if (objList == null || objList.Count == 0)
            {
                propertyGrid.SelectedObject = new Object();
                propertyGrid.Rows.Clear();
            }
            else
            {
                Object[] proObjs = new object[objList.Count];
                objList.CopyTo(proObjs);
                propertyGrid.SelectedObjects = proObjs;
            }
            
            // Rows are regenerated from the selection, so the custom editors must be reattached
            // after every call.
            this.propertyGrid.RetrieveFields();
            SetFieldEdits();

            if (objList != null && objList.Count > 1)
            {
                EnableCaptionEditable(false, propertyGrid.Rows);
            }
        }

        private void SetFieldEdits()
        {
            if (propertyGrid.Rows.Count == 0) return;
            SetRowEdit("Data", this.ribeDataName, this.propertyGrid.Rows);
            SetRowEdit("Style", this.ricbStyle, this.propertyGrid.Rows);
            SetRowEdit("DisplayMode", this.ricbDisplayMode, this.propertyGrid.Rows);
        }

        /// <summary>
        /// Searches depth first, descending into category rows; only the first leaf row whose field
        /// name matches gets the editor. A true result stops the search at every level above.
        /// </summary>
        private bool SetRowEdit(string fieldName, RepositoryItem editer, VGridRows fields)
        {
            bool bRet = false;
            foreach (BaseRow row in fields)
            {
                if (row.ChildRows.Count > 0)
                {
                    bRet = SetRowEdit(fieldName, editer, row.ChildRows);
                    if (bRet) break;
                }
                else
                {
                    if (row.Properties.FieldName.Equals(fieldName))
                    {
                        row.Properties.RowEdit = editer;
                        bRet = true;
                        break;
                    }
                }
            }
            return bRet;
        }

        private void EnableCaptionEditable(bool enable, VGridRows fields)
        {
            if (!enable)
            {
                foreach (BaseRow row in fields)
                {
                    if (row.ChildRows.Count > 0)
                    {
                        EnableCaptionEditable(enable, row.ChildRows);
                    }
                    else
                    {
                        // Only leaf rows named Caption are made read-only; once one is found, the
                        // rest of that row collection is skipped.
                        if (row.Properties.FieldName.Equals("Caption"))
                        {
                            row.Properties.ReadOnly = true;
                            break;
                        }
                    }
                }
            }
        }

        private void propertyGrid_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            // Data, Style and DisplayMode are written to every selected object as soon as the
            // value starts changing, before the grid commits it. Other fields are reported only
            // from CellValueChanged.
            if (e.Row.Properties.FieldName.Equals("Data"))  //修改属性为数据名
            {
                DataFieldChanging(e.Value.ToString());
                SendModifyPropertyMsg(e.Row.Properties.FieldName, e.Value);
            }
            else if (e.Row.Properties.FieldName.Equals("Style"))
            {
                foreach (PropertyBase obj in propertyGrid.SelectedObjects)
                {
                    obj.SetProperty("Style", e.Value);
                }
                SendModifyPropertyMsg(e.Row.Properties.FieldName, e.Value);
            }
            else if (e.Row.Properties.FieldName.Equals("DisplayMode"))
            {
                foreach (PropertyBase obj in propertyGrid.SelectedObjects)
                {
                    obj.SetProperty("DisplayMode", e.Value);
                }
                SendModifyPropertyMsg(e.Row.Properties.FieldName, e.Value);
            }
        }

        private void DataFieldChanging(string dataName)
        {
            // A fresh record is built here, separate from _changeParam, and its object list holds
            // the PropertyBase objects themselves rather than name and value pairs.
            PropertyChangeParam changeParam = new PropertyChangeParam();
            changeParam.propertyName = "Data";
            changeParam.newValue = dataName;
            changeParam.proObjList = new ArrayList();

            DbcVariant newData = new DbcVariant();
            bool bVaild = GetDbcVariant(dataName, ref newData);

            foreach (PropertyBase obj in propertyGrid.SelectedObjects)
            {
                changeParam.proObjList.Add(obj);
                obj.SetProperty("Data", dataName);
                if (bVaild)
                {
                    // The limits are truncated to int, so a minimum of 12.7 is stored as 12. If no
                    // data source matches the name, only Data is set and the limits keep their old
                    // values.
                    obj.SetProperty("MinValue", (int)newData.factor.lfMin);
                    obj.SetProperty("MaxValue", (int)newData.factor.lfMax);
                }
            }
            _propertyCtrl.EventPublisher.Publish(_propertyCtrl, PublicEventType.SelectDataChanging, changeParam);
        }

        private bool GetDbcVariant(string name, ref DbcVariant data)
        {
            bool bRet = false;
            String str;

            // Takes the same lock that PropertyCtrl holds while rebuilding the list.
            Monitor.Enter(_propertyCtrl.DataSourceList); //加锁
            try
            {
                foreach (DbcVariant var in _propertyCtrl.DataSourceList)
                {
                    str = ConvertTool.CharToString(var.strName);
                    // The first variant whose converted name equals the text wins; data is left
                    // untouched when none matches.
                    if (name == str)
                    {
                        data = var;
                        bRet = true;
                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(_propertyCtrl.DataSourceList);
            }
            return bRet;
        }

        private void ribeDataName_Click(object sender, EventArgs e)
        {
            _propertyCtrl.EventPublisher.Publish(_propertyCtrl, PublicEventType.ShowDataWindow, new Point(-1, -1));
        }

        public void ModifyDataValue(string dataName)
        {
            // SetFieldValue sets the first Data row and then runs DataFieldChanging, which updates
            // every selected object and publishes SelectDataChanging; the grid is then rebuilt.
            SetFieldValue("Data", dataName, propertyGrid.Rows);
            UpdatePropertyGird();
        }

        private bool SetFieldValue(string fieldName, String dataValue, VGridRows fields)
        {
            bool bRet = false;
            foreach (BaseRow row in fields)
            {
                if (row.ChildRows.Count > 0)
                {
                    bRet = SetFieldValue(fieldName, dataValue, row.ChildRows);
                    if (bRet) break;
                }
                else
                {
                    if (row.Properties.FieldName.Equals(fieldName))
                    {
                        row.Properties.Value = dataValue;
                        DataFieldChanging(dataValue);
                        bRet = true;
                        break;
                    }
                }
            }
            return bRet;
        }

        private void propertyGrid_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            SendModifyPropertyMsg(e.Row.Properties.FieldName, e.Value);
        }

        private void SendModifyPropertyMsg(string fieldName, Object newValue)
        {
            // Nothing is sent when the edited field is not the one focused, and Value and Text
            // edits are never published from here.
            if (!_changeParam.propertyName.Equals(fieldName) 
                || _changeParam.propertyName.Equals("Value")
                || _changeParam.propertyName.Equals("Text"))
            {
                return;
            }
            // With one selected object, an unchanged value is dropped; with several, the event is
            // sent even if nothing changed.
            if (1 == _changeParam.proObjList.Count)
            {
                if (object.Equals(((Common.gaugeNameValuePair)_changeParam.proObjList[0]).oldValue, newValue))
                {
                    return;
                }
            }
            _changeParam.newValue = newValue;
            _propertyCtrl.EventPublisher.Publish(_propertyCtrl, PublicEventType.MouseModifyProperty, _changeParam);
        }

        private void propertyGrid_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // A null row leaves the previous snapshot in place.
            if (e.Row == null) return;
            _changeParam.proObjList = new ArrayList();
            _changeParam.propertyName = e.Row.Properties.FieldName;
            Common.gaugeNameValuePair nameObjPair;

            foreach (PropertyBase obj in propertyGrid.SelectedObjects)
            {
                nameObjPair = new Common.gaugeNameValuePair();
                nameObjPair.gaugeName = obj.Caption;
                // Each pair gets the focused row's value as the grid shows it at this moment,
                // which SendModifyPropertyMsg later compares with the new value.
                nameObjPair.oldValue = e.Row.Properties.Value;
                _changeParam.proObjList.Add(nameObjPair);
            }
        }

        public void UpdatePropertyGird()
        {
            // Refreshes the same way as SetSelectObject but keeps the current selection.
            this.propertyGrid.RetrieveFields();
            SetFieldEdits();
            if (propertyGrid.SelectedObjects != null && propertyGrid.SelectedObjects.Length > 1)
            {
                EnableCaptionEditable(false, propertyGrid.Rows);
            }
        }
    }
}
