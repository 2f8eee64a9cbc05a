// Stand-in for the vendor gauge suite's GaugeControl: a double-buffered Control that draws its gauges at their current values.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraGauges.Core.Base;
using DevExpress.XtraGauges.Core.Drawing;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Win.Base;

namespace DevExpress.XtraGauges.Win
{
    public class GaugeControl : Control
    {
        DevExpress.XtraEditors.Controls.BorderStyles _border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        public GaugeControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Gauges = new ElementList<BaseGauge>(null, this);
        }
        public ElementList<BaseGauge> Gauges { get; private set; }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get { return _border; } set { _border = value; Invalidate(); } }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Gauges draw in list order and ZOrder is never read; the library orders gauge parts
            // by ZOrder.
            foreach (BaseGauge g in Gauges)
                g.Draw(e.Graphics, g.Bounds.IsEmpty ? ClientRectangle : g.Bounds, Font);
            // Every style other than NoBorder gives the same one-pixel black frame; the library
            // draws each BorderStyles value differently.
            if (_border != DevExpress.XtraEditors.Controls.BorderStyles.NoBorder)
                e.Graphics.DrawRectangle(Pens.Black, 0, 0, Width - 1, Height - 1);
        }
    }
}

namespace DevExpress.XtraGauges.Win.Base
{
    /// <summary>Property bag whose every change repaints the GaugeControl it belongs to.</summary>
    public abstract class GaugeElement
    {
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        internal GaugeElement Parent;
        internal Control Host;
        protected T G<T>([CallerMemberName] string name = null) { object v; return _values.TryGetValue(name, out v) ? (T)v : default(T); }
        protected void S(object value, [CallerMemberName] string name = null) { _values[name] = value; Repaint(); }
        protected T Child<T>(T child) where T : GaugeElement { child.Parent = this; return child; }
        internal void Repaint()
        {
            if (Parent != null) Parent.Repaint();
            else if (Host != null && Host.IsHandleCreated) Host.Invalidate();
        }
    }

    public class ElementList<T> : Collection<T> where T : GaugeElement
    {
        readonly GaugeElement _owner; readonly Control _host;
        internal ElementList(GaugeElement owner, Control host) { _owner = owner; _host = host; }
        void Changed() { if (_owner != null) _owner.Repaint(); else if (_host.IsHandleCreated) _host.Invalidate(); }
        protected override void InsertItem(int index, T item) { item.Parent = _owner; item.Host = _host; base.InsertItem(index, item); Changed(); }
        protected override void ClearItems() { base.ClearItems(); Changed(); }
    }

    /// <summary>Named, z-ordered part of a gauge; holds what the style code sets.</summary>
    public abstract class GaugeComponent : GaugeElement
    {
        public string Name { get { return G<string>(); } set { S(value); } }
        public int ZOrder { get { return G<int>(); } set { S(value); } }
    }

    public abstract class BaseGauge : GaugeComponent
    {
        public Rectangle Bounds { get { return G<Rectangle>(); } set { S(value); } }
        internal abstract void Draw(Graphics g, Rectangle r, Font font);
    }

    /// <summary>
    /// Only FormatString affects drawing here, through ScaleBase.Label; the other properties are
    /// stored without effect, whereas the library draws ticks and labels with them.
    /// </summary>
    public class Tickmark : GaugeElement, IMajorTickmark
    {
        public bool AllowTickOverlap { get { return G<bool>(); } set { S(value); } }
        public string FormatString { get { return G<string>(); } set { S(value); } }
        public float ShapeOffset { get { return G<float>(); } set { S(value); } }
        public FactorF2D ShapeScale { get { return G<FactorF2D>(); } set { S(value); } }
        public TickmarkShapeType ShapeType { get { return G<TickmarkShapeType>(); } set { S(value); } }
        public float TextOffset { get { return G<float>(); } set { S(value); } }
        public LabelOrientation TextOrientation { get { return G<LabelOrientation>(); } set { S(value); } }
    }

    /// <summary>Value scale shared by arc and linear scales: range, value, tick counts, tick/label/line appearance.</summary>
    public abstract class ScaleBase : GaugeComponent
    {
        protected ScaleBase()
        {
            MaxValue = 100; MajorTickCount = 6; MinorTickCount = 4;
            MajorTickmark = Child(new Tickmark()); MinorTickmark = Child(new Tickmark());
            AppearanceTickmarkText = Child(new BaseTextAppearance()); AppearanceScale = Child(new BaseScaleAppearance());
        }
        public float MinValue { get { return G<float>(); } set { S(value); } }
        public float MaxValue { get { return G<float>(); } set { S(value); } }
        public float Value { get { return G<float>(); } set { S(value); } }
        public int MajorTickCount { get { return G<int>(); } set { S(value); } }
        public int MinorTickCount { get { return G<int>(); } set { S(value); } }
        public IMajorTickmark MajorTickmark { get; private set; }
        public IMinorTickmark MinorTickmark { get; private set; }
        public BaseTextAppearance AppearanceTickmarkText { get; private set; }
        public BaseScaleAppearance AppearanceScale { get; private set; }

        internal float Fraction(float v) { float d = MaxValue - MinValue; return d == 0 ? 0 : System.Math.Max(0, System.Math.Min(1, (v - MinValue) / d)); }
        internal int Majors { get { return System.Math.Max(2, MajorTickCount); } }
        /// <summary>Positions (0..1) of all ticks: MajorTickCount majors at both ends and MinorTickCount minors in each gap.</summary>
        internal IEnumerable<KeyValuePair<float, bool>> Ticks()
        {
            int n = Majors - 1, m = System.Math.Max(0, MinorTickCount);
            for (int i = 0; i <= n; i++)
                for (int j = 0; j <= (i < n ? m : 0); j++)
                    yield return new KeyValuePair<float, bool>((i + j / (float)(m + 1)) / n, j == 0);
        }
        internal string Label(float f)
        {
            float v = MinValue + f * (MaxValue - MinValue);
            string fmt = MajorTickmark.FormatString;
            try { return string.IsNullOrEmpty(fmt) ? v.ToString("0.##") : fmt.Contains("{0") ? string.Format(fmt, v) : v.ToString(fmt); }
            catch (System.FormatException) { return v.ToString("0.##"); }
        }
        Font labelFont;
        // The scale keeps its label font and makes a new one only when the source font or the size changes.
        internal Font LabelFont(Font fallback, float size)
        {
            Font src = AppearanceTickmarkText.Font ?? fallback;
            float sz = AppearanceTickmarkText.Font != null ? src.Size : System.Math.Max(6f, size);
            if (labelFont == null || labelFont.Name != src.Name || labelFont.Size != sz || labelFont.Style != src.Style)
            {
                labelFont?.Dispose();
                labelFont = new Font(src.Name, sz, src.Style);
            }
            return labelFont;
        }
        internal Color TextColor { get { return Pick(AppearanceTickmarkText.TextBrush, Color.Black); } }
        internal Pen LinePen { get { return new Pen(Pick(AppearanceScale.Brush, Color.DimGray), AppearanceScale.Width > 0 ? AppearanceScale.Width : 2); } }
        internal static Color Pick(SolidBrushObject b, Color fallback) { return b == null || b.Color.IsEmpty ? fallback : b.Color; }
    }
}
