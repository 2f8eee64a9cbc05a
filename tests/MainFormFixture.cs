/*
 * Builds the main window the way Program starts it and gives tests ways to drive it as a user
 * would. The static constructor sends HOME and the registry into one scratch folder before any
 * Form1 exists. Start shows a Form1, records it in Forms and runs the message loop so its timers
 * and docks settle. Get and Call reach private members by reflection. Click, ToolBox, OnDialog and
 * FileDialog build on those helpers to press ribbon items, drag toolbox entries and answer modal
 * dialogs. Every helper that changes the UI pumps the loop afterwards, so assertions see the
 * updated state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CANCustomAnalyse;
using Common;
using ControlMoudle;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;

namespace Tests
{
    /// <summary>
    /// 001's main window as Program starts it, with helpers that click, drag and answer dialogs as a
    /// user would. HOME and the Mono registry point at a scratch folder (if no earlier test used the
    /// registry already).
    /// </summary>
    public class MainFormFixture : IDisposable
    {
        /// <summary>
        /// Static, so every test in the process shares one scratch folder; a fresh GUID per run
        /// keeps runs apart.
        /// </summary>
        public static readonly string Scratch = Path.Combine(Path.GetTempPath(), "t001-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Holds every window Start created; the first is Main, and Dispose closes them all.
        /// </summary>
        public readonly List<Form1> Forms = new List<Form1>();

        /// <summary>
        /// Runs once, before the first fixture instance, so the variables are set before any Form1
        /// reads HOME or the registry.
        /// </summary>
        static MainFormFixture()
        {
            Directory.CreateDirectory(Scratch);
            Environment.SetEnvironmentVariable("HOME", Scratch);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Scratch, "reg"));
        }

        public Form1 Main { get { return Forms[0]; } }

        public MainFormFixture() { Start(); }

        public Form1 Start()
        {
            var f = new Form1();
            f.Show();
            Forms.Add(f);
            // Lets the new window finish its load-time work and first timer ticks before a test
            // inspects it.
            Pump();
            return f;
        }

        public void Dispose()
        {
            foreach (var f in Forms) f.Dispose();
        }

        /// <summary>
        /// Spins the WinForms loop for at least ms milliseconds, sleeping 10 ms between passes; the
        /// do-while makes one pass even when ms is 0.
        /// </summary>
        public static void Pump(int ms = 300)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            do { Application.DoEvents(); System.Threading.Thread.Sleep(10); } while (DateTime.Now < end);
        }

        /// <summary>
        /// Walks from the runtime type up through each base type, because a private member of a
        /// base class is not returned when the derived type is queried. At each level a field wins
        /// over a property of the same name, and the value is cast to T, which throws if the type
        /// is wrong.
        /// </summary>
        public static T Get<T>(object o, string name)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(o);
                var p = t.GetProperty(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (p != null) return (T)p.GetValue(o);
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        /// <summary>
        /// Matches by name and argument count only, not by parameter types, searching from the most
        /// derived type upwards. Null arguments therefore pass, and the first candidate found is
        /// invoked.
        /// </summary>
        public static object Call(object o, string name, params object[] args)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var m = t.GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
                if (m != null) return m.Invoke(o, args);
            }
            throw new MissingMethodException(o.GetType().Name, name);
        }

        public T F<T>(string name) { return Get<T>(Main, name); }

        /// <summary>
        /// The tabbed view that hosts the MDI panels as tabs; Docs and Doc read their forms from
        /// it.
        /// </summary>
        public TabbedView View { get { return F<TabbedView>("tabbedView1"); } }
        public EventPublisher Bus { get { return F<EventPublisher>("_enentPubliser"); } }
        /// <summary>
        /// Lists only the documents in View.Documents; a floated document is not included (see
        /// TabsActivateFloatCloseAndOpenTheWindowManager).
        /// </summary>
        public List<Form> Docs { get { return View.Documents.Select(d => d.Form).ToList(); } }
        /// <summary>
        /// Finds the tab by its caption and throws if none has it.
        /// </summary>
        public Form Doc(string name) { return Docs.First(d => d.Text == name); }

        /// <summary>Clicks a ribbon item (a field of Form1, or any ribbon item by Name) once the timers have updated it.</summary>
        public void Click(string item)
        {
            Pump(150);
            // Checks only Form1's own non-public fields. Any other name is looked up among the
            // ribbon's Items by Name, which throws if nothing matches.
            BarItem it = Main.GetType().GetField(item, BindingFlags.NonPublic | BindingFlags.Instance) != null ? F<BarItem>(item)
                : F<DevExpress.XtraBars.Ribbon.RibbonControl>("ribbonControl").Items.First(i => i.Name == item);
            // Invokes PerformClick by reflection. If the click opens a modal dialog, this call
            // blocks until a handler armed with OnDialog closes it.
            Call(it, "PerformClick");
            Pump();
        }

        public void Activate(Form doc)
        {
            doc.Activate();
            Pump();
        }

        /// <summary>
        /// A control panel keeps its gauges in a private ArrayList in creation order; tests index
        /// it directly.
        /// </summary>
        public static ArrayList Gauges(Form ctrlPanelForm) { return Get<ArrayList>(ctrlPanelForm, "CtrlList"); }

        /// <summary>Drags a toolbox item onto the form's centre (drop==false: double-click instead).</summary>
        public void ToolBox(string itemName, Form target, bool drop = true)
        {
            // Raising the hot-tracked-link handler first makes the named item the link the toolbox
            // believes is under the mouse. The mouse handlers that follow act on that link.
            var tb = F<ToolBoxForm>("formToolbox");
            var nav = Get<Control>(tb, "navBarControl1");
            var link = new DevExpress.XtraNavBar.NavBarItemLink(Get<DevExpress.XtraNavBar.NavBarItem>(tb, itemName));
            Call(tb, "navBarControl1_HotTrackedLinkChanged", nav, new DevExpress.XtraNavBar.NavBarLinkEventArgs(link));
            var at = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            var rc = target.RectangleToScreen(target.ClientRectangle);
            // The target's centre is turned into the nav bar's client coordinates, so the move and
            // up events land outside the bar, where the toolbox treats them as a drop.
            var pt = nav.PointToClient(new Point(rc.X + rc.Width / 2, rc.Y + rc.Height / 2));
            var over = new MouseEventArgs(MouseButtons.Left, 1, pt.X, pt.Y, 0);
            Call(tb, "navBarControl1_MouseDown", nav, at);
            if (drop)
            {
                Call(tb, "navBarControl1_MouseMove", nav, over);
                Call(tb, "navBarControl1_MouseUp", nav, over);
            }
            else
            {
                // Replays a real double-click sequence (up, down, double-click, up) after the
                // initial down, so the toolbox sees a complete press before the double-click.
                Call(tb, "navBarControl1_MouseUp", nav, at);
                Call(tb, "navBarControl1_MouseDown", nav, at);
                Call(tb, "navBarControl1_MouseDoubleClick", nav, at);
                Call(tb, "navBarControl1_MouseUp", nav, at);
            }
            Pump();
        }

        /// <summary>Acts on the next shown window titled <paramref name="title"/> (null: any file dialog) once it shows.</summary>
        public static void OnDialog(string title, Action<Form> act)
        {
            // With a null title, the match is on the form's type name instead of its caption.
            OnDialog(f => title == null ? f.GetType().Name == "DialogForm" : f.Text == title, act);
        }

        public static void OnDialog(Func<Form, bool> match, Action<Form> act)
        {
            // A WinForms timer ticks on the UI thread, and it keeps ticking inside the modal loop
            // that a dialog's ShowDialog runs. It must therefore be armed before the click that
            // opens the dialog.
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // ToArray takes a snapshot, because act may open or close forms while OpenForms is
                // being read.
                var f = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(x => x.Visible && match(x));
                if (f == null) return;
                // Stopping and disposing the timer before act runs makes the handler fire once,
                // even if act is slow or shows another window.
                t.Stop();
                t.Dispose();
                act(f);
            };
            t.Start();
        }

        /// <summary>
        /// Yields each control before its children, depth first, so First and Last follow the
        /// on-screen nesting order.
        /// </summary>
        public static IEnumerable<Control> All(Control c) { return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))); }

        /// <summary>
        /// The ampersand is stripped so a caption with a mnemonic marker still matches the plain
        /// button text; First throws if no button matches.
        /// </summary>
        public static void Press(Form dlg, string button) { All(dlg).OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick(); }

        /// <summary>Fills the file name of the next open/save dialog titled <paramref name="title"/> (null: any) and confirms it.</summary>
        public static void FileDialog(string title, string path)
        {
            OnDialog(title, f =>
            {
                // Takes the last combo box of exactly type ComboBox whose text holds no "(*."
                // pattern, which skips the file-type filter box.
                All(f).OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("(*.")).Text = path;
                // Presses Save when the dialog has a Save button and Open otherwise, so one helper
                // serves both kinds of dialog.
                Press(f, All(f).OfType<Button>().Any(b => b.Text.Replace("&", "") == "Save") ? "Save" : "Open");
            });
        }

        /// <summary>
        /// Pumps first because the title is refreshed by the window's own timers after a change.
        /// </summary>
        public string Title { get { Pump(); return Main.Text; } }
    }
}
