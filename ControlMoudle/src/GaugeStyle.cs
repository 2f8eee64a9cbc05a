/*
 * Maps each gauge type to the name of its style description file and hands styling to the matching
 * tool for circular, linear or digital gauges. Each ApplyStyle overload returns false for a null
 * gauge, otherwise looks up the file name with GetXmlFileName and passes the inner DevExpress
 * gauge, that name, the style name and the type to its tool, returning the tool's result. The name
 * table is filled on the first lookup and kept for the life of the instance.
 */
using System.Collections;
using System.Drawing.Drawing2D;
using DevExpress.XtraGauges.Win.Gauges.Linear;
using DevExpress.XtraGauges.Win.Gauges.Circular;
using DevExpress.XtraGauges.Win.Gauges.Digital;
using DevExpress.XtraGauges.Core.Drawing;
using DevExpress.XtraGauges.Core.Model;

namespace ControlMoudle
{
    /// <summary>
    /// 风格管理组装件
    /// </summary>
    public class GaugeStyle
    {
        /// <summary>
        /// 保存表盘类型和具体xml文件名称的映射关系
        /// </summary>
        Hashtable _xmlFileTable;
        // 风格控制工具类
        ArcStyle _arcStyleTool;
        LineStyle _linerStyleTool;
        DigitaStyle _digitalStyle;
        public GaugeStyle()
        {
            _xmlFileTable = new Hashtable();
            _arcStyleTool = new ArcStyle();
            _linerStyleTool = new LineStyle();
            _digitalStyle = new DigitaStyle();
        }

        public bool ApplyStyle(CirclGauge ctrlGauge, GaugeType gaugeType, string styleName)
        {
            if (ctrlGauge == null)
            {
                return false;
            }
            string xmlFile = GetXmlFileName(gaugeType);
            return _arcStyleTool.ApplyStyle(ctrlGauge.CirculGauge, xmlFile, styleName, gaugeType);
        }

        public bool ApplyStyle(LineGauge ctrlGauge, GaugeType gaugeType, string styleName)
        {
            if (ctrlGauge == null)
            {
                return false;
            }
            string xmlFile = GetXmlFileName(gaugeType);
            return _linerStyleTool.ApplyStyle(ctrlGauge.LinerrGauge, xmlFile, styleName, gaugeType);
        }

        public bool ApplyStyle(DigitGauge ctrlGauge, GaugeType gaugeType, string styleName)
        {
            if (ctrlGauge == null)
            {
                return false;
            }
            string xmlFile = GetXmlFileName(gaugeType);
            return _digitalStyle.ApplyStyle(ctrlGauge.DigitaGauge, xmlFile, styleName, gaugeType);
        }

        public string GetXmlFileName(GaugeType gaugeType)
        {
            string strFile = null;
            // Filled only while empty, so the first lookup from any overload builds it; the
            // digital and string-label types share one file name.
            if (_xmlFileTable.Count == 0)
            {
                _xmlFileTable.Add(GaugeType.GT_FULLGAUGE, "FullGauge");
                _xmlFileTable.Add(GaugeType.GT_THREEOFFOURGAUGE, "ThreeOfFourGauge");
                _xmlFileTable.Add(GaugeType.GT_HARFGAUGE, "HarfGauge");
                _xmlFileTable.Add(GaugeType.GT_LEFT_ONEOFFOURGAUGE, "LeftOnOfFourGauge");
                _xmlFileTable.Add(GaugeType.GT_RIGHT_ONEOFFOURGAUGE, "RightOneOfFourGauge");
                _xmlFileTable.Add(GaugeType.GT_WIDEGAUGE, "WideGauge");
                _xmlFileTable.Add(GaugeType.GT_HORZLINE, "HorzGauge");
                _xmlFileTable.Add(GaugeType.GT_VERTLINE, "VertGauge");
                _xmlFileTable.Add(GaugeType.GT_DIGITAL, "DigitalGauge");                
                _xmlFileTable.Add(GaugeType.GT_STRINGLABLE, "DigitalGauge");                
            }
            // Hashtable returns null for an unlisted type, so the caller gets a null file name
            // rather than an exception.
            strFile = (string)_xmlFileTable[gaugeType];
            return strFile;
        }
    }    
}
