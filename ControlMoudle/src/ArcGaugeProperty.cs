/*
 * Exposes the first scale of a circular gauge control as editable, savable properties and
 * round-trips them through XML. Every scale property reads and writes Scales[0] of the wrapped
 * CirclGauge at the moment of the call. Style is kept in a field and is also pushed to the control
 * through ApplyStyle. SetProperty lets callers set these properties by name once the base class
 * has declined the name. SetValue feeds live data into Value. LoadPropertyXml and GetPropertyXml
 * read and write the same layout of Style, Scale, DefaultValue and SetData nodes.
 */
using Common;
using System;
using DevExpress.XtraGauges.Win;
using DevExpress.XtraGauges.Win.Gauges.Circular;
using DevExpress.XtraGauges.Core.Base;
using DevExpress.XtraGauges.Core.Drawing;
using DevExpress.XtraGauges.Core.Primitive;
using DevExpress.XtraGauges.Core.Model;
using System.Windows.Forms;
using System.Xml;
using System.ComponentModel;

namespace ControlMoudle
{

    /// <summary>
    /// 弧型控件属性类
    /// </summary>
    internal class ArcGaugeProperty : PropertyBase
    {
        /// <summary>
        /// 风格
        /// </summary>
        private string _gaugeStyle;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ctrl">控件</param>
        public ArcGaugeProperty(GaugeBase ctrl)
            : base(ctrl)
        {
        }

        /// <summary>
        /// 操作控件
        /// </summary>
        CirclGauge Control
        {
            // Null when the control given to the constructor is not a CirclGauge; every property
            // below then throws NullReferenceException.
            get { return _ctrl as CirclGauge; }
        }

        #region 保存属性

        /// <summary>
        /// 获取或设置风格
        /// </summary>
        [Description("表盘风格")]
        public string Style
        {
            get { return _gaugeStyle; }
            set
            {
                // The field is stored before the control restyles, so the getter reports the new
                // name even if ApplyStyle throws; the getter never reads the style back from the
                // control.
                _gaugeStyle = value; Control.ApplyStyle(_gaugeStyle);
            }
        }

        /// <summary>
        /// 主刻度分隔数
        /// </summary>
        [Description("主刻度分隔数")]
        [Category("Scale")]
        public int MajorTickCount
        {
            // Like the other scale properties this has no backing field: the value lives on the
            // gauge's first scale, so it goes away with that scale if the scale is replaced.
            get { return Control.CirculGauge.Scales[0].MajorTickCount; }
            set { Control.CirculGauge.Scales[0].MajorTickCount = value; }
        }

        /// <summary>
        /// 副刻度分隔数
        /// </summary>
        [Description("副刻度分隔数")]
        [Category("Scale")]
        public int MinorTickCount
        {
            get { return Control.CirculGauge.Scales[0].MinorTickCount; }
            set { Control.CirculGauge.Scales[0].MinorTickCount = value; }
        }

        /// <summary>
        /// 最大刻度值
        /// </summary>
        [Description("最大刻度值")]
        [Category("Scale")]
        public float MaxValue
        {
            get { return Control.CirculGauge.Scales[0].MaxValue; }
            set { Control.CirculGauge.Scales[0].MaxValue = value; }
        }

        /// <summary>
        /// 最小刻度值
        /// </summary>
        [Description("最小刻度值")]
        [Category("Scale")]
        public float MinValue
        {
            get { return Control.CirculGauge.Scales[0].MinValue; }
            set { Control.CirculGauge.Scales[0].MinValue = value; }
        }


