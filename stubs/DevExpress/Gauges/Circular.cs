// Stand-in for the vendor gauge suite's circular gauge: arc scale(s) with tick marks, labels and a needle at Value.
using System;
using System.Drawing;
using DevExpress.XtraGauges.Core.Base;
using DevExpress.XtraGauges.Core.Drawing;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Win.Base;

namespace DevExpress.XtraGauges.Win.Gauges.Circular
{
    public class ArcScaleComponent : ScaleBase, IArcScale
    {
        public ArcScaleComponent() { StartAngle = -240; EndAngle = 60; }
        /// <summary>Angles in degrees, clockwise from 3 o'clock (screen convention); the scale runs from StartAngle (MinValue) to EndAngle (MaxValue).</summary>
        public float StartAngle { get { return G<float>(); } set { S(value); } }
        public float EndAngle { get { return G<float>(); } set { S(value); } }
        public PointF2D Center { get { return G<PointF2D>(); } set { S(value); } }
        public float RadiusX { get { return G<float>(); } set { S(value); } }
        public float RadiusY { get { return G<float>(); } set { S(value); } }
        float Angle(float f) { return StartAngle + f * (EndAngle - StartAngle); }
        static PointF At(PointF c, float r, float deg) { double a = deg * Math.PI / 180; return new PointF(c.X + r * (float)Math.Cos(a), c.Y + r * (float)Math.Sin(a)); }

        /// <summary>Fits the arc (and the needle hub) into r, then draws arc, ticks, labels and needle.</summary>
        internal void Draw(Graphics g, Rectangle r, Font font)
        {
            // Center, RadiusX and RadiusY are never read here: the arc is sized and centred to fit
            // r, whereas the library places the scale by them in the gauge's own coordinate space.
            float x0 = -0.15f, x1 = 0.15f, y0 = -0.15f, y1 = 0.15f;
            for (int i = 0; i <= 64; i++) { PointF p = At(PointF.Empty, 1, Angle(i / 64f)); x0 = Math.Min(x0, p.X); x1 = Math.Max(x1, p.X); y0 = Math.Min(y0, p.Y); y1 = Math.Max(y1, p.Y); }
            float m = 6, R = Math.Min((r.Width - 2 * m) / (x1 - x0), (r.Height - 2 * m) / (y1 - y0));
            if (R <= 4) return;
            PointF c = new PointF(r.X + r.Width / 2f - (x0 + x1) / 2 * R, r.Y + r.Height / 2f - (y0 + y1) / 2 * R);
            using (Pen line = LinePen)
            {
                g.DrawArc(line, c.X - R, c.Y - R, 2 * R, 2 * R, StartAngle, EndAngle - StartAngle);
                line.Width = 1;
                // Tick shapes, offsets and scales from MajorTickmark and MinorTickmark are
                // ignored, so every tick is a plain line; the library draws each tick in its
                // tickmark ShapeType.
                foreach (var t in Ticks()) g.DrawLine(line, At(c, R, Angle(t.Key)), At(c, R * (t.Value ? 0.86f : 0.93f), Angle(t.Key)));
            }
            Font f = LabelFont(font, R * 0.11f);
            using (Brush tb = new SolidBrush(TextColor))
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                for (int i = 0; i < Majors; i++)
                {
                    float fr = i / (float)(Majors - 1);
                    g.DrawString(Label(fr), f, tb, At(c, R * 0.70f, Angle(fr)), sf);
                }
            // The needle's colour, width and shape are fixed here, whatever Needles holds; the
            // library takes them from the needle component.
            using (Pen needle = new Pen(Color.OrangeRed, Math.Max(2, R * 0.035f)) { EndCap = System.Drawing.Drawing2D.LineCap.Triangle })
                g.DrawLine(needle, c, At(c, R * 0.82f, Angle(Fraction(Value))));
            float h = Math.Max(3, R * 0.06f);
            g.FillEllipse(Brushes.DimGray, c.X - h, c.Y - h, 2 * h, 2 * h);
        }
    }

    public class ArcScaleNeedleComponent : ArcScaleLinked
    {
        public NeedleShapeType ShapeType { get { return G<NeedleShapeType>(); } set { S(value); } }
        public float StartOffset { get { return G<float>(); } set { S(value); } }
        public float EndOffset { get { return G<float>(); } set { S(value); } }
    }
    public class ArcScaleSpindleCapComponent : ArcScaleLinked
    {
        public SpindleCapShapeType ShapeType { get { return G<SpindleCapShapeType>(); } set { S(value); } }
        public SizeF Size { get { return G<SizeF>(); } set { S(value); } }
    }
    public class ArcScaleBackgroundLayerComponent : ArcScaleLinked
    {
        public BackgroundLayerShapeType ShapeType { get { return G<BackgroundLayerShapeType>(); } set { S(value); } }
        public PointF2D ScaleCenterPos { get { return G<PointF2D>(); } set { S(value); } }
        public SizeF Size { get { return G<SizeF>(); } set { S(value); } }
    }
    public class ArcScaleEffectLayerComponent : ArcScaleLinked
    {
        public EffectLayerShapeType ShapeType { get { return G<EffectLayerShapeType>(); } set { S(value); } }
        public BaseColorShader Shader { get { return G<BaseColorShader>(); } set { S(value); } }
        public PointF2D ScaleCenterPos { get { return G<PointF2D>(); } set { S(value); } }
        public SizeF Size { get { return G<SizeF>(); } set { S(value); } }
    }

    /// <summary>Circular gauge model: each scale is drawn with its own needle at its Value; the other parts only hold style data.</summary>
    public class CircularGauge : BaseGauge
    {
        public CircularGauge()
        {
            Scales = new ElementList<ArcScaleComponent>(this, null); Needles = new ElementList<ArcScaleNeedleComponent>(this, null);
            SpindleCaps = new ElementList<ArcScaleSpindleCapComponent>(this, null);
            BackgroundLayers = new ElementList<ArcScaleBackgroundLayerComponent>(this, null); EffectLayers = new ElementList<ArcScaleEffectLayerComponent>(this, null);
        }
        public ElementList<ArcScaleComponent> Scales { get; private set; }
        public ElementList<ArcScaleNeedleComponent> Needles { get; private set; }
        public ElementList<ArcScaleSpindleCapComponent> SpindleCaps { get; private set; }
        public ElementList<ArcScaleBackgroundLayerComponent> BackgroundLayers { get; private set; }
        public ElementList<ArcScaleEffectLayerComponent> EffectLayers { get; private set; }
        internal override void Draw(Graphics g, Rectangle r, Font font) { foreach (ArcScaleComponent s in Scales) s.Draw(g, r, font); }
    }
}

namespace DevExpress.XtraGauges.Win.Base
{
    using DevExpress.XtraGauges.Core.Model;
    /// <summary>Part of a gauge linked to the scale it belongs to.</summary>
    public abstract class ArcScaleLinked : GaugeComponent { public IArcScale ArcScale { get { return G<IArcScale>(); } set { S(value); } } }
}
