// Stand-in for the vendor's skinnable form: a plain Form with an Appearance (BackColor applied).
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        public XtraForm() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        // Mono raises VisibleChanged when a child form is taken out of its parent; .NET does not.
        protected override void OnVisibleChanged(System.EventArgs e) { if (!TopLevel && Parent == null) return; base.OnVisibleChanged(e); }
    }
}