        /// <summary>
        /// 当前值
        /// </summary>
        [Description("当前值")]
        [Category("Data")]
        public float Value
        {
            get { return Control.CirculGauge.Scales[0].Value; }
            set { Control.CirculGauge.Scales[0].Value = value; }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="data">数据</param>
        public override void SetValue(Object data)
        {
            // An argument of any other type throws InvalidCastException; only the data member is
            // used, narrowed to float.
            DataStructEx value = (DataStructEx)data;

            this.Value = (float)value.data;
        }

        /// <summary>
        /// 通过属性设置值
        /// </summary>
        /// <param name="propertyName">属性名称</param>
        /// <param name="data">数据</param>
        /// <returns>操作是否成功</returns>
        public override bool SetProperty(string propertyName, object data)
        {
            // The base class handles shared properties first; the switch runs only for names it
            // rejects.
            bool bRet = base.SetProperty(propertyName, data);
            if (!bRet)
            {
                // Assumed handled and cleared only in the default branch, so the result is true
                // when either the base class or one of these six names matched.
                bRet = true;
                switch (propertyName)
                {
                    case "Style":
                        // A null data throws NullReferenceException here, whereas the numeric
                        // branches pass null to Convert, which yields 0.
                        Style = data.ToString();
                        break;
                    case "MaxValue":
                        MaxValue = (float)Convert.ToDouble(data);
                        break;
                    case "MinValue":
                        MinValue = (float)Convert.ToDouble(data);
                        break;
                    case "Value":
                        Value = (float)Convert.ToDouble(data);
                        break;
                    case "MajorTickCount":
                        MajorTickCount = Convert.ToInt32(data);
                        break;
                    case "MinorTickCount":
                        MinorTickCount = Convert.ToInt32(data);
                        break;
                    default:
                        bRet = false;
                        break;
                }
            }
            return bRet;
        }

        #region 文件读写方法

        /// <summary>
        /// 加载控件属性
        /// </summary>
        /// <param name="xmlProperty">待加载的Xml节点</param>
        public override void LoadPropertyXml(System.Xml.XmlNode xmlProperty)
        {
            XmlNode node = null;
            // Load order is Style, then the Scale values, DefaultValue and SetData, so scale
            // values applied after Style land on whichever scale is first once the style has been
            // applied.
            node = xmlProperty.SelectSingleNode("Style");
            if (node != null)
            {
                // Expects a Value attribute; a Style node without one throws
                // NullReferenceException.
                this.Style = node.Attributes["Value"].Value;
            }

            node = xmlProperty.SelectSingleNode("Scale");
            if (node != null)
            {
                LoadPropertyScale(node);
            }

            int nValue = 0;
            // DefaultValue is read as an integer and widened to float for Value.
            bool bRes = GetValueInt(xmlProperty, "DefaultValue", ref nValue);
            if (bRes)
            {
                this.Value = nValue;
            }
            node = xmlProperty.SelectSingleNode("SetData");
            if (node != null)
            {
                this.Data = node.Attributes["Value"].Value;
                // An empty SetData attribute is stored as the "<None>" marker rather than as an
                // empty string.
                if (this.Data.Length == 0)
                {
                    this.Data = "<None>";
                }
            }
        }

        /// <summary>
        /// 加载标度属性
        /// </summary>
        /// <param name="nodeScale">进度属性节点</param>
        private void LoadPropertyScale(XmlNode nodeScale)
        {
            bool bRes = false;
            int nValue = 0;
            bRes = GetValueInt(nodeScale, "MajorTickCount", ref nValue);
            if (bRes)
            {
                this.MajorTickCount = nValue;
            }
            bRes = GetValueInt(nodeScale, "MinorTickCount", ref nValue);
            if (bRes)
            {
                this.MinorTickCount = nValue;
            }
            // MaxValue is assigned before MinValue, and both keep their fractional part.
            float fValue = 0;
            bRes = GetValueFloat(nodeScale, "MaxValue", ref fValue);
            if (bRes)
            {
                this.MaxValue = fValue;
            }
            bRes = GetValueFloat(nodeScale, "MinValue", ref fValue);
            if (bRes)
            {
                this.MinValue = fValue;
            }

        }

        /// <summary>
        /// 获取属性节点
        /// </summary>
        /// <param name="xmlDoc">XML文档</param>
        /// <returns>属性节点</returns>
        public override System.Xml.XmlNode GetPropertyXml(System.Xml.XmlDocument xmlDoc)
        {
            XmlNode xmlNode = null;
            // Builds a detached Property element that mirrors what LoadPropertyXml reads; the
            // caller must append it to the document.
            xmlNode = xmlDoc.CreateElement("Property");
            if (xmlNode != null)
            {
                this.SetValue(xmlDoc, xmlNode, "Style", this.Style);

                // 进度属性
                XmlNode nodeScale = xmlDoc.CreateElement("Scale");
                if (nodeScale != null)
                {
                    // Scale is attached to Property first, and its four values are then written
                    // under nodeScale rather than at the Property level.
                    xmlNode.AppendChild(nodeScale);

                    this.SetValue(xmlDoc, nodeScale, "MajorTickCount", this.MajorTickCount.ToString());
                    this.SetValue(xmlDoc, nodeScale, "MinorTickCount", this.MinorTickCount.ToString());
                    // Floats are written with the current culture's ToString, so the decimal
                    // separator in the file follows the machine's culture.
                    this.SetValue(xmlDoc, nodeScale, "MaxValue", this.MaxValue.ToString());
                    this.SetValue(xmlDoc, nodeScale, "MinValue", this.MinValue.ToString());
                }

                SetValue(xmlDoc, xmlNode, "DefaultValue", this.Value.ToString());
                SetValue(xmlDoc, xmlNode, "SetData", this.Data);
            }
            return xmlNode;
        }

        #endregion 文件读写方法

        #endregion  方法
    }
}
