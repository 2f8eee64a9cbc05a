// Protocol editor (004): its jobs through Form1 as the program joins its parts, then the rules they rest on.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CANProtocolFenrolia;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace Tests
{
    public class ProtocolEditorTests : IDisposable
    {
        /// <summary>
        /// Each editor made by Editor is kept here so Dispose can dispose it after the test.
        /// </summary>
        readonly List<Form1> editors = new List<Form1>();
        /// <summary>
        /// Captions of the message boxes the timer closed, in order; tests count them or look for
        /// one to see that a check rejected input.
        /// </summary>
        readonly List<string> boxes = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks only while a message loop runs, such as DoEvents or a
        /// message box's own modal loop, so a box shown by the code is closed on the next tick and
        /// the call returns.
        /// </summary>
        readonly Timer closer = new Timer { Interval = 50 };
        /// <summary>
        /// A new GUID per test instance keeps saved files apart; Dispose deletes the folder with
        /// its contents.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "t004_" + Guid.NewGuid().ToString("N"));

        public ProtocolEditorTests()
        {
            Directory.CreateDirectory(dir);
            // Closes every message box the code shows, keeping its caption.
            closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) { boxes.Add(f.Text); f.Close(); } };
            closer.Start();
        }

        public void Dispose()
        {
            // Modified is static and shared by every editor and test, so it is cleared for the
            // next test.
            Form1.Modified = false;
            foreach (Form1 f in editors) f.Dispose();
            closer.Dispose();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Finds the first method with this name and argument count whose parameters accept the
        /// arguments, a null matching any parameter, and invokes it; First throws if none matches.
        /// Passing a Type calls a static method on it.
        /// </summary>
        static object Call(object o, string name, params object[] a)
        {
            Type t = o as Type ?? o.GetType();
            MethodInfo m = t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static)
                .First(x => x.Name == name && x.GetParameters().Length == a.Length && x.GetParameters().Zip(a, (p, v) => v == null || p.ParameterType.IsInstanceOfType(v)).All(ok => ok));
            return m.Invoke(o is Type ? null : o, a);
        }
        static readonly Type Utility = typeof(Form1).Assembly.GetType("CANProtocolFenrolia.Utility");
        static TreeList Tree(Form1 f) { return (TreeList)typeof(Form1).GetField("treeList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f); }

        /// <summary>
        /// The form is shown and messages pumped so that pending window messages have been handled
        /// before the test touches the tree.
        /// </summary>
        Form1 Editor()
        {
            Form1 f = new Form1();
            editors.Add(f);
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>
        /// Pumping after selecting lets the tree's selection handlers run, which show panels or
        /// refuse to leave a node.
        /// </summary>
        static void Select(TreeListNode n) { n.Selected = true; Application.DoEvents(); }

        // Two messages, signals, a flag segment and a value table, made through the menu handlers.
        static CANMessage BuildProtocol(Form1 f)
        {
            TreeList tree = Tree(f);
            // Nodes[0] gathers messages and Nodes[1] value tables, with each object in column 1;
            // the two signals land in the first message, whose SingleList[1] is read below, and
            // the second message is made after them.
            Call(f, "iNewMsg_ItemClick", null, null);
            Call(f, "iNewSingle_ItemClick", null, null);
            Call(f, "iNewSingle_ItemClick", null, null);
            Call(f, "iNewMsg_ItemClick", null, null);
            Call(f, "iNewValueType_ItemClick", null, null);
            StatuValue table = (StatuValue)tree.Nodes[1].Nodes[0].GetValue(1);
            table.ValueList.Add(0u, "off");
            table.ValueList.Add(1u, "on");
            CANMessage msg = (CANMessage)tree.Nodes[0].Nodes[0].GetValue(1);
            CANSingle single = (CANSingle)msg.SingleList[1];
            // The second signal takes bits 8 to 11, low bit first, with the table and unit "km"
            // that later tests look for.
            single.StartBit = 8; single.DataLen = 4; single.BitSeq = BitSeqType.LOWBIT_IN_FRONT; single.StatuValue = table; single.Unit = "km";
            msg.FlagSugList.Add(new FlagSugment { Name = "Head", StartBit = 0, DataLen = 4, Value = 5 });
            return msg;
        }

        [Fact]
        public void BuiltProtocol_SavedAndOpenedInAnotherEditor_IsUnchanged()
        {
            Form1 a = Editor();
            BuildProtocol(a);
            string p1 = Path.Combine(dir, "a.ccp"), p2 = Path.Combine(dir, "b.ccp");
            Assert.True((bool)Call(a, "SaveToFile", false, p1));

            Form1 b = Editor();
            // Building in a set the static flag, so it is cleared before b opens the file.
            Form1.Modified = false;
            Assert.True((bool)Call(b, "OpenFile", p1, false));
            TreeList tree = Tree(b);
            Func<Form1, IEnumerable<string>> names = f => Tree(f).Nodes[0].Nodes.Cast<TreeListNode>().Select(n => n.GetDisplayText(0));
            Assert.Equal(names(a), names(b));
            CANMessage msg = (CANMessage)tree.Nodes[0].Nodes[0].GetValue(1);
            CANSingle single = (CANSingle)msg.SingleList[1];
            Assert.Equal(BitSeqType.LOWBIT_IN_FRONT, single.BitSeq);
            // Same, not Equal: on loading, the signal must point to the very table object held in
            // the tree.
            Assert.Same(tree.Nodes[1].Nodes[0].GetValue(1), single.StatuValue);
            Assert.Equal("Head", ((FlagSugment)msg.FlagSugList[0]).Name);

            Call(b, "SaveToFile", false, p2);
            // A resave that matches byte for byte shows that loading lost nothing and that saving
            // gives the same output each time.
            Assert.Equal(File.ReadAllBytes(p1), File.ReadAllBytes(p2));
            Assert.StartsWith("<?xml version=\"1.0\" encoding=\"gb2312\"?>", File.ReadAllText(p1));
        }

        [Fact]
        public void DeleteKey_OnSignal_RemovesItFromItsMessage()
        {
            Form1 f = Editor();
            CANMessage msg = BuildProtocol(f);
            Select(Tree(f).Nodes[0].Nodes[0].Nodes[0]);
            // Handled as a Delete key press with the tree as sender; both the model and the tree
            // must lose the node.
            Call(f, "treeList_KeyDown", Tree(f), new KeyEventArgs(Keys.Delete));
            Assert.Single(msg.SingleList);
            Assert.Single(Tree(f).Nodes[0].Nodes[0].Nodes);
            // Cutting the last one from the message's signal list is a change to save.
            Select(Tree(f).Nodes[0].Nodes[0]);
            Form1.Modified = false;
            const BindingFlags priv = BindingFlags.NonPublic | BindingFlags.Instance;
            object msgSingleForm = typeof(Form1).GetField("_msgSingleForm", priv).GetValue(f);
            // UpdateTreeList fills the panel's signal list from the selected message, and its
            // first row is then selected and cut.
            Call(msgSingleForm, "UpdateTreeList");
            ((TreeList)msgSingleForm.GetType().GetField("listSingle", priv).GetValue(msgSingleForm)).Nodes[0].Selected = true;
            Call(msgSingleForm, "menuCut_ItemClick", null, null);
            Assert.Empty(msg.SingleList);
            Assert.True(Form1.Modified);
        }

        [Fact]
        public void SignalPanel_ShowsTheSignalSelectedAfterAnother()
        {
            Form1 f = Editor();
            BuildProtocol(f);
            Select(Tree(f).Nodes[0].Nodes[0].Nodes[0]);
            // Moving from the first signal to the second makes the panel refresh; only the second
            // has unit "km".
            Select(Tree(f).Nodes[0].Nodes[0].Nodes[1]);
            const BindingFlags priv = BindingFlags.NonPublic | BindingFlags.Instance;
            object panel = typeof(Form1).GetField("_singleForm", priv).GetValue(f);
            Assert.Equal("km", ((Control)panel.GetType().GetField("editUnit", priv).GetValue(panel)).Text);
            // An emptied number field gets the signal's value back.
            Control factor = (Control)panel.GetType().GetField("editFactor", priv).GetValue(panel);
            factor.Text = "";
            // The factor was never set in BuildProtocol, so the emptied field is refilled with the
            // signal's factor, shown as "1".
            Call(panel, "editFactor_Validated", factor, EventArgs.Empty);
            Assert.Equal("1", factor.Text);
        }

        [Fact]
        public void CopiedMessage_PastesIntoAnotherEditor()
        {
            Form1 a = Editor();
            BuildProtocol(a);
            Select(Tree(a).Nodes[0].Nodes[0]);
            Call(a, "CopyObject");

            Form1 b = Editor();
            // A new editor still has the messages group as Nodes[0], which takes the pasted
            // message.
            Select(Tree(b).Nodes[0]);
            Form1.PanelDataType = Form1.CutPastePanel.IsCanRead();
            Call(b, "PasteObject");
            CANMessage pasted = (CANMessage)Tree(b).Nodes[0].Nodes[0].GetValue(1);
            Assert.Equal(Tree(a).Nodes[0].Nodes[0].GetDisplayText(0), pasted.Name);
            // Two signals and one flag segment, as BuildProtocol made them.
            Assert.Equal(2, pasted.SingleCount);
            Assert.Equal(1, pasted.FlagCount);
        }

        [Fact]
        public void SignalWithMaximumBelowMinimum_CannotBeLeft()
        {
            Form1 f = Editor();
            CANMessage msg = BuildProtocol(f);
            TreeListNode signal = Tree(f).Nodes[0].Nodes[0].Nodes[0];
            Select(signal);
            ((CANSingle)msg.SingleList[0]).Maximum = -1;
            Select(Tree(f).Nodes[0]);
            Assert.True(signal.Selected);
            Assert.Contains("错误提示", boxes);
        }

        [Fact]
        public void BitRanges_FollowTheFrame()
        {
            CANMessage msg = new CANMessage("M") { Datalen = 8 };
            // Datalen 8 gives 64 bits, 0 to 63: start 56 with 8 bits ends at 63 and fits, start 58
            // would end at 65, and -1 lies before the frame.
            Assert.True((bool)Call(Utility, "IfSingleRangeAvaliable", msg, 56, 8, true));
            Assert.False((bool)Call(Utility, "IfSingleRangeAvaliable", msg, 58, 8, true));
            Assert.False((bool)Call(Utility, "IfSingleRangeAvaliable", msg, -1, 8, true));
            msg.FrameType = FrameType.STAND_FRAME;
            FlagSugment inId = new FlagSugment { LayoutInID = FlagDataPos.FDP_FRAME_ID, StartBit = 8, DataLen = 4 };
            // Bits 8 to 11 run past an 11-bit standard CAN identifier but fit in a 29-bit extended
            // one, which the two results follow.
            Assert.False((bool)Call(Utility, "IfFlagRangeAvaliable", msg, inId, 8, true));
            msg.FrameType = FrameType.EXTEND_FRAME;
            Assert.True((bool)Call(Utility, "IfFlagRangeAvaliable", msg, inId, 8, true));
            // The three boxes match the three rejected calls; the accepted ones show none.
            Assert.Equal(3, boxes.Count);
        }

        [Fact]
        public void Names_MustBeFilledUniqueAndPlain()
        {
            Form1 f = Editor();
            CANMessage msg = BuildProtocol(f);
            // Empty, the second message's name, and a name with a hyphen are each refused, while
            // letters, digits and underscores pass.
            Assert.False(f.IsAvaliableName(NodeType.NODE_MESSAGE, "", msg, "消息名称"));
            Assert.False(f.IsAvaliableName(NodeType.NODE_MESSAGE, Tree(f).Nodes[0].Nodes[1].GetDisplayText(0), msg, "消息名称"));
            Assert.False(f.IsAvaliableName(NodeType.NODE_MESSAGE, "Bad-Name", msg, "消息名称"));
            Assert.True(f.IsAvaliableName(NodeType.NODE_MESSAGE, "Engine_1", msg, "消息名称"));
            Assert.False(msg.IsAvaliableSingleName(((CANSingle)msg.SingleList[1]).Name, (CANSingle)msg.SingleList[0]));
            // Four boxes, one for each refused name.
            Assert.Equal(4, boxes.Count);
        }
    }
}
