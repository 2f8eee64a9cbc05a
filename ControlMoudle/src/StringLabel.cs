/*
 * A text-label gauge and its property adapter. StringLabel is a CtrlGaugeBase, so its display is a
 * CustomControl. Its constructor attaches a StrLabelProperty, and CreateGauge sets the caption and
 * loads saved properties from a template Gauge element. StrLabelProperty forwards LineMaxCharCount
 * and Text to that CustomControl; a count change refits the font, and a text change repaints. Live
 * data arrives through SetValue, which shows either the literal string carried in the data or its
 * numeric value. SetProperty, LoadPropertyXml and GetPropertyXml follow the same base-first and
 * <Name Value="..."/> pattern as the other property classes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using DevExpress.XtraGauges.Win;
using DevExpress.XtraGauges.Core.Base;
using DevExpress.XtraGauges.Win.Addins;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Core.Primitive;
using DevExpress.XtraGauges.Core.Primitive.Events;
using DevExpress.XtraGauges.Core.Drawing;
using Common;

namespace ControlMoudle
{
    /// <summary>
    /// 设置属性也就是修改默认属性
    /// </summary>
    class StrLabelProperty : PropertyBase
    {
        public StrLabelProperty(GaugeBase ctrl)
            : base(ctrl)
        {
        }

        private StringLabel Control
        {
            // Null if the gauge is not a StringLabel, in which case every property below throws.
            get { return _ctrl as StringLabel; }
        }

        [DescriptionAttribute("每行允许显示的字符个数，控件会对根据用户设定的值对文本进行放大，使每行刚好容纳指定数量的字符，此处使用数字字符宽度作为标准值，显示字符串时会有适当变差。")]
        public int LineMaxCharCount
        {
            get { return Control.CustomCtrl.LineMaxCharCount; }
            set { Control.CustomCtrl.LineMaxCharCount = value; }
        }

        [DescriptionAttribute("显示内容")]
        [Category("Data")]
        public string Text
        {
            get { return Control.CustomCtrl.Text; }
            // Assigning only on change avoids the invalidate and repaint that the control's Text
            // setter triggers.
            set { if (Control.CustomCtrl.Text != value) Control.CustomCtrl.Text = value; }
        }

        public override void SetValue(object data)
        {
            DataStructEx apiData = (DataStructEx)data;
            // An empty literal, marked by a leading '\0', falls back to the numeric value, e.g.
            // data 12.5 shows "12.5". The literal array must have at least one element, or
            // indexing it throws.
            if (apiData.sourdata.strLiteralValue[0] == '\0')
            {
                Text = apiData.data.ToString();
            }
            else
            {
                Text = Common.ConvertTool.CharToString(apiData.sourdata.strLiteralValue);
            }
        }

        #region 设置属性相关方法

        public override bool SetProperty(string propertyName, object data)
        {
            bool bRes = base.SetProperty(propertyName, data);
            if (bRes == false)
            {
                bRes = true;
                switch (propertyName)
                {
                    case "LineMaxCharCount":
                        LineMaxCharCount = Convert.ToInt32(data);
                        break;
                    case "Text":
                        Text = data.ToString();
                        break;
                    default:
                        bRes = false;
                        break;
                }
            }
            return bRes;
        }
        #endregion

        #region 属性的设置
        ////载入属性 
        public override void LoadPropertyXml(XmlNode xmlProperty)
        {
            XmlNode node = null;
            int intValue = 0;
            // The count is applied before the text, so the font is already fitted when the text
            // first paints.
            if (GetValueInt(xmlProperty, "LineMaxCharCount", ref intValue))
            {
                LineMaxCharCount = intValue;
            }
            node = xmlProperty.SelectSingleNode("Text");
            if (node != null)
            {
                Text = node.Attributes["Value"].Value;
            };

            // An empty SetData is stored as the "<None>" no-source marker.
            node = xmlProperty.SelectSingleNode("SetData");
            if (node != null)
            {
                Data = node.Attributes["Value"].Value;
                if (Data.Length == 0)
                {
                    Data = "<None>";
                }
            }
        }

        //得到属性
        public override XmlNode GetPropertyXml(XmlDocument xmlDoc)
        {
            XmlNode node = null;
            node = xmlDoc.CreateElement("Property");
            if (node != null)
            {
                SetValue(xmlDoc, node, "LineMaxCharCount", LineMaxCharCount.ToString());
                SetValue(xmlDoc, node, "Text", Text);
                SetValue(xmlDoc, node, "SetData", Data);
            }
            return node;
        }
        #endregion
    }

    public class StringLabel : CtrlGaugeBase
    {       

        public StringLabel(Common.ICtrlNeed form, float proportion)
            : base(form, proportion)
        {
            // Must run after the base constructor, since the property object reads CustomCtrl from
            // this gauge.
            _gaugeProperty = new StrLabelProperty(this);
        }

        ///窗口大小改变的响应函数
        public override void WindowResize()
        {
            base.WindowResize();         
        }

        //从模版创建
        public override void CreateGauge(GaugeType gaugeType, Point ptLocal, Size szSize, XmlNode gaugeNode)
        {
            _gaugeType = gaugeType;
            CreateGaugeBase(ptLocal, szSize);
            XmlNode propertyNode = null;
            // The template Gauge element must carry a Name attribute, or this throws
            // NullReferenceException. A missing Property child leaves the defaults in place.
            this.GaugeCaption = gaugeNode.Attributes["Name"].Value;
            propertyNode = gaugeNode.SelectSingleNode("Property");
            if (propertyNode != null)
            {
                _gaugeProperty.LoadPropertyXml(propertyNode);
            }
        }
        public bool ApplyStyle(string styleName)
        {
            // Labels have no styles, so any name reports success without changing anything.
            return true;
        }
    }

}
