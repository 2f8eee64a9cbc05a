/*
 * Shared machinery for classes that apply XML-defined styles to DevExpress gauge components. Each
 * instance owns an XmlDocument that LoadXml refills from a named embedded resource, plus a
 * StyleXmlTool that parses points, fonts and brushes. A table of per-type counters gives unique
 * component names. The three appearance readers each look for one child element of a component's
 * style node and parse it. They assign the result only when the component type is CT_SCALE,
 * casting the component to the matching appearance class. Their boolean results tell the caller
 * whether anything was read or applied.
 */
using System;
using System.Xml;

using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Core.Drawing;
using DevExpress.XtraGauges.Win.Gauges.Digital;

using System.Drawing;

namespace ControlMoudle
{
    class StyleBase
    {
        protected XmlDocument _xmlDoc;
        protected StyleXmlTool _xmlTool;
        /// <summary>
        /// Maps each ComponentType to the next number to append to its name; it is filled lazily on
        /// the first request.
        /// </summary>
        System.Collections.Hashtable _nameIndexTable;

        public StyleBase()
        {
            _xmlDoc = new XmlDocument();
            _xmlTool = new StyleXmlTool();
            _nameIndexTable = new System.Collections.Hashtable();
        }

        protected bool LoadXml(string xmlFileName)
        {
            bool loadRes = false;
            try
            {
                // The resource string is parsed into the shared document, replacing its contents.
                // Only XmlException is caught; a name that matches no resource string passes null
                // to LoadXml.
                _xmlDoc.LoadXml(StyleXmlResourc.ResourceManager.GetObject(xmlFileName) as string);
                loadRes = true;
            }
            catch (XmlException)
            {
            }
            return loadRes;
        }

        protected string GetComponentName(ComponentType compType)
        {
            string strCompName = null;
            // The table is seeded once with enum values 0 through 5, each mapped to 0.
            if (_nameIndexTable.Count == 0)
            {
                for (int typeIndex = 0; typeIndex < 6; ++typeIndex)
                {
                    _nameIndexTable.Add((ComponentType)typeIndex, 0);
                }
            }
            // Only the six seeded types get a name; any other type returns null. Example: the
            // first CT_SCALE request returns "CT_SCALE0" and the second "CT_SCALE1".
            if (_nameIndexTable[compType] != null)
            {
                int compIndex = (int)_nameIndexTable[compType];
                _nameIndexTable[compType] = (compIndex + 1);
                strCompName = compType.ToString();
                strCompName += compIndex.ToString();
            }
            return strCompName;
        }

        protected bool GetFontValue(object component, XmlNode compNode, ComponentType compType)
        {
            if (component == null || compNode == null)
            {
                return false;
            }

            bool bGetFont = false;

            XmlNode fontNode = compNode.SelectSingleNode("AppearanceTickmarkTextFont");
            if (fontNode != null)
            {
                Font fontValue;
                bGetFont = _xmlTool.GetFontValue(fontNode, out fontValue);
                if (bGetFont)
                {
                    // A font that parses is still reported as false for any type but CT_SCALE,
                    // since only scales are given one.
                    switch (compType)
                    {
                        case ComponentType.CT_SCALE:
                            //设置scale中显示的刻度值的字体属性
                            ((BaseTextAppearance)component).Font = fontValue;
                            break;
                        default:
                            bGetFont = false;
                            break;
                    }
                }
            }

            return bGetFont;
        }

        protected bool GetFontBrushValue(object component, XmlNode compNode, ComponentType compType)
        {
            if (component == null || compNode == null)
            {
                return false;
            }

            bool bGetFontBrush = false;

            XmlNode fontBrushNode = compNode.SelectSingleNode("AppearanceTickmarkTextTextBrush");
            if (fontBrushNode != null)
            {
                SolidBrushObject fontBrushValue;
                bGetFontBrush = _xmlTool.GetFontBrushValue(fontBrushNode, out fontBrushValue);
                if (bGetFontBrush)
                {
                    // As with the font, only a scale receives the brush; other types report false.
                    switch (compType)
                    {
                        case ComponentType.CT_SCALE:
                            //设置scale中显示的刻度值的字体属性
                            ((BaseTextAppearance)component).TextBrush = fontBrushValue;
                            break;
                        default:
                            bGetFontBrush = false;
                            break;
                    }
                }
            }
            return bGetFontBrush;
        }

        protected bool GetAppearanceScaleValue(object component, XmlNode compNode, ComponentType compType)
        {
            if (component == null || compNode == null)
            {
                return false;
            }

            bool bGetScaleBrush = false;

            XmlNode scaleNode = compNode.SelectSingleNode("AppearanceScale");
            if (scaleNode != null)
            {
                SolidBrushObject scaleBrushObj = null;
                float fScaleWidth = 0;
                try
                {
                    // Attribute names are case-sensitive: the brush is read from "brush" and the
                    // width from "Width". Either one may be absent.
                    if (scaleNode.Attributes["brush"] != null)
                    {
                        string strScaleBrushObj = scaleNode.Attributes["brush"].Value;
                        if (strScaleBrushObj != null)
                        {
                            scaleBrushObj = new SolidBrushObject(strScaleBrushObj);
                        }
                    }
                    if (scaleNode.Attributes["Width"] != null)
                    {
                        string strScaleWidthObj = scaleNode.Attributes["Width"].Value;
                        if (strScaleWidthObj != null)
                        {
                            fScaleWidth = (float)(Convert.ToDouble(strScaleWidthObj));
                        }
                    }
                    bGetScaleBrush = true;
                    //标尺线属性的值，现在各个线型有共同属性，先只做本线型
                    switch (compType)
                    {
                        case ComponentType.CT_SCALE:
                            if (scaleBrushObj != null)
                            {
                                ((BaseScaleAppearance)component).Brush = scaleBrushObj;
                            }
                            // A width of 0, or a missing Width attribute, leaves the scale's
                            // current width unchanged.
                            if (fScaleWidth != 0)
                            {
                                ((BaseScaleAppearance)component).Width = fScaleWidth;
                            }
                            break;
                        default:
                            break;
                    }
                }
                catch
                {
                }
            }
            return bGetScaleBrush;
        }
    }

}
