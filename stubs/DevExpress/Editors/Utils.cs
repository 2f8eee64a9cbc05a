// Stand-in for the vendor's Utils, Utils.Menu, LookAndFeel, Skins and UserSkins types (plain WinForms, skins accepted as no-ops).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

// Namespaces the code imports without using a type from them (a type makes them exist in the assembly).
namespace DevExpress.Data { class NamespaceMarker { } }
namespace DevExpress.XtraEditors.ViewInfo { class NamespaceMarker { } }
namespace DevExpress.XtraBars.Ribbon.Gallery { class NamespaceMarker { } }
namespace DevExpress.XtraTreeList.ViewInfo { class NamespaceMarker { } }

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public static readonly UserLookAndFeel Default = new UserLookAndFeel();
        /// <summary>
        /// Does nothing in this stub; DevExpress switches the application's default skin to the
        /// named one.
        /// </summary>
        public void SetSkinStyle(string skinName) { }
    }
}

namespace DevExpress.Skins
{
    /// <summary>
    /// EnableFormSkins and the Register methods below are empty in this stub; DevExpress uses them
    /// to skin form title bars and to make the extra skins available.
    /// </summary>
    public static class SkinManager { public static void EnableFormSkins() { } }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins { public static void Register() { } }
    public static class OfficeSkins { public static void Register() { } }
}

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum FormatType { None, Custom }
    public enum HorzAlignment { Near, Center }
    public enum Locations { Top }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions { public HorzAlignment HAlignment { get; set; } }

    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }
    }

    // Appearance settings; Changed lets the owning control apply Font/colours.
    public class AppearanceObject
    {
        Font font; Color backColor;
        public event EventHandler Changed;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public LinearGradientMode GradientMode { get; set; }
        public Image Image { get; set; }
        public Image DisabledImage { get; set; }
        public Image HoverImage { get; set; }
        public Image PressedImage { get; set; }
        public Font Font { get { return font; } set { font = value; Options.UseFont = value != null; OnChanged(); } }
        public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = !value.IsEmpty; OnChanged(); } }
        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        // Applies the used settings to a control (called by the owners on Changed).
        public void ApplyTo(Control c)
        {
            if (font != null) c.Font = font;
            if (!backColor.IsEmpty) c.BackColor = backColor;
        }
    }

    // Serializable image list payload (PNG bytes) that a .resx can carry for ImageCollection.ImageStream.
    [Serializable]
    public class ImageCollectionStreamer
    {
        readonly List<byte[]> data = new List<byte[]>();
        public Image[] GetImages()
        {
            var list = new List<Image>();
            foreach (byte[] b in data) list.Add(new Bitmap(new MemoryStream(b)));
            return list.ToArray();
        }
    }

    // Image list component (on an ImageList): Images[i], Images.SetKeyName, ImageSize, ImageStream.
    public class ImageCollection : Component, ISupportInitialize
    {
        readonly ImageList list = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
        public ImageCollection(IContainer container) { container?.Add(this); }
        public ImageList.ImageCollection Images => list.Images;
        public Size ImageSize { get { return list.ImageSize; } set { list.ImageSize = value; } }
        public ImageCollectionStreamer ImageStream
        {
            set { list.Images.Clear(); if (value != null) list.Images.AddRange(value.GetImages()); }
        }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void Dispose(bool disposing) { if (disposing) list.Dispose(); base.Dispose(disposing); }
    }
}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public string Caption { get; set; }
        public bool BeginGroup { get; set; }
        public event EventHandler Click;
        public void PerformClick() { Click?.Invoke(this, EventArgs.Empty); }
    }

    public class DXMenuItemCollection : Collection<DXMenuItem> { }

    // Popup menu data; ToContextMenu() materialises it for showing.
    public class DXPopupMenu
    {
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
        public ContextMenuStrip ToContextMenu()
        {
            var cms = new ContextMenuStrip();
            foreach (DXMenuItem it in Items)
            {
                if (it.BeginGroup && cms.Items.Count > 0) cms.Items.Add(new ToolStripSeparator());
                var mi = new ToolStripMenuItem(it.Caption);
                mi.Click += (s, e) => it.PerformClick();
                cms.Items.Add(mi);
            }
            return cms;
        }
    }
}
