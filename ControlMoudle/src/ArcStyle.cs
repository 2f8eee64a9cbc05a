/*
 * Rebuilds a DevExpress circular gauge from a named style held in an XML file. ApplyStyle loads
 * the document into the inherited _xmlDoc, finds the style node and passes it in turn to the
 * scale, needle, background, effect-layer and spindle-cap builders. Each builder clears its
 * collection on the gauge, creates components through a Create* factory, and fills them from child
 * nodes using the inherited _xmlTool and the shared GetScaleCenterPos, GetZOrderValue and
 * GetSizeValue helpers. The scale must be built first, because each of the other builders returns
 * early on an empty Scales collection and binds its components to Scales[0].
 */
using System.Drawing;
using System.Xml;
using DevExpress.XtraGauges.Core.Base;
using DevExpress.XtraGauges.Core.Drawing;
using DevExpress.XtraGauges.Core.Primitive;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Win.Gauges.Circular;
using DevExpress.XtraGauges.Win;

namespace ControlMoudle
{
    /// <summary>
    /// 弧型风格类
    /// </summary>
    internal class ArcStyle : StyleBase
    {
        #region 方法

        /// <summary>
        /// 构造函数
        /// </summary>
        public ArcStyle()
        {
        }

        /// <summary>
        /// 应用指定的风格
        /// </summary>
        /// <param name="gaugeCtrl">弧型控件</param>
        /// <param name="xmlFileName">包含风格定义的Xml文件</param>
        /// <param name="styleName">风格名称</param>
        /// <param name="gaugeType">弧型类型</param>
        /// <returns>操作是否成功</returns>
        public bool ApplyStyle(DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge gaugeCtrl,
            string xmlFileName, string styleName, GaugeType gaugeType)
        {
            // Null or empty arguments fail before anything on the gauge is cleared.
            if (gaugeCtrl == null || xmlFileName == null || styleName == null || xmlFileName.Length == 0 || styleName.Length == 0)
            {
                return false;
            }

            bool bResult = false;

            bResult = LoadXml(xmlFileName);
            // The root element is selected with the same string that was given as the file name;
            // if nothing matches, the method returns false even when LoadXml succeeded.
            System.Xml.XmlNode rootNode = _xmlDoc.SelectSingleNode(xmlFileName);
            if (rootNode == null)
            {
                return false;
            }


            System.Xml.XmlNode styleTypeNode = rootNode.SelectSingleNode(styleName);
            if (styleTypeNode != null)
            {
                // The non-short-circuit &= runs both builders even after a failure, so the result
                // is true only if LoadXml, the scale and the needle all succeed. Scale goes first
                // because the needle and every later builder need Scales[0].
                bResult &= ApplyScaleStyle(gaugeCtrl, styleTypeNode, gaugeType);
                bResult &= ApplyNeedleStyle(gaugeCtrl, styleTypeNode, gaugeType);
                // The results of these three builders are not folded into the return value.
                ApplyBackgroundStyle(gaugeCtrl, styleTypeNode, gaugeType);
                ApplyEffectLayerStyle(gaugeCtrl, styleTypeNode, gaugeType);
                ApplySpindleCaps(gaugeCtrl, styleTypeNode, gaugeType);
            }
            // When the style name is not found, the gauge is left unchanged and the LoadXml result
            // is returned.
            return bResult;
        }

        /// <summary>
        /// 根据类型创建标度风格实例
        /// </summary>
        /// <param name="gaugeType">弧型类型</param>
        /// <returns>标度风格实例</returns>
        private ArcScaleComponent CreateScaleStyle(GaugeType gaugeType)
        {
            ArcScaleComponent arcScaleController = new ArcScaleComponent();
            arcScaleController.Name = GetComponentName(ComponentType.CT_SCALE);

            // Default sweep per gauge type, in degrees: full -240 to 60 (300), three-quarter -210
            // to 30 (240), half -180 to 0 (180), left and right quarter 90 each, wide -131 to -49
            // (82). Other types keep the component's defaults, and StartAngle or EndAngle nodes in
            // ApplyScaleStyle override all of these.
            switch (gaugeType)
            {
                case GaugeType.GT_FULLGAUGE:
                    arcScaleController.StartAngle = -240;
                    arcScaleController.EndAngle = 60;
                    break;
                case GaugeType.GT_THREEOFFOURGAUGE:
                    arcScaleController.StartAngle = -210;
                    arcScaleController.EndAngle = 30;
                    break;
                case GaugeType.GT_HARFGAUGE:
                    arcScaleController.EndAngle = 0;
                    arcScaleController.StartAngle = -180;
                    break;
                case GaugeType.GT_LEFT_ONEOFFOURGAUGE:
                    arcScaleController.EndAngle = -90;
                    arcScaleController.StartAngle = -180;
                    break;
                case GaugeType.GT_RIGHT_ONEOFFOURGAUGE:
                    arcScaleController.EndAngle = 0;
                    arcScaleController.StartAngle = -90;
                    break;
                case GaugeType.GT_WIDEGAUGE:
                    arcScaleController.EndAngle = -49;
                    arcScaleController.StartAngle = -131;
                    break;
                default:
                    break;
            }
            return arcScaleController;
        }

