// Stand-in for the vendor's editor controls (text, combo, memo, label, button, group, split container) on plain WinForms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum SplitFixedPanel { Panel1, Panel2 }

    // Single-line editor: EditValue mirrors Text (null when a Numeric mask leaves it empty); EditValueChanging (cancelable) and EditValueChanged are raised.
    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            props.Changed += (s, e) => MaxLength = props.MaxLength > 0 ? props.MaxLength : 32767;
            props.Appearance.Changed += (s, e) => props.Appearance.ApplyTo(this);
            props.Mask.Apply(this);
        }
        readonly RepositoryItemTextEdit props = new RepositoryItemTextEdit();
        public RepositoryItemTextEdit Properties => props;
        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;
        public object EditValue
        {
            get { return props.GetEditorValue(this); }
            set
            {
                string s = value == null ? "" : value.ToString();
                if (s == Text) return;
                var a = new ChangingEventArgs(Text, value);
                EditValueChanging?.Invoke(this, a);
                // A handler that changes the args' NewValue has no effect in this stub, because
                // the text assigned is the one taken before the event; DevExpress assigns the
                // changed NewValue.
                if (!a.Cancel) Text = s;
            }
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); EditValueChanged?.Invoke(this, EventArgs.Empty); }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() { Multiline = true; AcceptsReturn = true; ScrollBars = ScrollBars.Vertical; }
    }

    // Drop-down editor over Properties.Items; DisableTextEditor/HideTextEditor block typing but any EditValue is shown.
    public class ComboBoxEdit : ComboBox
    {
        readonly RepositoryItemComboBox props = new RepositoryItemComboBox();
        object value;
        bool setting;
        public ComboBoxEdit()
        {
            props.Changed += (s, e) => SyncItems();
            props.Appearance.Changed += (s, e) => props.Appearance.ApplyTo(this);
        }
        public RepositoryItemComboBox Properties => props;
        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;
        bool TypingBlocked => props.TextEditStyle != TextEditStyles.Standard;
        void SyncItems()
        {
            if (props.MaxLength > 0) MaxLength = props.MaxLength;
            bool same = Items.Count == props.Items.Count;
            for (int i = 0; same && i < Items.Count; i++) same = Equals(Items[i], props.Items[i]);
            if (same) return;
            setting = true;
            BeginUpdate(); Items.Clear(); foreach (object o in props.Items) Items.Add(o); EndUpdate();
            ShowValue();
            setting = false;
        }
        void ShowValue()
        {
            int i = value == null ? -1 : Items.IndexOf(value);
            if (i < 0 && value != null) i = FindStringExact(value.ToString());
            if (SelectedIndex != i) SelectedIndex = i;
            string s = value == null ? "" : value.ToString();
            if (Text != s) Text = s;
        }
        public object EditValue
        {
            get { return value; }
            set
            {
                if (Equals(value, this.value)) return;
                var a = new ChangingEventArgs(this.value, value);
                EditValueChanging?.Invoke(this, a);
                if (a.Cancel) return;
                // As in TextEdit, a NewValue changed by an EditValueChanging handler is ignored in
                // this stub; DevExpress stores the changed value.
                this.value = value;
                setting = true; ShowValue(); setting = false;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        void UserChanged()
        {
            if (setting) return;
            object v = SelectedIndex >= 0 ? SelectedItem : Text;
            if (Equals(v, value)) return;
            value = v;
            // User edits raise only EditValueChanged in this stub, with no EditValueChanging
            // first; DevExpress raises EditValueChanging before user changes as well, so they can
            // be cancelled.
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
        protected override void OnSelectedIndexChanged(EventArgs e) { base.OnSelectedIndexChanged(e); UserChanged(); }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); if (!setting && Text != (value == null ? "" : value.ToString())) UserChanged(); }
        protected override void OnKeyPress(KeyPressEventArgs e) { base.OnKeyPress(e); if (TypingBlocked) e.Handled = true; }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (TypingBlocked && (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)) e.Handled = e.SuppressKeyPress = true;
        }
        protected override void OnClick(EventArgs e) { base.OnClick(e); if (TypingBlocked && Enabled) DroppedDown = true; }
    }

    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class SimpleButton : Button
    {
        public SimpleButton() { UseVisualStyleBackColor = true; Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SplitGroupPanel : Panel
    {
        public int MinSize { get; set; }
    }

    // Two panels side by side (Horizontal) or stacked, with a draggable splitter; SplitterPosition is the size of the fixed panel.
    public class SplitContainerControl : Control, ISupportInitialize
    {
        const int Bar = 6;
        int position = 100;
        bool horizontal = true, dragging;
        SplitFixedPanel fixedPanel = SplitFixedPanel.Panel1;
        public SplitContainerControl()
        {
            Panel1 = new SplitGroupPanel(); Panel2 = new SplitGroupPanel();
            Controls.Add(Panel1); Controls.Add(Panel2);
        }
        public SplitGroupPanel Panel1 { get; }
        public SplitGroupPanel Panel2 { get; }
        public bool Horizontal { get { return horizontal; } set { horizontal = value; PerformLayout(); } }
        public SplitFixedPanel FixedPanel { get { return fixedPanel; } set { fixedPanel = value; PerformLayout(); } }
        public int SplitterPosition { get { return position; } set { position = value; PerformLayout(); } }
        int Length => horizontal ? ClientSize.Width : ClientSize.Height;
        public void BeginInit() { }
        public void EndInit() { PerformLayout(); }
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int len = Length;
            int p1 = fixedPanel == SplitFixedPanel.Panel2 ? len - Bar - position : position;
            p1 = Math.Max(Math.Min(p1, len - Bar - Panel2.MinSize), Panel1.MinSize);
            p1 = Math.Max(0, Math.Min(p1, len - Bar));
            int p2 = Math.Max(0, len - p1 - Bar);
            Size cs = ClientSize;
            if (horizontal) { Panel1.SetBounds(0, 0, p1, cs.Height); Panel2.SetBounds(p1 + Bar, 0, p2, cs.Height); }
            else { Panel1.SetBounds(0, 0, cs.Width, p1); Panel2.SetBounds(0, p1 + Bar, cs.Width, p2); }
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Cursor = horizontal ? Cursors.VSplit : Cursors.HSplit;
            if (!dragging) return;
            int p1 = horizontal ? e.X : e.Y;
            SplitterPosition = fixedPanel == SplitFixedPanel.Panel2 ? Length - Bar - p1 : p1;
        }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); dragging = e.Button == MouseButtons.Left; }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); dragging = false; }
        protected override void OnResize(EventArgs e) { base.OnResize(e); PerformLayout(); }
    }
}
