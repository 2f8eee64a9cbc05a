/*
 * Applies a named visual style from an embedded XML resource to a DevExpress DigitalGauge.
 * ApplyStyle loads the resource into the inherited _xmlDoc and finds the root element named like
 * the resource. Under it, it finds the style element, which is handed to two appliers in turn.
 * ApplyDigitalStyle sets on and off segment brushes and the border width from its CtrlParam child.
 * ApplyBackgroundStyle replaces every background layer with layers built from its Backgrounds
 * children. Layer names come from the inherited GetComponentName counter, which lives in this
 * instance, so reusing one DigitaStyle keeps numbering upward across calls.
 */
using System;
using System.Xml;

using DevExpress.XtraGauges.Core.Base;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Core.Drawing;
using DevExpress.XtraGauges.Win.Gauges.Digital;


namespace ControlMoudle
{
    class DigitaStyle: StyleBase
    {
        public DigitaStyle()
            : base()
        {
        }

        public bool ApplyStyle(DigitalGauge gaugeCtrl, String xmlFileName, String styleName, GaugeType gaugeType)
        {
            if (gaugeCtrl == null || xmlFileName == null || styleName == null || xmlFileName.Length == 0 || styleName.Length == 0)
            {
                return false;
            }
            bool bRes = false;
            // The document is searched even when loading fails; _xmlDoc then holds whatever it
            // held before, or nothing.
            bRes = LoadXml(xmlFileName);
            XmlNode rootNode = _xmlDoc.SelectSingleNode(xmlFileName);
            if (rootNode == null)
            {
                return false;
            }
            XmlNode styleNode = rootNode.SelectSingleNode(styleName);
            if (styleNode != null)
            {
                ApplyDigitalStyle(gaugeCtrl, styleNode, gaugeType);
                ApplyBackgroundStyle(gaugeCtrl, styleNode, gaugeType);
            }
            // The result reports only whether the resource loaded. A styleName that matches no
            // node still returns true, and nothing is applied.
            return bRes;
        }

        private DigitalBackgroundLayerComponent CreateBackgroundStyle()
        {
            DigitalBackgroundLayerComponent newStyle = new DigitalBackgroundLayerComponent();
            // Each call takes the next number for the background type, e.g. the member name
            // followed by 0, then 1, and so on.
            newStyle.Name = GetComponentName(ComponentType.CT_BACKGROUND);
            return newStyle;
        }

        private bool ApplyDigitalStyle(DigitalGauge gaugeCtrl, XmlNode rootNode, GaugeType gaugeType)
        {
            if (gaugeCtrl == null || rootNode == null)
            {
                return false;
            }

            bool bRes = false;
            // Each of the four settings below is optional; a missing child leaves that property of
            // the gauge unchanged.
            XmlNode controllerNode = rootNode.SelectSingleNode("CtrlParam");
            if (controllerNode != null)
            {
                XmlNode tempNode;
                String tempAttr;

                tempNode = controllerNode.SelectSingleNode("AppearanceOffContentBrush");
                if (tempNode != null)
                {
                    tempAttr = tempNode.InnerText;
                    if (tempAttr != null)
                    {
                        gaugeCtrl.AppearanceOff.ContentBrush = new SolidBrushObject(tempAttr);
                    }
                }

                tempNode = controllerNode.SelectSingleNode("AppearanceOnContentBrush");
                if (tempNode != null)
                {
                    tempAttr = tempNode.InnerText;
                    if (tempAttr != null)
                    {
                        gaugeCtrl.AppearanceOn.ContentBrush = new SolidBrushObject(tempAttr);
                    }
                }

                tempNode = controllerNode.SelectSingleNode("AppearanceOnBorderBrush");
                if (tempNode != null)
                {
                    tempAttr = tempNode.InnerText;
                    if (tempAttr != null)
                    {
                        gaugeCtrl.AppearanceOn.BorderBrush = new SolidBrushObject(tempAttr);
                    }
                }

                tempNode = controllerNode.SelectSingleNode("AppearanceOnBorderWidth");
                if (tempNode != null)
                {
                    tempAttr = tempNode.InnerText;
                    if (tempAttr != null)
                    {
                        // The text is parsed as an integer and then widened to float. A value such
                        // as "2.5" makes Convert.ToInt32 throw, and nothing in this class catches
                        // it.
                        gaugeCtrl.AppearanceOn.BorderWidth = (float)Convert.ToInt32(tempAttr);
                    }
                }
                // True means the CtrlParam element existed, whether or not any of its children
                // were present.
                bRes = true;
            }
            return bRes;
        }

        private bool ApplyBackgroundStyle(DigitalGauge gaugeCtrl, XmlNode rootNode, GaugeType gaugeType)
        {
            if (gaugeCtrl == null || rootNode == null)
            {
                return false;
            }
            // Clearing happens before the Backgrounds lookup. A style without a Backgrounds
            // element therefore leaves the gauge with no background layers at all.
            gaugeCtrl.BackgroundLayers.Clear();

            XmlNode backgroundRootNode = rootNode.SelectSingleNode("Backgrounds");
            bool bRes = false;
            bool bGetLocation = false;
            if (backgroundRootNode != null)
            {
                XmlNodeList styleNodes = backgroundRootNode.ChildNodes;
                // Every child node yields one layer, whatever its name. A point that is missing or
                // that GetPoint2DValue cannot read leaves that corner at the component's default.
                foreach (XmlNode styleNode in styleNodes)
                {
                    DigitalBackgroundLayerComponent newStyle = CreateBackgroundStyle();
                    XmlNode tempNode;
                    PointF2D tempValue;
                    string tempAttr;
                    tempNode = styleNode.SelectSingleNode("BottomRight");
                    if (tempNode != null)
                    {
                        bGetLocation = _xmlTool.GetPoint2DValue(tempNode, out tempValue);
                        if (bGetLocation)
                        {
                            newStyle.BottomRight = tempValue;
                        }
                    }

                    tempNode = styleNode.SelectSingleNode("TopLeft");
                    if (tempNode != null)
                    {
                        bGetLocation = _xmlTool.GetPoint2DValue(tempNode, out tempValue);
                        if (bGetLocation)
                        {
                            newStyle.TopLeft = tempValue;
                        }
                    }

                    tempNode = styleNode.SelectSingleNode("ShapeType");
                    if (tempNode != null)
                    {
                        tempAttr = tempNode.InnerText;
                        if (tempAttr != null)
                        {
                            newStyle.ShapeType = _xmlTool.NameToDigitalBackgroundShapeSetType(tempAttr);
                        }
                    }

                    tempNode = styleNode.SelectSingleNode("ZOrder");
                    if (tempNode != null)
                    {
                        tempAttr = tempNode.InnerText;
                        if (tempAttr != null)
                        {
                            // A non-integer ZOrder text throws from Convert.ToInt32 and is not
                            // caught here.
                            newStyle.ZOrder = Convert.ToInt32(tempAttr);
                        }
                    }

                    gaugeCtrl.BackgroundLayers.Add(newStyle);
                }
                bRes = true;
            }
            return bRes;
        }
    }
}