        /// <summary>
        /// 应用标度的风格定义
        /// </summary>
        /// <param name="gaugeCtrl">弧型控件</param>
        /// <param name="rootNode">标度的Xml定义节点</param>
        /// <param name="gaugeType">弧型类型</param>
        /// <returns>操作是否成功</returns>
        private bool ApplyScaleStyle(DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge gaugeCtrl, System.Xml.XmlNode rootNode, GaugeType gaugeType)
        {
            if (gaugeCtrl == null || rootNode == null)
            {
                return false;
            }
            // Cleared before the ArcScale node is checked, so a style without one leaves the gauge
            // with no scale, and the needle, background, effect-layer and spindle-cap builders
            // then return false.
            gaugeCtrl.Scales.Clear();
            // Tracks only whether Center parsed; the return value is bRet, which is set once the
            // scale has been added.
            bool bResult = false;

            System.Xml.XmlNode arcScalNode = rootNode.SelectSingleNode("ArcScale");
            bool bRet = false;
            if (arcScalNode != null)
            {
                ArcScaleComponent arcScale = CreateScaleStyle(gaugeType);

                // Tick label font, tick label brush and scale appearance are filled by the
                // inherited helpers before the geometry nodes below are read.
                GetFontValue(arcScale.AppearanceTickmarkText, arcScalNode, ComponentType.CT_SCALE);
                GetFontBrushValue(arcScale.AppearanceTickmarkText, arcScalNode, ComponentType.CT_SCALE);
                GetAppearanceScaleValue(arcScale.AppearanceScale, arcScalNode, ComponentType.CT_SCALE);

                System.Xml.XmlNode centerNode =
                    arcScalNode.SelectSingleNode("Center");
                if (centerNode != null)
                {
                    DevExpress.XtraGauges.Core.Base.PointF2D point;
                    // Center is changed only if _xmlTool parses the point; otherwise the component
                    // default stays.
                    bResult = _xmlTool.GetPoint2DValue(centerNode, out point);
                    if (bResult)
                    {
                        arcScale.Center = point;
                    }
                }

                System.Xml.XmlNode majorTickMarkNode =
                    arcScalNode.SelectSingleNode("MajorTickMark");
                if (majorTickMarkNode != null)
                {
                    // The new scale's own MajorTickmark and MinorTickmark objects are handed to
                    // _xmlTool together with their nodes.
                    _xmlTool.GetMajorTickmarkStyle(arcScale.MajorTickmark, majorTickMarkNode);
                }

                System.Xml.XmlNode minorTickMarkNode =
                    arcScalNode.SelectSingleNode("MinorTickMark");
                if (minorTickMarkNode != null)
                {
                    _xmlTool.GetMinorTickmarkStyle(arcScale.MinorTickmark, minorTickMarkNode);
                }

                System.Xml.XmlNode radiusNode =
                    arcScalNode.SelectSingleNode("RadiusX");
                if (radiusNode != null)
                {
                    arcScale.RadiusX = (float)System.Convert.ToDouble(radiusNode.InnerText);
                }

                radiusNode = arcScalNode.SelectSingleNode("RadiusY");
                if (radiusNode != null)
                {
                    arcScale.RadiusY = (float)System.Convert.ToDouble(radiusNode.InnerText);
                }

                System.Xml.XmlNode angleNode =
                    arcScalNode.SelectSingleNode("StartAngle");
                if (angleNode != null)
                {
                    // Angles read here replace the per-type defaults from CreateScaleStyle; for
                    // example, a half gauge whose StartAngle node holds -200 sweeps from -200 to
                    // 0.
                    arcScale.StartAngle = (float)System.Convert.ToDouble(angleNode.InnerText);
                }

                angleNode = arcScalNode.SelectSingleNode("EndAngle");
                if (angleNode != null)
                {
                    arcScale.EndAngle = (float)System.Convert.ToDouble(angleNode.InnerText);
                }
                // Added only after all properties are set; this is the scale that every other
                // builder binds to.
                gaugeCtrl.Scales.Add(arcScale);
                bRet = true;
            }
            return bRet;
        }


