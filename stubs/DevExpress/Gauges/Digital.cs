// Stand-in for the vendor gauge suite's digital gauge: shows its Text in DigitCount character cells.
using System;
using System.Drawing;
using System.Linq;
using DevExpress.XtraGauges.Core.Base;
using DevExpress.XtraGauges.Core.Drawing;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Win.Base;

namespace DevExpress.XtraGauges.Win.Gauges.Digital
{
    public class DigitalAppearance : GaugeElement
    {
        public SolidBrushObject ContentBrush { get { return G<SolidBrushObject>(); } set { S(value); } }
        public SolidBrushObject BorderBrush { get { return G<SolidBrushObject>(); } set { S(value); } }
        public float BorderWidth { get { return G<float>(); } set { S(value); } }
    }

    public class DigitalBackgroundLayerComponent : GaugeComponent
    {
        public DigitalBackgroundShapeSetType ShapeType { get { return G<DigitalBackgroundShapeSetType>(); } set { S(value); } }
        public PointF2D TopLeft { get { return G<PointF2D>(); } set { S(value); } }
        public PointF2D BottomRight { get { return G<PointF2D>(); } set { S(value); } }
    }

    /// <summary>Digital gauge model: Text right-aligned and padded to DigitCount cells (separators take no cell), drawn in AppearanceOn's colour.</summary>
    public class DigitalGauge : BaseGauge
    {
        public DigitalGauge()
        {
            AppearanceOn = Child(new DigitalAppearance()); AppearanceOff = Child(new DigitalAppearance());
            BackgroundLayers = new ElementList<DigitalBackgroundLayerComponent>(this, null);
            DigitCount = 5; Text = "";
        }
        public string Text { get { return G<string>(); } set { S(value); } }
        public int DigitCount { get { return G<int>(); } set { S(value); } }
        public DigitalGaugeDisplayMode DisplayMode { get { return G<DigitalGaugeDisplayMode>(); } set { S(value); } }
        public DigitalAppearance AppearanceOn { get; private set; }
        public DigitalAppearance AppearanceOff { get; private set; }
        public ElementList<DigitalBackgroundLayerComponent> BackgroundLayers { get; private set; }

        /// <summary>
        /// DisplayMode, AppearanceOff and BackgroundLayers are never read: the text is drawn as
        /// bold monospace characters, where the library draws segment or matrix digits and shows
        /// unlit cells in AppearanceOff's colours.
        /// </summary>
        internal override void Draw(Graphics g, Rectangle r, Font font)
        {
            string text = Text ?? "";
            int cells = text.Count(c => c != '.' && c != ',' && c != ':');
            if (cells < DigitCount) text = new string(' ', DigitCount - cells) + text;
            if (text.Length == 0 || r.Width < 4 || r.Height < 4) return;
            SizeF s = g.MeasureString(text, Probe);
            float size = Math.Max(4, 100 * Math.Min((r.Width - 8) / s.Width, (r.Height - 8) / s.Height));
            if (digitFont == null || digitFont.Size != size)
            {
                digitFont?.Dispose();
                digitFont = new Font(Probe.FontFamily, size, FontStyle.Bold);
            }
            using (Brush onB = new SolidBrush(ScaleBase.Pick(AppearanceOn.ContentBrush, Color.Black)))
            {
                SizeF t = g.MeasureString(text, digitFont);
                g.DrawString(text, digitFont, onB, r.Right - 4 - t.Width, r.Y + (r.Height - t.Height) / 2);
            }
        }

        // Fonts are kept, not made on every paint: the probe measures the text at size 100.
        static readonly Font Probe = new Font(FontFamily.GenericMonospace, 100, FontStyle.Bold);
        Font digitFont;
    }
}
