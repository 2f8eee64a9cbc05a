// Stand-in for the vendor gauge suite's linear gauge: a straight scale with tick marks, labels and a level bar up to Value.
using System;
using System.Drawing;
using DevExpress.XtraGauges.Core.Base;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Win.Base;

namespace DevExpress.XtraGauges.Win.Gauges.Linear
{
    public class LinearScaleComponent : ScaleBase
    {
        /// <summary>MinValue sits at StartPoint, MaxValue at EndPoint; only their direction is used (vertical when mostly vertical).</summary>
        public PointF2D StartPoint { get { return G<PointF2D>(); } set { S(value); } }
        public PointF2D EndPoint { get { return G<PointF2D>(); } set { S(value); } }

        /// <summary>Orientation from StartPoint→EndPoint, or from the shape of r when they are unset; then bar, axis, ticks and labels.</summary>
        internal void Draw(Graphics g, Rectangle r, Font font)
        {
            float dx = EndPoint.X - StartPoint.X, dy = EndPoint.Y - StartPoint.Y;
            bool set = dx != 0 || dy != 0, vert = set ? Math.Abs(dy) > Math.Abs(dx) : r.Height > r.Width;
            bool rev = set && (vert ? dy > 0 : dx < 0);
            float len = vert ? r.Height : r.Width, thick = vert ? r.Width : r.Height;
            Font f = LabelFont(font, Math.Min(thick * 0.14f, len * 0.06f));
            {
                SizeF ls = g.MeasureString(Label(1), f);
                float m = (vert ? ls.Height : ls.Width) / 2 + 6, a = vert ? r.Bottom - m : r.X + m, b = vert ? r.Y + m : r.Right - m;
                if (rev) { float t = a; a = b; b = t; }
                float axis = (vert ? r.X : r.Y) + thick * 0.45f, bw = Math.Max(4, Math.Min(thick * 0.12f, 18));
                Func<float, float> pos = fr => a + fr * (b - a);
                Func<float, float, PointF> pt = (p, o) => vert ? new PointF(axis + o, p) : new PointF(p, axis + o);
                PointF q0 = pt(pos(0), -3 - bw), q1 = pt(pos(1), -3), qv = pt(pos(Fraction(Value)), -3);
                // Track and bar colours are fixed, and no LinearScaleLevelComponent is consulted;
                // in the library the level component draws the bar in the look of its ShapeType.
                g.FillRectangle(Brushes.Gainsboro, RectangleF.FromLTRB(Math.Min(q0.X, q1.X), Math.Min(q0.Y, q1.Y), Math.Max(q0.X, q1.X), Math.Max(q0.Y, q1.Y)));
                g.FillRectangle(Brushes.SeaGreen, RectangleF.FromLTRB(Math.Min(q0.X, qv.X), Math.Min(q0.Y, qv.Y), Math.Max(q0.X, qv.X), Math.Max(q0.Y, qv.Y)));
                using (Pen line = LinePen)
                {
                    g.DrawLine(line, pt(a, 0), pt(b, 0));
                    line.Width = 1;
                    // Each tick is a plain line whatever the tickmark ShapeType, ShapeScale and
                    // ShapeOffset, which the library uses to draw it.
                    foreach (var t in Ticks()) g.DrawLine(line, pt(pos(t.Key), 0), pt(pos(t.Key), t.Value ? 10 : 5));
                }
                using (Brush tb = new SolidBrush(TextColor))
                using (StringFormat sf = new StringFormat { Alignment = vert ? StringAlignment.Near : StringAlignment.Center, LineAlignment = vert ? StringAlignment.Center : StringAlignment.Near })
                    for (int i = 0; i < Majors; i++)
                    {
                        float fr = i / (float)(Majors - 1);
                        g.DrawString(Label(fr), f, tb, pt(pos(fr), 13), sf);
                    }
            }
        }
    }

    public class LinearScaleLevelComponent : LinearScaleLinked
    {
        public LevelShapeSetType ShapeType { get { return G<LevelShapeSetType>(); } set { S(value); } }
    }
    public class LinearScaleBackgroundLayerComponent : LinearScaleLinked
    {
        public BackgroundLayerShapeType ShapeType { get { return G<BackgroundLayerShapeType>(); } set { S(value); } }
        public PointF2D ScaleStartPos { get { return G<PointF2D>(); } set { S(value); } }
        public PointF2D ScaleEndPos { get { return G<PointF2D>(); } set { S(value); } }
    }
    public class LinearScaleEffectLayerComponent : LinearScaleLinked
    {
        public EffectLayerShapeType ShapeType { get { return G<EffectLayerShapeType>(); } set { S(value); } }
        public PointF2D ScaleStartPos { get { return G<PointF2D>(); } set { S(value); } }
        public PointF2D ScaleEndPos { get { return G<PointF2D>(); } set { S(value); } }
    }

    /// <summary>Linear gauge model: each scale is drawn with its level bar at its Value; the other parts only hold style data.</summary>
    public class LinearGauge : BaseGauge
    {
        public LinearGauge()
        {
            Scales = new ElementList<LinearScaleComponent>(this, null); Levels = new ElementList<LinearScaleLevelComponent>(this, null);
            BackgroundLayers = new ElementList<LinearScaleBackgroundLayerComponent>(this, null); EffectLayers = new ElementList<LinearScaleEffectLayerComponent>(this, null);
        }
        public ElementList<LinearScaleComponent> Scales { get; private set; }
        public ElementList<LinearScaleLevelComponent> Levels { get; private set; }
        public ElementList<LinearScaleBackgroundLayerComponent> BackgroundLayers { get; private set; }
        public ElementList<LinearScaleEffectLayerComponent> EffectLayers { get; private set; }
        internal override void Draw(Graphics g, Rectangle r, Font font) { foreach (LinearScaleComponent s in Scales) s.Draw(g, r, font); }
    }
}

namespace DevExpress.XtraGauges.Win.Base
{
    using DevExpress.XtraGauges.Win.Gauges.Linear;
    /// <summary>Part of a gauge linked to the scale it belongs to.</summary>
    public abstract class LinearScaleLinked : GaugeComponent { public LinearScaleComponent LinearScale { get { return G<LinearScaleComponent>(); } set { S(value); } } }
}
