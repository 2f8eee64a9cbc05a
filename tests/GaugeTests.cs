/*
 * Builds gauges of each family outside the program, using a minimal ICtrlNeed panel, and checks
 * their scales, the values they show and their property changes. Create takes the type's default
 * property XML from PropertyXMLTool, picks the gauge class by family, calls CreateGauge with that
 * node, and then registers the gauge in the panel's list and form. Data wraps a number and an
 * optional literal text. The last test checks that the different spellings of each gauge type name
 * map to the same GaugeType and family.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Common;
using ControlMoudle;
using Xunit;

namespace Tests
{
    public class GaugeTests
    {
        // The panel side a gauge talks to (006's CtrlPanel in the program): a form and unique captions.
        class Panel : ICtrlNeed
        {
            public Form Form = new Form();
            /// <summary>
            /// Backs IsAvaliableCaption; Create adds every gauge here.
            /// </summary>
            public List<GaugeBase> Gauges = new List<GaugeBase>();
            public Form GetForm() { return Form; }
            /// <summary>
            /// A caption is free unless a gauge other than g already has it, so a gauge may keep
            /// its own caption.
            /// </summary>
            public bool IsAvaliableCaption(object g, string c) { return !Gauges.Exists(x => x != g && x.GaugeCaption == c); }
            public void ChildCtrl_MouseDown(object o, MouseEventArgs e) { }
            public void SelectGaugeCtrl(object o, bool c, bool a) { }
            public void ChildCtrl_MouseUp(object o, MouseEventArgs e) { }
            public void ChildCtrl_Offset(int x, int y, Point p) { }
            public void ChildCtrl_DblClick(object o, EventArgs e) { }
            public void ChildCtrl_KeyDown(object o, KeyEventArgs e) { }
        }

        // As ReportForm.CreateCtrl: the default XML of the type, the gauge class of its family, CreateGauge from the node.
        static GaugeBase Create(Panel panel, GaugeType type)
        {
            Rectangle rc = new Rectangle(10, 10, 180, 180);
            // The caption is "G" plus the gauge count, so the first gauge is G0.
            XmlNode node = new PropertyXMLTool().GetGaugeDefaultProperty("G" + panel.Gauges.Count, type, 0, rc);
            // The families are tried in this order: arc, linear, digital. Any other type becomes a
            // StringLabel.
            GaugeBase g = GaugeBase.IsArcGauge(type) ? new CirclGauge(panel, 1.0f)
                : GaugeBase.IsLinerGauge(type) ? new LineGauge(panel, 1.0f)
                : GaugeBase.IsDigitalGauge(type) ? (GaugeBase)new DigitGauge(panel, 1.0f) : new StringLabel(panel, 1.0f);
            g.CreateGauge(type, rc.Location, rc.Size, node);
            panel.Gauges.Add(g);
            panel.Form.Controls.Add(g.CtrlGauge);
            return g;
        }

        static DataStructEx Data(double v, string literal = "")
        {
            // The literal is stored as a char array ending in '\0'.
            return new DataStructEx { data = v, sourdata = new DataStruct { strLiteralValue = (literal + "\0").ToCharArray() } };
        }

        [Fact]
        public void HalfArcGaugeShowsTheValue()
        {
            Panel panel = new Panel();
            CirclGauge g = (CirclGauge)Create(panel, GaugeType.GT_HARFGAUGE);
            var scale = g.CirculGauge.Scales[0];
            // The half gauge's scale runs from -180 to 0 degrees with a maximum of 100, and it has
            // one needle.
            Assert.Equal(new float[] { -180, 0, 100 }, new[] { scale.StartAngle, scale.EndAngle, scale.MaxValue });
            Assert.Equal(1, g.CirculGauge.Needles.Count);
            g.GetPropertyObj().SetValue(Data(42));
            Assert.Equal(42, g.CirculGauge.Scales[0].Value);
            Assert.Equal("G0", g.GaugeCaption);
        }

        [Fact]
        public void LineGaugeRunsUpwardWhenVertical()
        {
            Panel panel = new Panel();
            LineGauge g = (LineGauge)Create(panel, GaugeType.GT_VERTLINE);
            var scale = g.LinerrGauge.Scales[0];
            // The start lies below the end at the same X, so values grow upward on screen.
            Assert.True(scale.StartPoint.Y > scale.EndPoint.Y && scale.StartPoint.X == scale.EndPoint.X);
            g.GetPropertyObj().SetValue(Data(65));
            Assert.True(g.GetPropertyObj().SetProperty("MinValue", 10));
            // The value 65 is kept after MinValue changes to 10.
            Assert.Equal(new float[] { 65, 10 }, new[] { g.LinerrGauge.Scales[0].Value, g.LinerrGauge.Scales[0].MinValue });
            // A new style rebuilds the scale, so its range starts again from the style's defaults.
            Assert.True(g.GetPropertyObj().SetProperty("Style", "Style_3"));
            Assert.Equal(0, g.LinerrGauge.Scales[0].MinValue);
        }

        [Fact]
        public void DigitalGaugeShowsValue()
        {
            Panel panel = new Panel();
            DigitGauge g = (DigitGauge)Create(panel, GaugeType.GT_DIGITAL);
            g.GetPropertyObj().SetValue(Data(85));
            // 85 is shown as "85", with no decimals.
            Assert.Equal("85", g.DigitaGauge.Text);
            Assert.True(g.GetPropertyObj().SetProperty("DisplayMode", "Matrix8x14"));
        }

        [Fact]
        public void LabelPrefersLiteralText()
        {
            Panel panel = new Panel();
            StringLabel g = (StringLabel)Create(panel, GaugeType.GT_STRINGLABLE);
            // With an empty literal the number is shown; a non-empty literal is shown instead.
            g.GetPropertyObj().SetValue(Data(7));
            Assert.Equal("7", g.CustomCtrl.Text);
            g.GetPropertyObj().SetValue(Data(7, "ON"));
            Assert.Equal("ON", g.CustomCtrl.Text);
            // Shrunk to nothing, the label keeps the smallest font it can fit.
            g.CustomCtrl.Width = 0;
            g.CustomCtrl.LineMaxCharCount = 4;
            // Reads the private _fontPaint field through MainFormFixture.Get.
            Assert.True(MainFormFixture.Get<Font>(g.CustomCtrl, "_fontPaint").Size > 0);
        }

        [Fact]
        public void ToolboxAndTreeSpellingsGiveTheSameGaugeFamily()
        {
            // Each row gives the enum name, the toolbox name and the tree name of one type. Rows 0
            // to 5 are arc gauges, and rows 6 and 7 are linear ones.
            string[,] names = {
                { "GT_FULLGAUGE", "FullGauge", "FULLGAUGE" }, { "GT_THREEOFFOURGAUGE", "TheeFourthGauge", "POINT_3OF4GAUGE" },
                { "GT_HARFGAUGE", "HalfGauge", "HALFGAUGE" }, { "GT_LEFT_ONEOFFOURGAUGE", "LeftUpQuarterGauge", "POINT_1OF4LEFTGAUGE" },
                { "GT_RIGHT_ONEOFFOURGAUGE", "RightUpQuarterGauge", "POINT_1OF4RIGHTGAUGE" }, { "GT_WIDEGAUGE", "WideGauge", "WIDEGAUGE" },
                { "GT_HORZLINE", "HorzLine", "HORZCOMPONENT" }, { "GT_VERTLINE", "VertLine", "VERTCOMPONENT" },
                { "GT_DIGITAL", "DigtalCtrl", "NUMERICALCOMPONENT" }, { "GT_STRINGLABLE", "LabelString", "LABELCOMPONENT" } };
            for (int i = 0; i < names.GetLength(0); i++)
            {
                GaugeType type = ConvertTool.NameToGaugeType(names[i, 0]);
                Assert.Equal(type, ConvertTool.NameToGaugeType(names[i, 1]));
                Assert.Equal(type, ConvertTool.NameToGaugeType(names[i, 2]));
                // The enum's own ToString also maps back to the same type.
                Assert.Equal(type, ConvertTool.NameToGaugeType(type.ToString()));
                Assert.Equal(i < 6, GaugeBase.IsArcGauge(type));
                Assert.Equal(i == 6 || i == 7, GaugeBase.IsLinerGauge(type));
            }
            Assert.True(GaugeBase.IsDigitalGauge(ConvertTool.NameToGaugeType("DigtalCtrl")));
            Assert.True(GaugeBase.IsStringLabel(ConvertTool.NameToGaugeType("LABELCOMPONENT")));
            // An unknown name gives a value outside the enum rather than an exception.
            Assert.False(Enum.IsDefined(typeof(GaugeType), ConvertTool.NameToGaugeType("NoSuchGauge")));
            // GT_CIRCLE has no default XML file name.
            Assert.Null(ConvertTool.GaugeTypeToDefXmlFileName(GaugeType.GT_CIRCLE));
        }
    }
}
