// Stand-in for the vendor's editor settings (Repository), editor helper types (Controls) and mask settings (Mask).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Mask
{
    public enum AutoCompleteType { Default }
    public enum MaskType { None, Numeric, RegEx }

    // Mask settings; text editors refuse typed characters and pasted text that the mask does not allow.
    public class MaskProperties
    {
        // Numeric "d": digits; other Numeric: a sign, digits and a decimal point; RegEx: a text matching the
        // expression, or an empty text while typing (the start of any value the expressions in use allow).
        internal bool Allows(string text)
        {
            if (MaskType == MaskType.Numeric) return Regex.IsMatch(text, EditMask == "d" ? @"^\d*$" : @"^-?\d*\.?\d*$");
            return MaskType != MaskType.RegEx || text.Length == 0 || Regex.IsMatch(text, "^(?:" + EditMask + ")$");
        }
        internal void Apply(TextBox tb)
        {
            Func<string, bool> refused = s => !Allows(tb.Text.Remove(tb.SelectionStart, tb.SelectionLength).Insert(tb.SelectionStart, s));
            tb.KeyPress += (o, e) => { if (!char.IsControl(e.KeyChar) && refused(e.KeyChar.ToString())) e.Handled = true; };
            tb.KeyDown += (o, e) => { if ((e.KeyData == (Keys.Control | Keys.V) || e.KeyData == (Keys.Shift | Keys.Insert)) && refused(Clipboard.GetText())) e.Handled = e.SuppressKeyPress = true; };
        }

        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public AutoCompleteType AutoComplete { get; set; }
        /// <summary>
        /// BeepOnError, PlaceHolder, ShowPlaceHolders and UseMaskAsDisplayFormat are only stored:
        /// this stub never beeps on refused input or shows placeholders, unlike DevExpress when
        /// these are set.
        /// </summary>
        public bool BeepOnError { get; set; }
        public bool IgnoreMaskBlank { get; set; } = true;
        public char PlaceHolder { get; set; } = '_';
        public bool SaveLiteral { get; set; } = true;
        public bool ShowPlaceHolders { get; set; } = true;
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple }
    public enum ButtonPredefines { Combo }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class EditorButton
    {
        public EditorButton() { }
        /// <summary>
        /// The kind is ignored in this stub; DevExpress sets the button's Kind from it.
        /// </summary>
        public EditorButton(ButtonPredefines kind) { }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
    }

    // Items of a combo box; tells its owner when the list changes.
    public class ComboBoxItemCollection : Collection<object>
    {
        internal event EventHandler Changed;
        public void AddRange(object[] items) { foreach (var i in items) Items.Add(i); OnChanged(); }
        protected override void InsertItem(int index, object item) { base.InsertItem(index, item); OnChanged(); }
        protected override void SetItem(int index, object item) { base.SetItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum ScrollThumbStyle { ArrowDownRight }

    // Editor settings shared by editors, tree list columns, bar edit items and grid rows.
    // CreateEditor() gives a plain WinForms control editing a value; GetEditorValue/SetEditorValue read/write it;
    // EditValueChanged is raised (sender = that control) when the user changes it.
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public event EventHandler EditValueChanged;
        internal event EventHandler Changed;
        public virtual void BeginInit() { }
        public virtual void EndInit() { OnChanged(); }
        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
        protected void RaiseEditValueChanged(object editor) { EditValueChanged?.Invoke(editor, EventArgs.Empty); }

        public virtual Control CreateEditor()
        {
            var tb = new TextBox { BorderStyle = BorderStyle.FixedSingle };
            tb.TextChanged += (s, e) => RaiseEditValueChanged(s);
            return tb;
        }
        public virtual object GetEditorValue(Control editor) { return editor.Text; }
        public virtual void SetEditorValue(Control editor, object value) { editor.Text = value == null ? "" : value.ToString(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength;
        public MaskProperties Mask { get; } = new MaskProperties();
        /// <summary>
        /// DisplayFormat and EditFormat are only stored, so editors here show the raw text;
        /// DevExpress formats the value with them.
        /// </summary>
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public int MaxLength { get { return maxLength; } set { maxLength = value; OnChanged(); } }
        /// <summary>
        /// NullValuePrompt is only stored: an empty editor here shows nothing, whereas DevExpress
        /// draws the prompt text in it.
        /// </summary>
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public override Control CreateEditor()
        {
            var tb = (TextBox)base.CreateEditor();
            if (maxLength > 0) tb.MaxLength = maxLength;
            Mask.Apply(tb);
            return tb;
        }
        // A Numeric-masked editor cleared as a whole holds no value (null), not an empty text.
        public override object GetEditorValue(Control editor) { return Mask.MaskType == MaskType.Numeric && editor.Text.Length == 0 ? null : editor.Text; }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles style;
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get { return style; } set { style = value; OnChanged(); } }
        public event EventHandler Click;
        /// <summary>
        /// The editor made here is a plain TextBox with no buttons drawn; DevExpress shows the
        /// Buttons collection beside the text.
        /// </summary>
        public override Control CreateEditor()
        {
            var tb = (TextBox)base.CreateEditor();
            if (style != TextEditStyles.Standard) tb.ReadOnly = true;
            tb.Click += (s, e) => Click?.Invoke(s, e);
            return tb;
        }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox() { Items.Changed += (s, e) => OnChanged(); }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public RepositoryItemComboBox Properties => this;
        public override Control CreateEditor()
        {
            var cb = new ComboBox { DropDownStyle = TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList };
            foreach (object o in Items) cb.Items.Add(o);
            cb.SelectedIndexChanged += (s, e) => RaiseEditValueChanged(s);
            if (cb.DropDownStyle == ComboBoxStyle.DropDown) cb.TextUpdate += (s, e) => RaiseEditValueChanged(s);
            return cb;
        }
        public override object GetEditorValue(Control editor)
        {
            var cb = (ComboBox)editor;
            return cb.SelectedIndex >= 0 ? cb.SelectedItem : cb.Text;
        }
        public override void SetEditorValue(Control editor, object value)
        {
            var cb = (ComboBox)editor;
            int i = value == null ? -1 : cb.Items.IndexOf(value);
            if (i < 0 && value != null) { i = cb.FindStringExact(value.ToString()); }
            if (i < 0 && value != null && cb.DropDownStyle == ComboBoxStyle.DropDownList) i = cb.Items.Add(value);
            cb.SelectedIndex = i;
            if (i < 0) cb.Text = value == null ? "" : value.ToString();
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public string Caption { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public event EventHandler CheckedChanged;
        internal void OnCheckedChanged(object editor) { CheckedChanged?.Invoke(editor, EventArgs.Empty); }
        public override Control CreateEditor()
        {
            var cb = new CheckBox { Text = Caption, AutoSize = true };
            cb.CheckedChanged += (s, e) => { CheckedChanged?.Invoke(s, e); RaiseEditValueChanged(s); };
            return cb;
        }
        public override object GetEditorValue(Control editor) { return ((CheckBox)editor).Checked; }
        public override void SetEditorValue(Control editor, object value) { ((CheckBox)editor).Checked = value is bool b ? b : value != null && bool.TryParse(value.ToString(), out b) && b; }
    }

    public class RepositoryItemZoomTrackBar : RepositoryItem
    {
        public BorderStyles BorderStyle { get; set; }
        public bool HighlightSelectedRange { get; set; }
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 10;
        public int SmallChange { get; set; } = 1;
        public int LargeChange { get; set; } = 5;
        public ScrollThumbStyle ScrollThumbStyle { get; set; }
        public event ChangingEventHandler EditValueChanging;
        class ZoomBar : TrackBar { public int Last; }
        public override Control CreateEditor()
        {
            var tb = new ZoomBar { SmallChange = SmallChange, LargeChange = LargeChange, TickStyle = TickStyle.None, AutoSize = false, Height = 24 };
            tb.SetRange(Minimum, Maximum);
            tb.Last = tb.Value;
            tb.ValueChanged += (s, e) =>
            {
                if (tb.Value == tb.Last) return;
                var a = new ChangingEventArgs(tb.Last, tb.Value);
                EditValueChanging?.Invoke(s, a);
                if (a.Cancel) { tb.Value = tb.Last; return; }
                tb.Last = tb.Value;
                RaiseEditValueChanged(s);
            };
            return tb;
        }
        public override object GetEditorValue(Control editor) { return ((TrackBar)editor).Value; }
        public override void SetEditorValue(Control editor, object value)
        {
            var tb = (ZoomBar)editor;
            tb.Last = Math.Max(tb.Minimum, Math.Min(tb.Maximum, Convert.ToInt32(value)));
            tb.Value = tb.Last;
        }
    }
}