        /// <summary>
        /// 根据类型创建背景层风格实例
        /// </summary>
        /// <param name="gaugeType">弧型类型</param>
        /// <returns>背景层风格实例</returns>
        private ArcScaleBackgroundLayerComponent CreateBackgroundStyle(GaugeType gaugeType)
        {
            // Returns a fresh, named layer; gaugeType does not affect it, and the same holds for
            // the spindle-cap, needle and effect-layer factories.
            ArcScaleBackgroundLayerComponent arcBackLayerController =
                new ArcScaleBackgroundLayerComponent();
            arcBackLayerController.Name = GetComponentName(ComponentType.CT_BACKGROUND);

            return arcBackLayerController;
        }

        /// <summary>
        /// 应用背景定义
        /// </summary>
        /// <param name="gaugeCtrl">弧型控件</param>
        /// <param name="rootNode">背景定义的Xml节点</param>
        /// <param name="gaugeType">弧型类型</param>
        /// <returns>操作是否成功</returns>
        private bool ApplyBackgroundStyle(DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge gaugeCtrl, System.Xml.XmlNode rootNode, GaugeType gaugeType)
        {
            // Needs the scale built by ApplyScaleStyle; with no scale, the existing background
            // layers are left untouched.
            if (gaugeCtrl == null || rootNode == null || gaugeCtrl.Scales.Count == 0)
            {
                return false;
            }
            gaugeCtrl.BackgroundLayers.Clear();

            System.Xml.XmlNode bkNode = rootNode.SelectSingleNode("ArcBackgrounds");
            bool bRet = false;
            bool bResult = false;

            if (bkNode != null)
            {

                System.Xml.XmlNodeList bkNodes = bkNode.ChildNodes;
                // Every child node of ArcBackgrounds becomes one layer, in document order;
                // sub-nodes that are absent leave that layer's defaults.
                for (int i = 0; i < bkNodes.Count; i++)
                {
                    System.Xml.XmlNode nodeBKNode = bkNodes.Item(i);

                    ArcScaleBackgroundLayerComponent arcScaleBKLayer = CreateBackgroundStyle(gaugeType);
                    // Bound to the first scale before position, shape, size and z-order are
                    // applied.
                    arcScaleBKLayer.ArcScale = (IArcScale)(gaugeCtrl.Scales)[0];

                    // The return value is ignored; a missing or unreadable ScaleCenterPos keeps
                    // the layer's default centre.
                    GetScaleCenterPos(arcScaleBKLayer, nodeBKNode, ComponentType.CT_BACKGROUND);
                    System.Xml.XmlNode shapeTypeNode = nodeBKNode.SelectSingleNode("ShapeType");
                    if (shapeTypeNode != null)
                    {
                        BackgroundLayerShapeType type;
                        bResult = _xmlTool.GetBackgroundStyle(shapeTypeNode, out type);
                        if (bResult)
                        {
                            arcScaleBKLayer.ShapeType = type;
                        }
                    }

                    GetSizeValue(arcScaleBKLayer, nodeBKNode, ComponentType.CT_BACKGROUND);


                    GetZOrderValue(arcScaleBKLayer, nodeBKNode, ComponentType.CT_BACKGROUND);

                    gaugeCtrl.BackgroundLayers.Add(arcScaleBKLayer);
                }
                // True whenever ArcBackgrounds exists, even with no children, in which case the
                // gauge ends up with no background layers.
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// 根据类型创建中轴帽风格实例
        /// </summary>
        /// <param name="gaugeType">弧型类型</param>
        /// <returns>中轴帽风格实例</returns>
        private ArcScaleSpindleCapComponent CreateSpindleCap(GaugeType gaugeType)
        {
            ArcScaleSpindleCapComponent spindleCap = new ArcScaleSpindleCapComponent();
            spindleCap.Name = GetComponentName(ComponentType.CT_SPINDLECAP);

            return spindleCap;
        }

        /// <summary>
        /// 应用中轴帽定义
        /// </summary>
        /// <param name="gaugeCtrl">弧型控件</param>
        /// <param name="rootNode">中轴帽定义的Xml节点</param>
        /// <param name="gaugeType">弧型类型</param>
        /// <returns>操作是否成功</returns>
        private bool ApplySpindleCaps(DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge gaugeCtrl, System.Xml.XmlNode rootNode, GaugeType gaugeType)
        {
            if (gaugeCtrl == null || rootNode == null || gaugeCtrl.Scales.Count == 0)
            {
                return false;
            }

            // Cleared only after the scale check passes, so a failed check keeps the old caps.
            gaugeCtrl.SpindleCaps.Clear();
            System.Xml.XmlNode spindleCapNode = rootNode.SelectSingleNode("SpindleCaps");
            bool bRet = false;
            bool bResult = false;

            if (spindleCapNode != null)
            {
                System.Xml.XmlNodeList xmlNodeList = spindleCapNode.ChildNodes;
                // One spindle cap per child node, each tied to Scales[0]; a missing ShapeType, or
                // one that _xmlTool rejects, keeps the component's default shape.
                foreach (System.Xml.XmlNode nodeSpingleCap in xmlNodeList)
                {
                    ArcScaleSpindleCapComponent spindleCapController = CreateSpindleCap(gaugeType);
                    spindleCapController.ArcScale = (IArcScale)(gaugeCtrl.Scales)[0];

                    System.Xml.XmlNode shapeTypeNode =
                        nodeSpingleCap.SelectSingleNode("ShapeType");
                    if (shapeTypeNode != null)
                    {
                        SpindleCapShapeType type;
                        bResult = _xmlTool.GetSpindleCapStyle(shapeTypeNode, out type);
                        if (bResult)
                        {
                            spindleCapController.ShapeType = type;
                        }
                    }

                    GetSizeValue(spindleCapController, nodeSpingleCap, ComponentType.CT_SPINDLECAP);
                    GetZOrderValue(spindleCapController, nodeSpingleCap, ComponentType.CT_SPINDLECAP);

                    gaugeCtrl.SpindleCaps.Add(spindleCapController);
                }
                // True once SpindleCaps exists, regardless of how many caps were built.
                bRet = true;
            }
            return bRet;
        }


        /// <summary>
        /// 根据类型创建指针风格实例
        /// </summary>
        /// <param name="gaugeType">弧型类型</param>
        /// <returns>指针风格实例</returns>
        private ArcScaleNeedleComponent CreateNeedleStyle(GaugeType gaugeType)
        {
            ArcScaleNeedleComponent arcNeedle = new ArcScaleNeedleComponent();
            arcNeedle.Name = GetComponentName(ComponentType.CT_NEEDLE);

            return arcNeedle;
        }

        /// <summary>
        /// 应用指针定义
        /// </summary>
        /// <param name="gaugeCtrl">弧型控件</param>
        /// <param name="rootNode">指针定义的Xml节点</param>
        /// <param name="gaugeType">弧型类型</param>
        /// <returns>操作是否成功</returns>
        private bool ApplyNeedleStyle(DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge gaugeCtrl, System.Xml.XmlNode rootNode, GaugeType gaugeType)
        {
            if (gaugeCtrl == null || rootNode == null
                || gaugeCtrl.Scales.Count == 0)
            {
                return false;
            }
            // Only one needle is built, from the single ArcNeedle node; any earlier needles are
            // discarded.
            gaugeCtrl.Needles.Clear();

            System.Xml.XmlNode needleNode = rootNode.SelectSingleNode("ArcNeedle");
            bool bRet = false;
            if (needleNode != null)
            {
                ArcScaleNeedleComponent arcNeedle = CreateNeedleStyle(gaugeType);

                string strValue;
                System.Xml.XmlNode nodeValue = needleNode.SelectSingleNode("StartOffset");
                if (nodeValue != null)
                {
                    strValue = nodeValue.InnerText;
                    if (strValue != null)
                    {
                        // Offsets are parsed like the scale values, so empty or non-numeric text
                        // throws FormatException.
                        arcNeedle.StartOffset = (float)System.Convert.ToDouble(strValue);
                    }
                }


                nodeValue = needleNode.SelectSingleNode("EndOffset");
                if (nodeValue != null)
                {
                    strValue = nodeValue.InnerText;
                    if (strValue != null)
                    {
                        arcNeedle.EndOffset = (float)System.Convert.ToDouble(strValue);
                    }
                }


                nodeValue = needleNode.SelectSingleNode("ShapeType");
                if (nodeValue != null)
                {
                    strValue = nodeValue.InnerText;
                    if (strValue != null)
                    {
                        arcNeedle.ShapeType = _xmlTool.NameToNeedleShapeType(strValue);
                    }
                }

                GetZOrderValue(arcNeedle, needleNode, ComponentType.CT_NEEDLE);

                // The needle joins the gauge before it is bound to Scales[0], the same order the
                // effect layers use; background layers and spindle caps are bound before being
                // added.
                gaugeCtrl.Needles.Add(arcNeedle);

                arcNeedle.ArcScale = (IArcScale)gaugeCtrl.Scales[0];

                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// 根据类型创建效果层风格实例
        /// </summary>
        /// <param name="gaugeType">弧型类型</param>
        /// <returns>效果层风格实例</returns>
        private ArcScaleEffectLayerComponent CreateEffectLayerStyle(GaugeType gaugeType)
        {
            ArcScaleEffectLayerComponent arcEffectLayerController = new ArcScaleEffectLayerComponent();
            arcEffectLayerController.Name = GetComponentName(ComponentType.CT_EFFECTLAYER);
            return arcEffectLayerController;
        }

        /// <summary>
        /// 应用效果层定义
        /// </summary>
        /// <param name="gaugeCtrl">弧型控件</param>
        /// <param name="rootNode">效果层定义的Xml节点</param>
        /// <param name="gaugeType">弧型类型</param>
        /// <returns>操作是否成功</returns>
        private bool ApplyEffectLayerStyle(DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge gaugeCtrl, System.Xml.XmlNode rootNode, GaugeType gaugeType)
        {
            if (gaugeCtrl == null || rootNode == null || gaugeCtrl.Scales.Count == 0)
            {
                return false;
            }
            // Existing effect layers are discarded once a scale exists, even if no ArcEffectLayers
            // node follows.
            gaugeCtrl.EffectLayers.Clear();


            System.Xml.XmlNode nodeEffectLayer = rootNode.SelectSingleNode("ArcEffectLayers");
            bool bRet = false;
            bool bResult = false;

            if (nodeEffectLayer != null)
            {
                System.Xml.XmlNodeList effcLayerNodes = nodeEffectLayer.ChildNodes;

                for (int i = 0; i < effcLayerNodes.Count; i++)
                {
                    System.Xml.XmlNode node = effcLayerNodes.Item(i);
                    if (node != null)
                    {
                        ArcScaleEffectLayerComponent effectLayer = CreateEffectLayerStyle(gaugeType);

                        // Each layer takes position, shader, shape, size and z-order from its own
                        // child node; a shader that _xmlTool cannot read leaves the default one.
                        GetScaleCenterPos(effectLayer, node, ComponentType.CT_EFFECTLAYER);

                        System.Xml.XmlNode nodeShader = node.SelectSingleNode("Shader");
                        if (nodeShader != null)
                        {
                            DevExpress.XtraGauges.Core.Drawing.BaseColorShader colorShader;
                            bResult = _xmlTool.GetShaderValue(nodeShader, out colorShader);
                            if (bResult)
                            {
                                effectLayer.Shader = colorShader;
                            }
                        }

                        System.Xml.XmlNode nodeShapeType = node.SelectSingleNode("ShapeType");
                        if (nodeShapeType != null)
                        {
                            string strValue = nodeShapeType.InnerText;
                            if (strValue != null)
                            {
                                effectLayer.ShapeType = _xmlTool.NameToEffectLayerShapeType(strValue);
                            }
                        }

                        GetSizeValue(effectLayer, node, ComponentType.CT_EFFECTLAYER);

                        GetZOrderValue(effectLayer, node, ComponentType.CT_EFFECTLAYER);

                        gaugeCtrl.EffectLayers.Add(effectLayer);

                        effectLayer.ArcScale = (IArcScale)(gaugeCtrl.Scales)[0];
                    }
                }
            }
            return bRet;
        }


        /// <summary>
        /// 获取标度中心位置
        /// </summary>
        /// <param name="componect">标度对象</param>
        /// <param name="componectNode">定义标度的Xml节点</param>
        /// <param name="componteType">标度类型</param>
        /// <returns>标度中心位置</returns>
        private bool GetScaleCenterPos(System.Object componect, System.Xml.XmlNode componectNode, ComponentType componteType)
        {
            // compType must match the object's real class, or the cast throws
            // InvalidCastException; types other than background and effect layer return false
            // without setting anything.
            if (componect == null || componectNode == null)
            {
                return false;
            }

            bool bRet = false;
            System.Xml.XmlNode scalCenterNode = componectNode.SelectSingleNode("ScaleCenterPos");
            if (scalCenterNode != null)
            {
                DevExpress.XtraGauges.Core.Base.PointF2D point;
                bRet = _xmlTool.GetPoint2DValue(scalCenterNode, out point);
                if (bRet)
                {
                    switch (componteType)
                    {
                        case ComponentType.CT_BACKGROUND:
                            ((DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleBackgroundLayerComponent)componect).ScaleCenterPos = point;
                            break;
                        case ComponentType.CT_EFFECTLAYER:
                            ((DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleEffectLayerComponent)componect).ScaleCenterPos = point;
                            break;
                        default:
                            bRet = false;
                            break;
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// 获取指定组件的ZOrder值
        /// </summary>
        /// <param name="component">组件对象</param>
        /// <param name="compNode">定义组件Xml节点</param>
        /// <param name="compType">组件类型</param>
        /// <returns>操作是否成功</returns>
        private bool GetZOrderValue(System.Object component, System.Xml.XmlNode compNode, ComponentType compType)
        {
            if (component == null || compNode == null)
            {
                return false;
            }

            bool bRet = false;

            System.Xml.XmlNode zOrderNode = compNode.SelectSingleNode("ZOrder");
            if (zOrderNode != null)
            {
                string strValue = zOrderNode.InnerText;
                if (strValue != null)
                {
                    // Non-integer text such as "1.5" throws FormatException; the value is assigned
                    // as is, with no range check.
                    int nZOrder = System.Convert.ToInt32(strValue);

                    // Set before the switch so that any of the five component types counts as
                    // success; an unknown type clears it again.
                    bRet = true;
                    switch (compType)
                    {
                        case ComponentType.CT_SCALE:
                            ((DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent)component).ZOrder = nZOrder;
                            break;
                        case ComponentType.CT_BACKGROUND:
                            ((DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleBackgroundLayerComponent)component).ZOrder = nZOrder;
                            break;
                        case ComponentType.CT_NEEDLE:
                            ((DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent)component).ZOrder = nZOrder;
                            break;
                        case ComponentType.CT_EFFECTLAYER:
                            ((DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleEffectLayerComponent)component).ZOrder = nZOrder;
                            break;
                        case ComponentType.CT_SPINDLECAP:
                            ((DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleSpindleCapComponent)component).ZOrder = nZOrder;
                            break;
                        default:
                            bRet = false;
                            break;
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// 获取尺寸值（宽高）
        /// </summary>
        /// <param name="component">操作对象</param>
        /// <param name="compNode">操作节点</param>
        /// <param name="compType">节点类型</param>
        /// <returns>操作是否成功</returns>
        private bool GetSizeValue(System.Object component, System.Xml.XmlNode compNode, ComponentType compType)
        {
            if (component == null || compNode == null)
            {
                return false;
            }

            bool bRet = false;

            // Size applies only to background, effect-layer and spindle-cap components; scale and
            // needle types return false even when the node parses.
            System.Xml.XmlNode nodeSize = compNode.SelectSingleNode("Size");
            if (nodeSize != null)
            {
                System.Drawing.SizeF size;
                bRet = _xmlTool.GetSizeValue(nodeSize, out size);
                if (bRet)
                {
                    switch (compType)
                    {
                        case ComponentType.CT_BACKGROUND:
                            ((DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleBackgroundLayerComponent)component).Size = size;
                            break;
                        case ComponentType.CT_EFFECTLAYER:
                            ((DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleEffectLayerComponent)component).Size = size;
                            break;
                        case ComponentType.CT_SPINDLECAP:
                            ((DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleSpindleCapComponent)component).Size = size;
                            break;
                        default:
                            bRet = false;
                            break;
                    }
                }
            }
            return bRet;
        }



        #endregion

    }
}
