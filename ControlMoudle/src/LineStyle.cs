/*
 * Reads a named style from an XML document and rebuilds a DevExpress linear gauge from it: scales
 * first, then one level, then background layers and effect layers. Before each step the matching
 * gauge collection is cleared, and new components are made and filled in again. ApplyStyle loads
 * the file, finds the node named by the file name and then the style node beneath it, and calls
 * the four apply steps in that order. The order matters because the level, background and effect
 * steps do nothing on a gauge with no scales, and each binds its new component to the first scale.
 * Each component is made by a Create method that names it and sets per-type defaults. It is then
 * filled from child tags by helpers that switch on ComponentType to cast the untyped component.
 */
using System;

using System.Xml;

using DevExpress.XtraGauges.Core.Base;
using DevExpress.XtraGauges.Win.Gauges.Linear;

namespace ControlMoudle
{
    /// <summary>
    /// 外部の線形メーターコントロールに対して、XMLファイルに定義したスタイルを適用する処理を実装するクラスです。
    /// </summary>
    class LineStyle : StyleBase  
    {
        /// <summary>
        /// インスタンスをを初期化します。
        /// </summary>
        public LineStyle()
            : base()
        {
        }

        /// <summary>
        /// Returns false at once on a null gauge or a null or empty file or style name; otherwise
        /// the result combines the load result with the scale and level steps.
        /// </summary>
        public bool ApplyStyle(LinearGauge linearGauge, string xmlFileName, string styleName, GaugeType gaugeType)
        {
            if (linearGauge == null || xmlFileName == null || styleName == null || xmlFileName.Length == 0 || styleName.Length == 0)
            {
                return false;
            }

            // Starts from the LoadXml result, so a failed load still yields false even if every
            // later step succeeds.
            bool bRet = false;

            // XMLファイルをロードする。
            bRet = LoadXml(xmlFileName);

            // ファイル名のノードを検索する。
            XmlNode xmlNodeFile = _xmlDoc.SelectSingleNode(xmlFileName);
            // The file name string is also used as the XPath expression for the top node, so the
            // XML must have a node path matching that exact text.
            if (xmlNodeFile == null)
            {
                return false;
            }

            // スタイル名のノードを検索する。
            XmlNode xmlStyleNode = xmlNodeFile.SelectSingleNode(styleName);
            // When no style node matches, the gauge is left untouched and the LoadXml result is
            // returned as is.
            if (xmlStyleNode != null)
            {
                // The scale step must run first: the three steps after it return early when the
                // gauge has no scales and otherwise bind to Scales[0]. The bool &= operator
                // evaluates its right side every time, so the level step still runs after a false
                // scale result.
                bRet &= ApplyScaleStyle(linearGauge, xmlStyleNode, gaugeType);
                bRet &= ApplyLevelStyle(linearGauge, xmlStyleNode, gaugeType);
                // The background and effect results are discarded and do not affect the value
                // ApplyStyle returns.
                ApplyBackgroundStyle(linearGauge, xmlStyleNode, gaugeType);
                ApplyEffectLayerStyle(linearGauge, xmlStyleNode, gaugeType);
            }

            return bRet;
        }

        /// <summary>
        /// 線形構造に対してのスタイルを作ります。
        /// </summary>
        /// <param name="gaugeType">線形メータタイプ</param>
        /// <returns>作成した目盛りコンポーネント</returns>
        private LinearScaleComponent CreateScaleStyle(GaugeType gaugeType)
        {
            // Every component gets a name from GetComponentName for its ComponentType before any
            // type-specific defaults are set.
            LinearScaleComponent linearScale = new LinearScaleComponent();
            linearScale.Name = GetComponentName(ComponentType.CT_SCALE);

            // Both horizontal and vertical gauges get the same defaults: 5 major ticks, 4 minor
            // ticks, maximum 100 and value 0. Any other gauge type keeps the component's own
            // defaults.
            switch (gaugeType)
            {
                case GaugeType.GT_HORZLINE:
                    {
                        linearScale.MajorTickCount = 5;
                        linearScale.MaxValue = 100;
                        linearScale.MinorTickCount = 4;
                        linearScale.Value = 0;
                    }
                    break;
                case GaugeType.GT_VERTLINE:
                    {
                        linearScale.MajorTickCount = 5;
                        linearScale.MaxValue = 100;
                        linearScale.MinorTickCount = 4;
                        linearScale.Value = 0;
                    }
                    break;
            }

            return linearScale;
        }
        
