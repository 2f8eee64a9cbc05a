/*
 * Exercises the shared event bus and the conversion helpers, using small handlers that record
 * every event id they receive. The bus tests show three things: a ref answer object travels from
 * handler to handler, the publishing handler is skipped, and handlers removed during dispatch get
 * nothing while handlers added during dispatch wait for the next Publish. The conversion tests
 * check that ribbon combo texts convert both ways, and they check the fallback and clamping rules
 * for address, port and char buffer fields.
 */
using System.Collections.Generic;
using Common;
using Xunit;

namespace Tests
{
    public class CommonTests
    {
        /// <summary>
        /// Same shape as IEventHandler.OnEvent, so a test can plug in a lambda that reads or
        /// rewrites the ref arguments.
        /// </summary>
        delegate void OnEventFn(PublicEventType id, IEventHandler sender, ref object w, ref object l);

        /// <summary>
        /// Adds each id to Got before calling Fn, so a test can check both who was called and what
        /// it did with w and l. OnEvent always returns 0.
        /// </summary>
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
            // Claims the point only when no earlier handler has done so. It stores w in the result
            // and assigns the result back to l, so the change is seen by later handlers and by the
            // caller's answer.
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
            // second still received the event but left the answer alone, because first had already
            // set bCanDrap.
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
            // removed is registered after remover, so it is taken out before its turn comes. The
            // first Publish reaches neither removed nor the newly added handler; added only
            // receives events from the next Publish on.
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
        public void RibbonComboTextsConvertBothWays()
        {
            // Each text must survive the trip text to enum to text unchanged.
            foreach (string text in new[] { "不显示标签", "数据点标签", "参考线标签" })
                Assert.Equal(text, ConvertTool.EnumToString(ConvertTool.StrToTipType(text)));
            foreach (string text in new[] { "独立点", "实线", "点+线" })
                Assert.Equal(text, ConvertTool.EnumToString(ConvertTool.StrToLineType(text)));
            // Unknown text falls back to TT_NoTip, and an empty string falls back to LT_Line.
            Assert.Equal(TipType.TT_NoTip, ConvertTool.StrToTipType("?"));
            Assert.Equal(LineType.LT_Line, ConvertTool.StrToLineType(""));
        }

        [Fact]
        public void ConnectionFieldsAreCheckedAndClamped()
        {
            // The leading space is dropped. An octet over 255 makes the whole text invalid, so the
            // default address is returned.
            Assert.Equal("127.1.2.3", ConvertTool.StringToIpAddr(" 127.1.2.3", "127.0.0.1"));
            Assert.Equal("127.0.0.1", ConvertTool.StringToIpAddr("127.1.2.256", "127.0.0.1"));
            // Values outside the range are clamped to the nearer bound: 70000 gives 65535 and 80
            // gives 1024. Non-numeric text also gives 1024.
            Assert.Equal(65535, ConvertTool.StringToInt("70000", 1024, 65535));
            Assert.Equal(1024, ConvertTool.StringToInt("80", 1024, 65535));
            Assert.Equal(1024, ConvertTool.StringToInt("port", 1024, 65535));
            Assert.Equal(8000, ConvertTool.StringToInt("8000", 1024, 65535));
            // The array is read only up to the first '\0', so the trailing 'c' is lost.
            Assert.Equal("ab", ConvertTool.CharToString(new[] { 'a', 'b', '\0', 'c' }));
        }
    }
}
