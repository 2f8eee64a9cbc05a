/*
 * Turns parts of a style XML description into DevExpress gauge settings: enum values from their
 * names, points, sizes, fonts, brushes, shaders, z-order and tickmark options. Each enum lookup
 * builds a name-to-value Hashtable on its first call, by casting a fixed range of integers and
 * keying them by ToString, then reuses it. The bool-returning readers set a default out value
 * first and return true only when reading ends without an exception; every exception, including an
 * unknown enum name or a missing attribute, is swallowed. The tickmark readers instead write
 * straight into the passed tickmark and skip attributes that are absent.
 */
using System;

using System.Collections;
using System.Xml;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.XtraGauges.Win.Gauges.Linear;
using DevExpress.XtraGauges.Win.Gauges.Circular;
using DevExpress.XtraGauges.Win.Gauges.Digital;
using DevExpress.XtraGauges.Core.Drawing;
using DevExpress.XtraGauges.Core.Model;
using ControlMoudle;
using DevExpress.XtraGauges.Win;
using DevExpress.XtraGauges.Core.Base;

namespace ControlMoudle
{
    /// <summary>
    /// 生成
    /// </summary>
    class StyleXmlTool
    {
        /// <summary>
        /// Each table caches enum names to values for one lookup method; an empty table means it is
        /// not yet built, and the tables belong to this instance.
        /// </summary>
        Hashtable _tickmarkShapeTypeTable = null;
        Hashtable _backgroundLayerShapeTypeTable = null;
        Hashtable _needleShapeTypeTable = null;
        Hashtable _effectLayerShapeTypeTable = null;
        Hashtable _levelShapeSetTypeTable = null;
        Hashtable _digitalBackgroundShapeSetTypeTable = null;
        Hashtable _SpindleCapLayerShapeTypeTable = null;
        public StyleXmlTool()
        {
            _tickmarkShapeTypeTable = new Hashtable();
            _backgroundLayerShapeTypeTable = new Hashtable();
            _needleShapeTypeTable = new Hashtable();
            _effectLayerShapeTypeTable = new Hashtable();
            _levelShapeSetTypeTable = new Hashtable();
            _digitalBackgroundShapeSetTypeTable = new Hashtable();
            _SpindleCapLayerShapeTypeTable = new Hashtable();
        }
        /// <summary>
        /// Used by both tickmark readers, so major and minor shapes share this one table.
        /// </summary>
        public TickmarkShapeType NameToTickmarkShape(string typeName)
        {
            if (_tickmarkShapeTypeTable.Count == 0)
            {
                // The first 107 integer values are cast and keyed by their ToString text; a value
                // with no named member is keyed by its digits.
                int tmCount = 107;
                for (int i = 0; i < tmCount; i++)
                {
                    TickmarkShapeType type = (TickmarkShapeType)i;
                    _tickmarkShapeTypeTable.Add(type.ToString(), type);
                }
            }
            // Hashtable gives null for an unknown name, and unboxing null to the enum throws
            // NullReferenceException, so callers rely on their try block to skip the setting.
            return (TickmarkShapeType)_tickmarkShapeTypeTable[typeName];
        }
        /// <summary>
        /// Matching is exact and case-sensitive; any other text, null included, maps to NotSet
        /// instead of throwing.
        /// </summary>
        public LabelOrientation NameToLabelOrientation(string typeName)
        {
            switch (typeName)
            {
                case "Radial":
                    return LabelOrientation.Radial;
                case "Tangent":
                    return LabelOrientation.Tangent;
                case "LeftToRight":
                    return LabelOrientation.LeftToRight;
                case "BottomToTop":
                    return LabelOrientation.BottomToTop;
                case "TopToBottom":
                    return LabelOrientation.TopToBottom;
                default:
                    break;
            }
            return LabelOrientation.NotSet;
        }

        /// <summary>
        /// Same lazy build as NameToTickmarkShape over the first 128 values; the NameTo methods
        /// below follow it with ranges of 9, 35, 24, 16 and 16.
        /// </summary>
        public BackgroundLayerShapeType NameToBackgroundLayerShapeType(string styleName)
        {
            if (_backgroundLayerShapeTypeTable.Count == 0)
            {
                int tmCount = 128;
                for (int i = 0; i < tmCount; i++)
                {
                    BackgroundLayerShapeType type = (BackgroundLayerShapeType)i;
                    _backgroundLayerShapeTypeTable.Add(type.ToString(), type);
                }
            }
            return (BackgroundLayerShapeType)_backgroundLayerShapeTypeTable[styleName];
        }