        /// <summary>
        /// XMLファイルに対して、線形メーター目盛りのスタイルを適用します。
        /// </summary>
        private bool ApplyScaleStyle(LinearGauge linerGauge, XmlNode styleNode, GaugeType gaugeType)
        {
            // Scales are cleared only after this check passes. A style with no LineScales tag or
            // an empty one therefore leaves the gauge with no scales, and the later steps then
            // skip.
            if (linerGauge == null || styleNode == null)
            {
                return false;
            }

            // スケール情報をクリアする。
            linerGauge.Scales.Clear();

            // Becomes true as soon as the loop runs once, so the result is true whenever
            // LineScales has at least one child node of any kind.
            bool bRet = false;

            // LineScalesタグを検索する。
            XmlNode xmlScaleNodeList = styleNode.SelectSingleNode("LineScales");
            if (xmlScaleNodeList != null)
            {
                // LineScalesタグにある子タグを取得する。
                XmlNodeList xmlChildNodeList = xmlScaleNodeList.ChildNodes;
                // Each child of LineScales, whatever its tag name, becomes its own scale
                // component, added in document order.
                for (int i = 0; i < xmlChildNodeList.Count; i++)
                {
                    XmlNode xmlScaleNode = xmlChildNodeList.Item(i);
                    if (xmlScaleNode != null)
                    {
                        // Defaults come first so that tags present in the XML override them and
                        // tags absent keep them.
                        LinearScaleComponent linearScale = CreateScaleStyle(gaugeType);

                        // Fontタグからフォント情報を取得し、設定する。
                        GetFontValue(linearScale.AppearanceTickmarkText, xmlScaleNode, ComponentType.CT_SCALE);

                        // FontBrushタグからフォントブラシ情報を取得し、設定する。
                        GetFontBrushValue(linearScale.AppearanceTickmarkText, xmlScaleNode, ComponentType.CT_SCALE);

                        // StartPointタグから始点座標を取得する。
                        GetStartAndEndPointValue(linearScale, xmlScaleNode, ComponentType.CT_SCALE, true);

                        // EndPointタグから終点座標を取得する。
                        GetStartAndEndPointValue(linearScale, xmlScaleNode, ComponentType.CT_SCALE, false);

                        // MajorTickmarkタグからメジャー目盛り情報を取得し、設定する。
                        XmlNode xmlMajorTickmark = xmlScaleNode.SelectSingleNode("MajorTickmark");
                        // The tickmark tags are optional; when one is missing, that tickmark keeps
                        // the settings from CreateScaleStyle and the component's defaults.
                        if (xmlMajorTickmark != null)
                        {
                            _xmlTool.GetMajorTickmarkStyle(linearScale.MajorTickmark, xmlMajorTickmark);
                        }

                        // MinorTickmarkタグからマイナー目盛り情報を取得し、設定する。
                        XmlNode xmlMinorTickmark = xmlScaleNode.SelectSingleNode("MinorTickmark");
                        if (xmlMinorTickmark != null)
                        {
                            _xmlTool.GetMinorTickmarkStyle(linearScale.MinorTickmark, xmlMinorTickmark);
                        }

                        // コンポーネントを追加する。
                        linerGauge.Scales.Add(linearScale);
                    }

                    bRet = true;
                }
            }

            return bRet;
        }

        /// <summary>
        /// レベル構造に対してのスタイルを作ります。
        /// </summary>
        /// <returns>作成したレベルコンポーネント</returns>
        private LinearScaleLevelComponent CreateLevelStyle(GaugeType gaugeType)
        {
            // The switch sets nothing for any gauge type, so the level has only its generated name
            // until the XML fills it.
            LinearScaleLevelComponent linearLevel = new LinearScaleLevelComponent();
            linearLevel.Name = GetComponentName(ComponentType.CT_LEVEL);

            switch (gaugeType)
            {
                case GaugeType.GT_HORZLINE:
                    {
                        // なし
                    }
                    break;
                case GaugeType.GT_CIRCLE:
                    {
                        // なし
                    }
                    break;
                case GaugeType.GT_VERTLINE:
                    {
                        // なし
                    }
                    break;
            }

            return linearLevel;
        }

