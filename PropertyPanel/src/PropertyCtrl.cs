/*
 * Hosts a property panel form inside a parent control and feeds it application events. OnEvent
 * routes selection changes, data-value changes and refresh requests to the form. When a new data
 * source list arrives, it rebuilds the shared list and the form's data-name combo box. The form
 * reads that list under the same Monitor lock and publishes its own events through the publisher
 * stored here, so SetEventPublisher must run before the user edits anything.
 */
using System;
using Common;
using System.Windows.Forms;
using System.Threading;
using System.Collections;

namespace PropertyPanel
{
    public class PropertyCtrl : Common.IEventHandler
    {
        private Common.IEventPublisher _publisher;
        private PropertyForm _propertyForm;
        private ArrayList _dataSourList = new ArrayList();

        public PropertyCtrl(Control parent)
        {
            // The form is made a non-top-level child so it renders inside parent rather than as
            // its own window.
            _propertyForm = new PropertyForm(this);
            _propertyForm.TopLevel = false;
            _propertyForm.Parent = parent;
        }
        
        public ArrayList DataSourceList
        {
            get
            {
                return _dataSourList;
            }
        }

        public Common.IEventPublisher EventPublisher
        {
            get
            {
                return _publisher;
            }
        }

        public void ShowWindow()
        {
            _propertyForm.Dock = DockStyle.Fill;
            _propertyForm.Show();
        }

        public void SetEventPublisher(IEventPublisher EventPublisher)
        {
             _publisher = EventPublisher;
        }

        public uint OnEvent(PublicEventType nEventID, IEventHandler sender, ref object wParam, ref object lParam)
        {
            switch (nEventID)
            {
                case PublicEventType.SelectObjectChanged:
                    _propertyForm.SetSelectObject(wParam as ArrayList);
                    break;
                case PublicEventType.CanBusServerMsg_UpdateDataSourceList: //更新数据源
                    MessageUpdateDataSourceList(wParam as ArrayList);
                    break;
                case PublicEventType.ModifyDataValue:
                    _propertyForm.ModifyDataValue((String)wParam);
                    break;
                case PublicEventType.MouseModifyProperGridValue:        //修改属性面板的属性值
                    _propertyForm.UpdatePropertyGird();
                    break;
                default:
                    break;
            }
            // Every event, handled or not, returns 0.
            return 0;
        }

        private void MessageUpdateDataSourceList(ArrayList dataSourList)
        {
            String name;

            // Locks the same list that PropertyForm.GetDbcVariant locks, so a lookup never sees it
            // half cleared or half refilled.
            Monitor.Enter(_dataSourList);
            try
            {
                _dataSourList.Clear();
                _propertyForm.Combobox.Items.Clear();
                // "<None>" is put back first, so each name sits one position after its variant:
                // the variant at list index 0 shows as combo item 1.
                _propertyForm.Combobox.Items.Add("<None>");

                foreach (DbcVariant var in dataSourList)
                {
                     _dataSourList.Add(var);             //加到数据源列表
                    //加到属性数据源节点
                    name = ConvertTool.CharToString(var.strName);
                    _propertyForm.Combobox.Items.Add(name);
                } 
            }
            finally
            {
                Monitor.Exit(_dataSourList);
            }
        }
    }
}
