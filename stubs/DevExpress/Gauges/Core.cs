// Stand-in for the vendor gauge suite's core types (points, factors, brushes, shaders, appearances, model enums and interfaces).
using System;
using System.Drawing;
using DevExpress.XtraGauges.Win.Base;

namespace DevExpress.XtraGauges.Core.Base
{
    public struct PointF2D { public float X { get; set; } public float Y { get; set; } }
    public struct FactorF2D { public float XFactor { get; set; } public float YFactor { get; set; } }
}

namespace DevExpress.XtraGauges.Core.Drawing
{
    public class BaseColorShader { }
    /// <summary>
    /// The text is ignored, so this shader changes nothing; the library's OpacityShader reads its
    /// opacity from this text.
    /// </summary>
    public class OpacityShader : BaseColorShader { public OpacityShader(string text) { } }
    /// <summary>Solid colour from style text "#RRGGBB" (the form the style files use); other text gives no colour.</summary>
    public class SolidBrushObject
    {
        public SolidBrushObject(string text)
        {
            if (text != null && text.StartsWith("#")) Color = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(text.Substring(1), 16)));
        }
        public Color Color { get; private set; }
    }
    public class BaseScaleAppearance : GaugeElement
    {
        public SolidBrushObject Brush { get { return G<SolidBrushObject>(); } set { S(value); } }
        public float Width { get { return G<float>(); } set { S(value); } }
    }
    public class BaseTextAppearance : GaugeElement
    {
        public Font Font { get { return G<Font>(); } set { S(value); } }
        public SolidBrushObject TextBrush { get { return G<SolidBrushObject>(); } set { S(value); } }
    }
}

namespace DevExpress.XtraGauges.Core.Model
{
    public enum DigitalGaugeDisplayMode { SevenSegment, FourteenSegment, Matrix5x8, Matrix8x14 }
    public enum LabelOrientation { NotSet, Radial, Tangent, LeftToRight, BottomToTop, TopToBottom }
    public interface IArcScale { }
    public interface IMinorTickmark
    {
        float ShapeOffset { get; set; }
        DevExpress.XtraGauges.Core.Base.FactorF2D ShapeScale { get; set; }
        TickmarkShapeType ShapeType { get; set; }
    }
    public interface IMajorTickmark : IMinorTickmark
    {
        bool AllowTickOverlap { get; set; }
        string FormatString { get; set; }
        float TextOffset { get; set; }
        LabelOrientation TextOrientation { get; set; }
    }
}

// Namespaces the code imports without using a type from them.
namespace DevExpress.XtraGauges.Core.Primitive { internal class NamespaceMarker { } }
namespace DevExpress.XtraGauges.Core.Primitive.Events { internal class NamespaceMarker { } }
namespace DevExpress.XtraGauges.Win.Addins { internal class NamespaceMarker { } }
namespace DevExpress.XtraGauges.Win.Gauges.Current { internal class NamespaceMarker { } }
