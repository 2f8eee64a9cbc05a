/*
 * Base for the property objects that grids and saved files use to edit a gauge. PropertyBase keeps
 * the gauge it describes and a data-source name, which starts as "<None>". It forwards Caption to
 * the gauge and answers SetProperty and GetProperty for Caption and Data. Derived classes call the
 * base SetProperty first and handle their own names only when it returns false. They override
 * LoadPropertyXml and GetPropertyXml using the GetValueInt, GetValueFloat and SetValue helpers,
 * which read and write elements of the form <Name Value="..."/>.
 */
using System;
using System.ComponentModel;

namespace ControlMoudle
{
    using System.Xml;

    public class PropertyBaseBase
    {
        public PropertyBaseBase()
        {
        }
    }

    public class PropertyBase : PropertyBaseBase
    {
        protected GaugeBase _ctrl;
        protected string _dataSourceName;

        public PropertyBase(GaugeBase ctrl)
        {
            this._ctrl = ctrl;
            // "<None>" marks a gauge with no data source bound.
            this._dataSourceName = "<None>";
        }

        [DescriptionAttribute("控件名称")]
        public string Caption
        {
            get { return this._ctrl.GaugeCaption; }
            set { this._ctrl.GaugeCaption = value; }
        }

        [DescriptionAttribute("与当前控件关联的数据")]
        [Category("Data")]
        public string Data
        {
            get { return this._dataSourceName;}
            set { this._dataSourceName = value; }
        }

        #region 属性的设置

        public virtual void LoadPropertyXml(XmlNode xmlProperty)
        {
        }

        public virtual XmlNode GetPropertyXml(XmlDocument xmlDoc)
        {
            return null;
        }

        public virtual void SetValue(object data)
        {
        }


        public virtual bool SetProperty(string propertyName, object data)
        {
            bool bRes = true;
            // Names are compared case-sensitively, so "caption" is not recognised and the method
            // returns false.
            if (propertyName.Equals("Caption"))
            {
                this.Caption = data.ToString();
            }
            else if (propertyName.Equals("Data"))
            {
                this.Data = data.ToString();
            }
            else
            {
                bRes = false;
            }
            return bRes;
        }

        public virtual object GetProperty(string propertyName)
        {
            if (propertyName.Equals("Caption"))
            {
                return this.Caption;
            }

            if (propertyName.Equals("Data"))
            {
                return this.Data;
            }
            return null;
        }
        #endregion

        protected bool GetValueInt(XmlNode node, string name, ref int intValue)
        {
            bool bRes = false;
            // Any failure is swallowed: a missing Value attribute, or text such as "abc" or "1.5",
            // returns false and leaves intValue as the caller set it.
            try
            {
                XmlNode digitalNode = node.SelectSingleNode(name);
                if (digitalNode != null)
                {
                    intValue = (Convert.ToInt32(digitalNode.Attributes["Value"].Value));
                    bRes = true;
                }
            }
            catch (Exception)
            {
            }
            return bRes;
        }

        /// <summary>
        /// Like GetValueInt, for a value that may have a fractional part.
        /// </summary>
        protected bool GetValueFloat(XmlNode node, string name, ref float floatValue)
        {
            XmlNode digitalNode = node.SelectSingleNode(name);
            float fResult;
            // Returns false without touching floatValue when the element or attribute is missing
            // or the text does not parse. Parsing follows the current culture's number format.
            if (digitalNode == null || digitalNode.Attributes["Value"] == null || !float.TryParse(digitalNode.Attributes["Value"].Value, out fResult))
            {
                return false;
            }
            floatValue = fResult;
            return true;
        }

        //写属性值
        protected void SetValue(System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode parent, string nodeName, string attrValue)
        {
            // This writes one <nodeName Value="attrValue"/> child into a saved property element.
            // It is separate from the virtual SetValue(object), which pushes live data into the
            // gauge.
            XmlElement element = xmlDoc.CreateElement(nodeName);
            if (element != null)
            {
                element.SetAttribute("Value", attrValue);
            }
            parent.AppendChild(element);
        }
    }
}
