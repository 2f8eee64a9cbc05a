/*
 * Sets up an MDI main form and one EventPublisher, registers itself on that bus, and opens panels
 * from PanelFatory as MDI children of the same form and bus. Its OnEvent records every event id it
 * receives, keeps the gauge lists sent with ADDCTRLNODE, and answers Single_Chart_Add_Element
 * requests from the Signals delegate. Gauges relies on panels answering CLEAROHTERNODES with
 * ADDCTRLNODE keyed by their form text. Open and Publish pump window messages so that handlers and
 * layout have run before callers look at the result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Common;
using ControlMoudle;
using WorkSpaceMoudel;

namespace Tests
{
    /// <summary>
    /// Drives 006 panels as the main program does: panels from PanelFatory on one EventPublisher,
    /// shown as MDI children, and a stand-in for 001's handlers (node tree, data source).
    /// </summary>
    public class WorkspaceFixture : IEventHandler, IDisposable
    {
        public readonly EventPublisher Bus = new EventPublisher();
        public readonly Form Main = new Form { IsMdiContainer = true, Size = new Size(900, 700) };
        /// <summary>
        /// Keyed by the string wParam of ADDCTRLNODE; a later event with the same key replaces the
        /// earlier list.
        /// </summary>
        public readonly Dictionary<string, ArrayList> Tree = new Dictionary<string, ArrayList>();
        /// <summary>
        /// Every event id that reaches OnEvent, in arrival order, with repeats kept.
        /// </summary>
        public readonly List<PublicEventType> Seen = new List<PublicEventType>();

        public WorkspaceFixture()
        {
            Bus.AddHandler(this);
            Main.Show();
        }

        public IChildPanel Open(IChildPanel panel)
        {
            // The publisher is set and the panel registered before its form is shown, so the panel
            // can publish and receive from its first show.
            panel.SetEventPublisher(Bus);
            Bus.AddHandler(panel);
            Form form = panel.GetForm();
            form.MdiParent = Main;
            form.Show();
            form.Bounds = new Rectangle(0, 0, 840, 600);
            Application.DoEvents();
            return panel;
        }

        public IChildPanel CtrlPanel(string name) { return Open(PanelFatory.CreateCtrlPanel(name)); }
        public IChildPanel DataPanel(string name) { return Open(PanelFatory.CreateDataPanel(name)); }

        public void Publish(PublicEventType type, object w = null, object l = null)
        {
            Bus.Publish(this, type, w, l);
            Application.DoEvents();
        }

        /// <summary>
        /// The gauges of a panel as the node tree gets them.
        /// </summary>
        public List<GaugeBase> Gauges(IChildPanel panel)
        {
            Publish(PublicEventType.CLEAROHTERNODES);
            // Throws KeyNotFoundException if no list arrived under the form's Text, and
            // InvalidCastException if an element is not a GaugeBase; the result is a new list, so
            // changing it leaves Tree alone.
            return new List<GaugeBase>((IEnumerable<GaugeBase>)Tree[panel.GetForm().Text].ToArray(typeof(GaugeBase)));
        }

        public GaugeBase Gauge(IChildPanel panel, string caption)
        {
            // Find gives null when no caption matches and the first gauge when several share it.
            return Gauges(panel).Find(g => g.GaugeCaption == caption);
        }

        public void AddGauge(IChildPanel panel, GaugeType type, Point client)
        {
            // The event carries a screen point, so the client point is converted through the
            // panel's form.
            Publish(PublicEventType.DrawCtrlCmd, type, panel.GetForm().PointToScreen(client));
        }

        public static void Raise(Control ctrl, string method, EventArgs e)
        {
            // Calls a protected Control method by name, such as "OnMouseDown" with Left(x, y), so
            // the control reacts as if Windows had sent the event.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ctrl, new object[] { e });
            Application.DoEvents();
        }

        public static MouseEventArgs Left(int x, int y) { return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0); }

        /// <summary>
        /// Replaceable per test; the default answers any name with a signal at time 0 and value 0,
        /// and a delegate returning null makes the name unknown.
        /// </summary>
        public Func<string, DbcVariant?> Signals = name => Signal(name);

        public static DbcVariant Signal(string name, double time = 0, double value = 0)
        {
            DbcVariant dbc = new DbcVariant();
            dbc.Init();
            // Fills strName from index 0; strName must hold at least name.Length chars, and the
            // chars past the name stay as Init left them.
            name.CopyTo(0, dbc.strName, 0, name.Length);
            dbc.factor.lfMin = 0;
            dbc.factor.lfMax = 100;
            dbc.lfTime = time;
            dbc.lfValue = value;
            return dbc;
        }

        public void SetEventPublisher(IEventPublisher EventPublisher) { }

        public uint OnEvent(PublicEventType nEventID, IEventHandler sender, ref object wParam, ref object lParam)
        {
            Seen.Add(nEventID);
            if (nEventID == PublicEventType.ADDCTRLNODE)
            {
                Tree[(string)wParam] = (ArrayList)lParam;
            }
            else if (nEventID == PublicEventType.Single_Chart_Add_Element && wParam is string)
            {
                DbcVariant? dbc = Signals((string)wParam);
                // Written back through the ref parameter, null when Signals has no value for the
                // name.
                lParam = dbc.HasValue ? (object)dbc.Value : null;
            }
            // Returns 0 for every event.
            return 0;
        }

        public void Dispose()
        {
            Main.Dispose();
        }
    }
}