        /// <summary>
        /// XMLファイルに対して、線形メーターのレベルのスタイルを適用します。
        /// </summary>
        private bool ApplyLevelStyle(LinearGauge linerGauge, XmlNode styleNode, GaugeType gaugeType)
        {
            // Returns before clearing Levels when there is no scale, so any existing levels stay
            // on the gauge in that case.
            if (linerGauge == null || styleNode == null || linerGauge.Scales.Count == 0)
            {
                return false;
            }

            // レベル情報をクリアする。
            linerGauge.Levels.Clear();

            bool bRet = false;
            // LineLevelタグを検索する。
            XmlNode xmlLevelNodeList = styleNode.SelectSingleNode("LineLevel");
            if (xmlLevelNodeList != null)
            {
                // Only one level is made, from the single LineLevel node; any children beyond
                // ShapeType and ZOrder are not read.
                LinearScaleLevelComponent linearLevel = CreateLevelStyle(gaugeType);

                // ShapeTypeタグからから値を取得し、設定する。
                XmlNode xmlShapeType = xmlLevelNodeList.SelectSingleNode("ShapeType");
                if (xmlShapeType != null)
                {
                    string strText = xmlShapeType.InnerText;
                    if (strText != null)
                    {
                        // The tag text is mapped to a shape value by the tool object. The mapping
                        // for unknown names depends on that method.
                        linearLevel.ShapeType = _xmlTool.NameToLevelShapeSetType(strText);
                    }
                }

                // ZOrderタグから情報を取得し、設定する。
                GetZOrderValue(linearLevel, xmlLevelNodeList, ComponentType.CT_LEVEL);

                // The level is tied to the first scale only, even when LineScales produced several
                // scales.
                linearLevel.LinearScale = linerGauge.Scales[0];

                // コンポーネントを追加する。
                linerGauge.Levels.Add(linearLevel);

                // True as soon as a LineLevel tag exists, even if neither ShapeType nor ZOrder was
                // present.
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// 背景構造に対してのスタイルを作ります。
        /// </summary>
        /// <param name="gaugeType">線形メータタイプ</param>
        /// <returns>作成した背景層コンポーネント</returns>
        private LinearScaleBackgroundLayerComponent CreateBackgroundStyle(GaugeType gaugeType)
        {
            // As with the level, no per-type settings are applied; the switch only names the
            // cases.
            LinearScaleBackgroundLayerComponent linearBackground = new LinearScaleBackgroundLayerComponent();
            linearBackground.Name = GetComponentName(ComponentType.CT_BACKGROUND);

            switch (gaugeType)
            {
                case GaugeType.GT_HORZLINE:
                    {
                        // なし
                    }
                    break;
                case GaugeType.GT_CIRCLE:
                    {
                        // なし
                    }
                    break;
                case GaugeType.GT_VERTLINE:
                    {
                        // なし
                    }
                    break;
            }

            return linearBackground;
        }

        /// <summary>
        /// XMLファイルに対して、線形メーターの背景層のスタイルを適用します。
        /// </summary>
        private bool ApplyBackgroundStyle(LinearGauge linerGauge, XmlNode styleNode, GaugeType gaugeType)
        {
            // Like the level step, this returns before clearing, so old background layers remain
            // when the gauge has no scales.
            if (linerGauge == null || styleNode == null || linerGauge.Scales.Count == 0)
            {
                return false;
            }

            // 背景層情報をクリアする。
            linerGauge.BackgroundLayers.Clear();

            bool bRet = false;
            // LineBackgroundsタグを検索する。
            XmlNode xmlBackgroundNodeList = styleNode.SelectSingleNode("LineBackgrounds");
            // bRet is not set to true on any path, so this method returns false even when layers
            // are added. ApplyStyle does not use that value.
            if (xmlBackgroundNodeList != null)
            {
                // LineBackgroundsタグにある子タグを取得する。
                XmlNodeList xmlChildNodeList = xmlBackgroundNodeList.ChildNodes;
                // Every child of LineBackgrounds becomes one layer, so two child tags give two
                // layers, each bound to Scales[0].
                foreach (XmlNode xmlBackgroundNode in xmlChildNodeList)
                {
                    LinearScaleBackgroundLayerComponent linearBackground = CreateBackgroundStyle(gaugeType);
                    // ScaleStartPosタグから始点座標を取得する。
                    GetStartAndEndScalePos(linearBackground, xmlBackgroundNode, ComponentType.CT_BACKGROUND, true);

                    // ScaleEndPosタグから終点座標を取得する。
                    GetStartAndEndScalePos(linearBackground, xmlBackgroundNode, ComponentType.CT_BACKGROUND, false);

                    // ShapeTypeタグから値を取得し、設定する。
                    XmlNode xmlShapeType = xmlBackgroundNode.SelectSingleNode("ShapeType");
                    if (xmlShapeType != null)
                    {
                        string strText = xmlShapeType.InnerText;
                        if (strText != null)
                        {
                            linearBackground.ShapeType = _xmlTool.NameToBackgroundLayerShapeType(strText);
                        }
                    }

                    // ZOrderタグから値を取得し、設定する。
                    GetZOrderValue(linearBackground, xmlBackgroundNode, ComponentType.CT_BACKGROUND);

                    // Every background layer is attached to the first scale, matching what the
                    // level and effect steps do.
                    linearBackground.LinearScale = linerGauge.Scales[0];

                    // コンポーネントを追加する。
                    linerGauge.BackgroundLayers.Add(linearBackground);
                }
            }

            return bRet;
        }
        
        /// <summary>
        /// 効果層構造に対してのスタイルを作ります。
        /// </summary>
        /// <param name="gaugeType">線形メータタイプ</param>
        /// <returns>作成した効果層コンポーネント</returns>
        private LinearScaleEffectLayerComponent CreateEffectLayerStyle(GaugeType gaugeType)
        {
            // The generated name is the only setting made here for every gauge type.
            LinearScaleEffectLayerComponent linearEffectLayer = new LinearScaleEffectLayerComponent();
            linearEffectLayer.Name = GetComponentName(ComponentType.CT_EFFECTLAYER);

            switch (gaugeType)
            {
                case GaugeType.GT_HORZLINE:
                    {
                        // なし
                    }
                    break;
                case GaugeType.GT_CIRCLE:
                    {
                        // なし
                    }
                    break;
                case GaugeType.GT_VERTLINE:
                    {
                        // なし
                    }
                    break;
            }

            return linearEffectLayer;
        }

        /// <summary>
        /// XMLファイルに対して、線形メーターの効果層のスタイルを適用します。
        /// </summary>
        private bool ApplyEffectLayerStyle(LinearGauge linerGauge, XmlNode styleNode, GaugeType gaugeType)
        {
            // Returns before EffectLayers is cleared when the gauge has no scales, leaving any
            // existing effect layers in place.
            if (linerGauge == null || styleNode == null || linerGauge.Scales.Count == 0)
            {
                return false;
            }

            bool bRet = false;
            // ラインスケール効果情報をクリアする。
            linerGauge.EffectLayers.Clear();

            // LineEffectLayersタグを検索する。
            XmlNode xmlEffectLayerList = styleNode.SelectSingleNode("LineEffectLayers");
            if (xmlEffectLayerList != null)
            {
                // LineEffectLayersタグにある子タグを取得する。
                XmlNodeList xmlChildNodeList = xmlEffectLayerList.ChildNodes;
                // Each child of LineEffectLayers yields one effect layer, read the same way as a
                // background layer.
                foreach (XmlNode xmlEffectLayerNode in xmlChildNodeList)
                {
                    LinearScaleEffectLayerComponent linearEffectLayer = CreateEffectLayerStyle(gaugeType);
                    // ScaleStartPosタグから始点座標を取得する。
                    GetStartAndEndScalePos(linearEffectLayer, xmlEffectLayerNode, ComponentType.CT_EFFECTLAYER, true);

                    // ScaleEndPosタグから終点座標を取得する。
                    GetStartAndEndScalePos(linearEffectLayer, xmlEffectLayerNode, ComponentType.CT_EFFECTLAYER, false);

                    // ShapeTypeタグから値を取得し、設定する。
                    XmlNode xmlShapeType = xmlEffectLayerNode.SelectSingleNode("ShapeType");
                    if (xmlShapeType != null)
                    {
                        string strText = xmlShapeType.InnerText;
                        if (strText != null)
                        {
                            linearEffectLayer.ShapeType = _xmlTool.NameToEffectLayerShapeType(strText);
                        }
                    }

                    // ZOrderタグから値を取得し、設定する。
                    GetZOrderValue(linearEffectLayer, xmlEffectLayerNode, ComponentType.CT_EFFECTLAYER);

                    // コンポーネントを追加する。
                    linerGauge.EffectLayers.Add(linearEffectLayer);

                    // The scale is assigned after the layer joins the collection, unlike the
                    // background step, which assigns it first. Both end with the layer bound to
                    // Scales[0].
                    linearEffectLayer.LinearScale = linerGauge.Scales[0];
                }
            }

            // bRet keeps its initial false on every path through this method.
            return bRet;
        }

        /// <summary>
        /// XMLの座標情報から始点終点を取得する。
        /// </summary>
        /// <param name="componect">始点終点を取得したいコンポーネント</param>
        /// <param name="componectNode">XMLタグ</param>
        /// <param name="bStartPoint">始点か。true：始点 false：終点</param>
        /// <returns>引数が正しいかどうか？true：正しい false：正しくない</returns>
        private bool GetStartAndEndPointValue(object componect, XmlNode componectNode, ComponentType componteType, bool bStartPoint)
        {
            // Returns false for a null component or node. It also returns false when the tag is
            // missing or its point cannot be parsed, and the component is then left unchanged.
            if (componect == null || componectNode == null)
            {
                return false;
            }

            bool bRet = false;
            XmlNode xmlNode;
            if (bStartPoint)
            {
                xmlNode = componectNode.SelectSingleNode("StartPoint");
            }
            else
            {
                xmlNode = componectNode.SelectSingleNode("EndPoint");
            }

            if (xmlNode != null)
            {
                PointF2D pos;
                // The tool object parses the tag into a PointF2D; only a true result lets the
                // value reach the component.
                bRet = _xmlTool.GetPoint2DValue(xmlNode, out pos);
                if (bRet)
                {
                    if (bStartPoint)
                    {
                        // Only a scale stores StartPoint. Background and effect layers take their
                        // positions from ScaleStartPos through GetStartAndEndScalePos instead.
                        switch (componteType)
                        {
                            // For a background or effect layer the parsed point is dropped but the
                            // result stays true.
                            case ComponentType.CT_BACKGROUND:
                                {

                                }
                                break;
                            case ComponentType.CT_EFFECTLAYER:
                                {
                                }
                                break;
                            case ComponentType.CT_SCALE:
                                {
                                    ((LinearScaleComponent)componect).StartPoint = pos;
                                }
                                break;
                            // For any other ComponentType, such as CT_LEVEL, the point is dropped
                            // and the result becomes false.
                            default:
                                {
                                    bRet = false;
                                }
                                break;
                        }
                    }
                    else
                    {
                        switch (componteType)
                        {
                            case ComponentType.CT_BACKGROUND:
                                {

                                }
                                break;
                            case ComponentType.CT_EFFECTLAYER:
                                {
                                }
                                break;
                            case ComponentType.CT_SCALE:
                                {
                                    ((LinearScaleComponent)componect).EndPoint = pos;
                                }
                                break;
                            default:
                                {
                                    bRet = false;
                                }
                                break;
                        }
                    }
                }
            }


            // Callers in this class ignore this result, so a bad or missing point tag silently
            // keeps the component's existing value.
            return bRet;
        }

        /// <summary>
        /// XMLの座標情報から始点終点を取得する。
        /// </summary>
        /// <param name="componect">始点終点を取得したいコンポーネント</param>
        /// <param name="componectNode">XMLタグ</param>
        /// <param name="bStartPoint">始点か。true：始点 false：終点</param>
        /// <returns>引数が正しいかどうか？true：正しい false：正しくない</returns>
        private bool GetStartAndEndScalePos(object componect, XmlNode componectNode, ComponentType componteType, bool bStartPoint)
        {
            // The mirror of GetStartAndEndPointValue: reads ScaleStartPos or ScaleEndPos and
            // writes them to background or effect layers, while a scale is left unchanged.
            if (componect == null || componectNode == null)
            {
                return false;
            }

            bool bRet = false;
            XmlNode xmlNode;
            if (bStartPoint)
            {
                xmlNode = componectNode.SelectSingleNode("ScaleStartPos");
            }
            else
            {
                xmlNode = componectNode.SelectSingleNode("ScaleEndPos");
            }

            if (xmlNode != null)
            {
                PointF2D pos;
                // A missing tag or a failed parse leaves bRet false and the component untouched.
                bRet = _xmlTool.GetPoint2DValue(xmlNode, out pos);
                if (bRet)
                {
                    if (bStartPoint)
                    {
                        switch (componteType)
                        {

                            // The cast must match the real component type. Passing CT_BACKGROUND
                            // with an effect layer object would throw InvalidCastException.
                            case ComponentType.CT_BACKGROUND:
                                {
                                    ((LinearScaleBackgroundLayerComponent)componect).ScaleStartPos = pos;
                                }
                                break;
                            case ComponentType.CT_EFFECTLAYER:
                                {
                                    ((LinearScaleEffectLayerComponent)componect).ScaleStartPos = pos;
                                }
                                break;
                            // For a scale, the parsed value is not stored but the result is still
                            // true.
                            case ComponentType.CT_SCALE:
                                {
                                }
                                break;
                            // For types with no branch here, such as CT_LEVEL, the result is false
                            // and nothing is written.
                            default:
                                {
                                    bRet = false;
                                }
                                break;
                        }
                    }
                    else
                    {
                        switch (componteType)
                        {
                            case ComponentType.CT_BACKGROUND:
                                {
                                    ((LinearScaleBackgroundLayerComponent)componect).ScaleEndPos = pos;
                                }
                                break;
                            case ComponentType.CT_EFFECTLAYER:
                                {
                                    ((LinearScaleEffectLayerComponent)componect).ScaleEndPos = pos;
                                }
                                break;
                            case ComponentType.CT_SCALE:
                                {
                                }
                                break;
                            default:
                                {
                                    bRet = false;
                                }
                                break;
                        }
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// Z次元の序列を取得する。
        /// </summary>
        private bool GetZOrderValue(object component, XmlNode compNode, ComponentType compType)
        {
            // Handles scales, levels, background layers and effect layers; the ComponentType must
            // name the real type of the object, because it picks the cast.
            if (component == null || compNode == null)
            {
                return false;
            }

            bool bRet = false;
            XmlNode xmlZOrder = compNode.SelectSingleNode("ZOrder");
            if (xmlZOrder != null)
            {
                string strZOrder = xmlZOrder.InnerText;
                if (strZOrder != null)
                {
                    // Convert.ToInt32 throws FormatException for empty or non-numeric text such as
                    // "front", and OverflowException beyond the int range. Neither is caught here,
                    // so it reaches ApplyStyle's caller. For example, "-5" gives -5.
                    int nZOrder = Convert.ToInt32(strZOrder);

                    bRet = true;

                    // bRet is already true here, so a cast that fails throws InvalidCastException
                    // instead of returning false.
                    switch (compType)
                    {
                        case ComponentType.CT_SCALE:
                            {
                                ((LinearScaleComponent)component).ZOrder = nZOrder;
                            }
                            break;
                        case ComponentType.CT_BACKGROUND:
                            {
                                ((LinearScaleBackgroundLayerComponent)component).ZOrder = nZOrder;
                            }
                            break;
                        case ComponentType.CT_LEVEL:
                            {
                                ((LinearScaleLevelComponent)component).ZOrder = nZOrder;
                            }
                            break;
                        case ComponentType.CT_EFFECTLAYER:
                            {
                                ((LinearScaleEffectLayerComponent)component).ZOrder = nZOrder;
                            }
                            break;
                        // A type with no branch parses the number, discards it and reports false.
                        default:
                            {
                                bRet = false;
                            }
                            break;
                    }
                }
            }

            // True only when a ZOrder tag was found, parsed and written to a matching component
            // type.
            return bRet;

        }
    }
}
