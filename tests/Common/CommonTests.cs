using System;
using System.Collections.Generic;
using Common;
using ControlMoudle;
using Xunit;

namespace Tests
{
    public class CommonTests
    {
        delegate void OnEventFn(PublicEventType id, IEventHandler sender, ref object w, ref object l);

        class Handler : IEventHandler
        {
            public OnEventFn Fn;
            public List<PublicEventType> Got = new List<PublicEventType>();
            public void SetEventPublisher(IEventPublisher EventPublisher) { }
            public uint OnEvent(PublicEventType id, IEventHandler sender, ref object w, ref object l)
            {
                Got.Add(id);
                if (Fn != null) Fn(id, sender, ref w, ref l);
                return 0;
            }
        }

        [Fact]
        public void RefAnswersAccumulateAcrossHandlersAndReturnToPublisher()
        {
            // As with the "can a signal be dropped here" query: the first panel that claims the
            // point wins and later panels see its answer; the publisher is not asked itself.
            var bus = new EventPublisher();
            var publisher = new Handler();
            OnEventFn claim = (PublicEventType id, IEventHandler s, ref object w, ref object l) =>
            {
                var r = (ResultCanDrap)l;
                if (r.bCanDrap) return;
                r.bCanDrap = true; r.objContener = w; l = r;
            };
            var first = new Handler { Fn = claim };
            var second = new Handler { Fn = claim };
            bus.AddHandler(publisher); bus.AddHandler(first); bus.AddHandler(second);
            object answer = new ResultCanDrap();
            bus.Publish(publisher, PublicEventType.MSG_CANDARP, "first", ref answer);
            Assert.True(((ResultCanDrap)answer).bCanDrap);
            Assert.Equal("first", ((ResultCanDrap)answer).objContener);
            Assert.Single(second.Got);
            Assert.Empty(publisher.Got);
        }

        [Fact]
        public void HandlerRemovedDuringDispatchGetsNothingMore()
        {
            var bus = new EventPublisher();
            var removed = new Handler();
            var added = new Handler();
            var remover = new Handler();
            remover.Fn = (PublicEventType id, IEventHandler s, ref object w, ref object l) =>
            {
                bus.RemoveHandler(removed);
                bus.AddHandler(added);
            };
            bus.AddHandler(remover); bus.AddHandler(removed);
            bus.Publish(null, PublicEventType.FileSave);
            Assert.Empty(removed.Got);
            Assert.Empty(added.Got);
            bus.Publish(null, PublicEventType.FileSave);
            Assert.Single(added.Got);
        }

        [Fact]
        public void MainWindowCommandReachesPanelHandlerUnderItsOwnName()
        {
            var bus = new EventPublisher();
            var panel = new Handler();
            object target = null;
            panel.Fn = (PublicEventType id, IEventHandler s, ref object w, ref object l) =>
            {
                switch (id)
                {
                    case PublicEventType.PT_REQ_CUT_CUR_GAUGE: target = w; break;
                    case PublicEventType.PT_REQ_COPY_CUR_GAUGE: target = null; break;
                }
            };
            bus.AddHandler(panel);
            bus.Publish(null, PublicEventType.ControlCutNotice, "form");
            Assert.Equal("form", target);
        }

        [Fact]
        public void RibbonComboTextsConvertBothWays()
        {
            foreach (string text in new[] { "不显示标签", "数据点标签", "参考线标签" })
                Assert.Equal(text, ConvertTool.EnumToString(ConvertTool.StrToTipType(text)));
            foreach (string text in new[] { "独立点", "实线", "点+线" })
                Assert.Equal(text, ConvertTool.EnumToString(ConvertTool.StrToLineType(text)));
            Assert.Equal(TipType.TT_NoTip, ConvertTool.StrToTipType("?"));
            Assert.Equal(LineType.LT_Line, ConvertTool.StrToLineType(""));
        }

        [Fact]
        public void ConnectionFieldsAreCheckedAndClamped()
        {
            Assert.Equal("192.168.1.20", ConvertTool.StringToIpAddr(" 192.168.1.20", "127.0.0.1"));
            Assert.Equal("127.0.0.1", ConvertTool.StringToIpAddr("192.168.1.256", "127.0.0.1"));
            Assert.Equal(65535, ConvertTool.StringToInt("70000", 1024, 65535));
            Assert.Equal(1024, ConvertTool.StringToInt("80", 1024, 65535));
            Assert.Equal(1024, ConvertTool.StringToInt("port", 1024, 65535));
            Assert.Equal(8000, ConvertTool.StringToInt("8000", 1024, 65535));
            Assert.Equal("ab", ConvertTool.CharToString(new[] { 'a', 'b', '\0', 'c' }));
        }

        [Fact]
        public void GaugeTypeNamesReadBackInEverySpelling()
        {
            Assert.Equal(GaugeType.GT_THREEOFFOURGAUGE, ConvertTool.NameToGaugeType("TheeFourthGauge"));
            Assert.Equal(GaugeType.GT_THREEOFFOURGAUGE, ConvertTool.NameToGaugeType("POINT_3OF4GAUGE"));
            Assert.Equal(GaugeType.GT_STRINGLABLE, ConvertTool.NameToGaugeType(GaugeType.LABELCOMPONENT.ToString()));
            Assert.False(Enum.IsDefined(typeof(GaugeType), ConvertTool.NameToGaugeType("NoSuchGauge")));
            Assert.Null(ConvertTool.GaugeTypeToDefXmlFileName(GaugeType.GT_CIRCLE));
        }

        [Fact]
        public void ClipboardIsSharedByAllPanels()
        {
            string data;
            new CutPanel().Wirte("<GaugesInfo/>");
            var other = new CutPanel();
            Assert.True(other.IsCanRead());
            other.Read(out data);
            Assert.Equal("<GaugesInfo/>", data);
            other.Wirte(null);
            Assert.False(new CutPanel().IsCanRead());
            Assert.False(new CutPanel().Read(out data));
            Assert.Null(data);
        }
    }
}