        public SpindleCapShapeType NameToSpindleCapLayerShapeType(string styleName)
        {
            if (_SpindleCapLayerShapeTypeTable.Count == 0)
            {
                int tmCount = 9;
                for (int i = 0; i < tmCount; i++)
                {
                    SpindleCapShapeType type = (SpindleCapShapeType)i;
                    _SpindleCapLayerShapeTypeTable.Add(type.ToString(), type);
                }
            }
            return (SpindleCapShapeType)_SpindleCapLayerShapeTypeTable[styleName];
        }
 
        public NeedleShapeType NameToNeedleShapeType(string styleName)
        {
            if (_needleShapeTypeTable.Count == 0)
            {
                int tmCount = 35;
                for (int i = 0; i < tmCount; i++)
                {
                    NeedleShapeType type = (NeedleShapeType)i;
                    _needleShapeTypeTable.Add(type.ToString(), type);
                }
            }
            return (NeedleShapeType)_needleShapeTypeTable[styleName];
        }

        public EffectLayerShapeType NameToEffectLayerShapeType(string styleName)
        {
            if (_effectLayerShapeTypeTable.Count == 0)
            {
                int tmCount = 24;
                for (int i = 0; i < tmCount; i++)
                {
                    EffectLayerShapeType type = (EffectLayerShapeType)i;
                    _effectLayerShapeTypeTable.Add(type.ToString(), type);
                }
            }
            return (EffectLayerShapeType)_effectLayerShapeTypeTable[styleName];
        }

        public LevelShapeSetType NameToLevelShapeSetType(string typeName)
        {
            if (_levelShapeSetTypeTable.Count == 0)
            {
                int tmCount = 16;
                for (int i = 0; i < tmCount; i++)
                {
                    LevelShapeSetType type = (LevelShapeSetType)i;
                    _levelShapeSetTypeTable.Add(type.ToString(), type);
                }
            }
            return (LevelShapeSetType)_levelShapeSetTypeTable[typeName];
        }

        public DigitalBackgroundShapeSetType NameToDigitalBackgroundShapeSetType(string typeName)
        {
            if (_digitalBackgroundShapeSetTypeTable.Count == 0)
            {
                int tmCount = 16;
                for (int i = 0; i < tmCount; i++)
                {
                    DigitalBackgroundShapeSetType type = (DigitalBackgroundShapeSetType)i;
                    _digitalBackgroundShapeSetTypeTable.Add(type.ToString(), type);
                }
            }
            return (DigitalBackgroundShapeSetType)_digitalBackgroundShapeSetTypeTable[typeName];
        }

