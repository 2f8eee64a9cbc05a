using System;
using ControlMoudle;

namespace Common
{
    public static class ConvertTool
    {
        /// <summary>
        /// A native NUL-terminated char array as a string, cut at the first '\0'; null gives "".
        /// </summary>
        public static string CharToString(char[] chars)
        {
            if (chars == null)
            {
                return "";
            }
            int nLen = Array.IndexOf(chars, '\0');
            return new string(chars, 0, nLen < 0 ? chars.Length : nLen);
        }

        // The texts are the items of the tip-type and line-type combos; any other text gives the
        // combos' default.
        public static TipType StrToTipType(string str)
        {
            switch (str)
            {
                case "数据点标签": return TipType.TIP_DATAPOINT;
                case "参考线标签": return TipType.TIP_REFERENCELINE;
                default: return TipType.TIP_NOTIP;
            }
        }

        public static LineType StrToLineType(string str)
        {
            switch (str)
            {
                case "独立点": return LineType.POINTONLY;
                case "点+线": return LineType.COMMON;
                default: return LineType.LINEONLY;
            }
        }

        public static string EnumToString(TipType type)
        {
            switch (type)
            {
                case TipType.TIP_DATAPOINT: return "数据点标签";
                case TipType.TIP_REFERENCELINE: return "参考线标签";
                default: return "不显示标签";
            }
        }

        public static string EnumToString(LineType type)
        {
            switch (type)
            {
                case LineType.POINTONLY: return "独立点";
                case LineType.COMMON: return "点+线";
                default: return "实线";
            }
        }

        /// <summary>
        /// The text when it is a dotted IPv4 address (four numbers 0-255), otherwise defIp.
        /// </summary>
        public static string StringToIpAddr(string text, string defIp)
        {
            string[] parts = (text ?? "").Trim().Split('.');
            if (parts.Length != 4 || !Array.TrueForAll(parts, p => p.Length > 0 && p.Length <= 3 && byte.TryParse(p, out _)))
            {
                return defIp;
            }
            return string.Join(".", Array.ConvertAll(parts, p => byte.Parse(p).ToString()));
        }

        /// <summary>
        /// The number clamped to min..max; text that is not a number gives min.
        /// </summary>
        public static int StringToInt(string text, int min, int max)
        {
            int nValue;
            if (!int.TryParse((text ?? "").Trim(), out nValue))
            {
                return min;
            }
            return Math.Max(min, Math.Min(max, nValue));
        }

        /// <summary>
        /// Reads back GaugeType.ToString(), in any of its spellings. An unknown name gives a value
        /// outside every gauge family, so no gauge is created for it.
        /// </summary>
        public static GaugeType NameToGaugeType(string name)
        {
            GaugeType gaugeType;
            if (Enum.TryParse(name, out gaugeType) && Enum.IsDefined(typeof(GaugeType), gaugeType))
            {
                return gaugeType;
            }
            return (GaugeType)(-1);
        }

        /// <summary>
        /// The element under DefaultProperty that holds a gauge type's default properties, or null.
        /// </summary>
        public static string GaugeTypeToDefXmlFileName(GaugeType gaugeType)
        {
            switch (gaugeType)
            {
                case GaugeType.GT_FULLGAUGE: return "FullGauge";
                case GaugeType.GT_THREEOFFOURGAUGE: return "ThreeOfFourGauge";
                case GaugeType.GT_HARFGAUGE: return "HarfGauge";
                case GaugeType.GT_LEFT_ONEOFFOURGAUGE: return "LeftOnOfFourGauge";
                case GaugeType.GT_RIGHT_ONEOFFOURGAUGE: return "RightOneOfFourGauge";
                case GaugeType.GT_WIDEGAUGE: return "WideGauge";
                case GaugeType.GT_HORZLINE: return "HorzGauge";
                case GaugeType.GT_VERTLINE: return "VertGauge";
                case GaugeType.GT_DIGITAL: return "DigitalGauge";
                case GaugeType.GT_STRINGLABLE: return "StringLabel";
                default: return null;
            }
        }
    }

    public static class ToolBarUitily
    {
        public static void SetButtonStyle(DevExpress.XtraBars.BarButtonItem item, TButtonState state)
        {
            item.Enabled = state != TButtonState.Disable;
            item.Down = state == TButtonState.Pressed;
        }
    }
}