        /// <summary>
        /// Both attributes are required: a missing one makes the indexer return null, the Value
        /// access throws and false is returned with the point at (0, 0). If only yValue fails to
        /// parse, X has already been set when false is returned.
        /// </summary>
        public bool GetPoint2DValue(XmlNode centerNode, out PointF2D centerPoint)
        {
            centerPoint = new PointF2D();
            bool bRet = false;
            try
            {
                string strX = centerNode.Attributes["xValue"].Value;
                string strY = centerNode.Attributes["yValue"].Value;
                if (strX != null && strY != null)
                {
                    centerPoint.X = (float)Convert.ToDouble(strX);
                    centerPoint.Y = (float)Convert.ToDouble(strY);
                    bRet = true;
                }
            }
            catch
            {
            }
            return bRet;
        }
        /// <summary>
        /// A single try covers all attributes, so the first one that fails to convert or names an
        /// unknown shape leaves that attribute and every later one unapplied, while earlier ones
        /// stay set.
        /// </summary>
        public void GetMajorTickmarkStyle(IMajorTickmark majorTickMark, XmlNode majtmNode)
        {
            try
            {
                if (majtmNode.Attributes["AllowTickOverlap"] != null)
                {
                    string strTemp = majtmNode.Attributes["AllowTickOverlap"].Value;
                    if (strTemp != null)
                    {
                        // Only the exact text 1 enables overlap; any other value, such as true,
                        // disables it.
                        majorTickMark.AllowTickOverlap = strTemp.CompareTo("1") == 0;
                    }
                }
                if (majtmNode.Attributes["FormatString"] != null)
                {
                    string strTemp = majtmNode.Attributes["FormatString"].Value;
                    if (strTemp != null)
                    {
                        majorTickMark.FormatString = strTemp;
                    }
                }
                if (majtmNode.Attributes["ShapeOffset"] != null)
                {
                    string strTemp = majtmNode.Attributes["ShapeOffset"].Value;
                    if (strTemp != null)
                    {
                        majorTickMark.ShapeOffset = (float)Convert.ToDouble(strTemp);
                    }
                }
                // ShapeScale is replaced only when both factors parse, e.g. ShapeScaleX 1.2 and
                // ShapeScaleY 0.8 give factors (1.2, 0.8); otherwise the tickmark keeps its
                // current scale.
                if (majtmNode.Attributes["ShapeScaleX"] != null && majtmNode.Attributes["ShapeScaleY"] != null)
                {
                    FactorF2D factor2D = new FactorF2D();
                    string strX = majtmNode.Attributes["ShapeScaleX"].Value;
                    if (strX != null)
                    {
                        factor2D.XFactor = (float)Convert.ToDouble(strX);
                        string strY = majtmNode.Attributes["ShapeScaleY"].Value;
                        if (strY != null)
                        {
                            factor2D.YFactor = (float)Convert.ToDouble(strY);
                            majorTickMark.ShapeScale = factor2D;
                        }
                    }
                }

                // Shape names must match the enum member text exactly, since the lookup is a
                // case-sensitive Hashtable keyed by ToString output.
                if (majtmNode.Attributes["ShapeType"] != null)
                {
                    string strTemp = majtmNode.Attributes["ShapeType"].Value;
                    if (strTemp != null)
                    {
                        majorTickMark.ShapeType = NameToTickmarkShape(strTemp);
                    }
                }
                if (majtmNode.Attributes["TextOffset"] != null)
                {
                    string strTemp = majtmNode.Attributes["TextOffset"].Value;
                    if (strTemp != null)
                    {
                        majorTickMark.TextOffset = (float)Convert.ToDouble(strTemp);
                    }
                }
                if (majtmNode.Attributes["TextOrientation"] != null)
                {
                    string strTemp = majtmNode.Attributes["TextOrientation"].Value;
                    if (strTemp != null)
                    {
                        majorTickMark.TextOrientation = NameToLabelOrientation(strTemp);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Reads only shape type, offset and scale, and a failure stops the remaining attributes in
        /// the same way as the major reader.
        /// </summary>
        public void GetMinorTickmarkStyle(IMinorTickmark minorTickMark, XmlNode mintmNode)
        {
            try
            {
                if (mintmNode.Attributes["ShapeType"] != null)
                {
                    string strTemp = mintmNode.Attributes["ShapeType"].Value;
                    if (strTemp != null)
                    {
                        minorTickMark.ShapeType = NameToTickmarkShape(strTemp);
                    }
                }
                if (mintmNode.Attributes["ShapeOffset"] != null)
                {
                    string strTemp = mintmNode.Attributes["ShapeOffset"].Value;
                    if (strTemp != null)
                    {
                        minorTickMark.ShapeOffset = (float)Convert.ToDouble(strTemp);
                    }
                }
                if (mintmNode.Attributes["ShapeScaleX"] != null && mintmNode.Attributes["ShapeScaleY"] != null)
                {
                    FactorF2D factor2D = new FactorF2D();
                    string strX = mintmNode.Attributes["ShapeScaleX"].Value;
                    if (strX != null)
                    {
                        factor2D.XFactor = (float)Convert.ToDouble(strX);
                        string strY = mintmNode.Attributes["ShapeScaleY"].Value;
                        if (strY != null)
                        {
                            factor2D.YFactor = (float)Convert.ToDouble(strY);
                            minorTickMark.ShapeScale = factor2D;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        public bool GetBackgroundStyle(XmlNode bgNode, out BackgroundLayerShapeType styleType)
        {
            // Style1604 stays in place when bgNode is null or the name is unknown, and false tells
            // the caller which case happened.
            styleType = BackgroundLayerShapeType.Style1604;
            bool bRet = false;
            try
            {
                if (bgNode != null)
                {
                    string strName = bgNode.InnerText;
                    if (strName != null)
                    {
                        styleType = NameToBackgroundLayerShapeType(strName);
                        bRet = true;
                    }
                }
            }
            catch
            {
            }
            return bRet;
        }

        /// <summary>
        /// Same pattern with NotSet as the fallback; the shape name is the node's text content.
        /// </summary>
        public bool GetSpindleCapStyle(XmlNode capNode, out SpindleCapShapeType styleType)
        {
            styleType = SpindleCapShapeType.NotSet;
            bool bRet = false;
            try
            {
                if (capNode != null)
                {
                    string strName = capNode.InnerText;
                    if (strName != null)
                    {
                        styleType = NameToSpindleCapLayerShapeType(strName);
                        bRet = true;
                    }
                }
            }
            catch
            {
            }
            return bRet;
        }

        /// <summary>
        /// zOrder stays 0 and false is returned when the node is null or its text is not a whole
        /// number; e.g. 3 gives 3, while 3.5 throws in Convert.ToInt32 and gives false.
        /// </summary>
        public bool GetZOrderValue(XmlNode zorderNode, out int zOrder)
        {
            zOrder = 0;
            bool bRet = false;
            try
            {
                if (zorderNode != null)
                {
                    string strName = zorderNode.InnerText;
                    if(strName != null)
                    {
                        zOrder = Convert.ToInt32(strName);
                        bRet = true;
                    }
                }
            }
            catch
            {
            }
            return bRet;
        }
        public bool GetShaderValue(XmlNode shaderNode, out BaseColorShader sader)
        {
            sader = null;
            bool bRet = false;
            try
            {
                if (shaderNode != null)
                {
                    string strName = shaderNode.InnerText;
                    if (strName != null)
                    {
                        // The node text goes unchanged to the OpacityShader constructor; anything
                        // it throws leaves sader null and returns false.
                        sader = new OpacityShader(strName);
                        bRet = true;
                    }
                }
            }
            catch
            {
            }
            return bRet;
        }
        public bool GetSizeValue(XmlNode sizeNode, out SizeF size)
        {
            bool bRet = false;
            size = new SizeF();
            try
            {
                if (sizeNode != null)
                {
                    // Reads the attributes width and hight exactly as spelled; a missing one
                    // throws inside the try and yields false with an empty size.
                    string width = sizeNode.Attributes["width"].Value;
                    string hight = sizeNode.Attributes["hight"].Value;
                    if (width != null && hight != null)
                    {
                        size.Width = (float)Convert.ToDouble(width);
                        size.Height = (float)Convert.ToDouble(hight);
                        bRet = true;
                    }
                }
            }
            catch
            {
            }

            return bRet;
        }
        public bool GetFontValue(XmlNode fontNode, out Font font)
        {
            bool bRet = false;
            font = null;
            try
            {
                if (fontNode != null)
                {
                    string fontName = fontNode.Attributes["FontName"].Value;
                    string fontSize = fontNode.Attributes["FontSize"].Value;
                    if (fontName != null && fontSize != null)
                    {
                        // FontSize is a point size parsed as double with the current culture and
                        // narrowed to float; a missing FontName or FontSize attribute gives false
                        // and a null font.
                        font = new Font(fontName, (float)Convert.ToDouble(fontSize));
                        bRet = true;
                    }
                }
            }
            catch
            {
            }

            return bRet;
        }
        public bool GetFontBrushValue(XmlNode brushNode, out SolidBrushObject brush)
        {
            bool bRet = false;
            brush = null;
            try
            {
                if (brushNode != null)
                {
                    string strColorID = brushNode.Attributes["color"].Value;
                    if(strColorID != null)
                    {
                        // The color attribute text is passed as is to SolidBrushObject; a missing
                        // attribute or a constructor exception yields false with brush null.
                        brush = new SolidBrushObject(strColorID);
                        bRet = true;
                    }
                }
            }
            catch
            {
            }

            return bRet;
        }
    }    
}
