/*
 * A fixed tool-window dialog that lists marks parsed from an XML string and returns the ID of the
 * one the user picks. The string is read in the Load handler: each child of the MaskManager
 * element becomes a row holding a running number, the element name, its POS value shown with an "
 * s" suffix, REMARK and ID. The ID column is not made visible. OK or a double-click on a row
 * stores the selected row's ID in SelMarkID. GetXml writes the rows back as elements that keep
 * only the name and REMARK.
 */
namespace WorkSpaceMoudel
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using System.Xml;

    public class TipMagForm : XtraForm
    {
        private IContainer components;
        private uint _selMarkID;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        private TreeListColumn idColumn;
        private TreeListColumn nameColumn;
        private TreeListColumn remarkColumn;
        private TreeListColumn seqColumn;
        private TreeList tipList;
        private TreeListColumn timeColumn;

        public uint SelMarkID
        {
            get { return _selMarkID; }
        }
        private string _strXml="";

        public TipMagForm(string strXml)
        {
            InitializeComponent();
            _strXml = strXml;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no selected row, _selMarkID keeps its previous value, 0 for a new form.
            if (tipList.Selection.Count > 0)
                _selMarkID = Convert.ToUInt32( tipList.Selection[0].GetValue(idColumn));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tipList = new TreeList();
            seqColumn = new TreeListColumn();
            nameColumn = new TreeListColumn();
            timeColumn = new TreeListColumn();
            remarkColumn = new TreeListColumn();
            idColumn = new TreeListColumn();
            btnOK = new SimpleButton();
            btnCancel = new SimpleButton();
            ((ISupportInitialize)(tipList)).BeginInit();
            SuspendLayout();
            tipList.Columns.AddRange(new TreeListColumn[] { seqColumn, nameColumn, timeColumn, remarkColumn, idColumn });
            tipList.Location = new Point(12, 12);
            tipList.Name = "tipList";
            tipList.OptionsMenu.EnableColumnMenu = false;
            tipList.OptionsMenu.EnableFooterMenu = false;
            tipList.OptionsView.ShowButtons = false;
            tipList.OptionsView.ShowIndicator = false;
            tipList.OptionsView.ShowRoot = false;
            tipList.Size = new Size(378, 191);
            tipList.TabIndex = 0;
            tipList.MouseDoubleClick += new MouseEventHandler(tipList_MouseDoubleClick);
            seqColumn.Caption = "序号";
            seqColumn.FieldName = "序号";
            seqColumn.MinWidth = 40;
            seqColumn.Name = "seqColumn";
            seqColumn.OptionsColumn.AllowEdit = false;
            seqColumn.OptionsColumn.AllowFocus = false;
            seqColumn.OptionsColumn.AllowMove = false;
            seqColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            seqColumn.OptionsColumn.ReadOnly = true;
            seqColumn.OptionsColumn.ShowInCustomizationForm = false;
            seqColumn.Visible = true;
            seqColumn.VisibleIndex = 0;
            seqColumn.Width = 50;
            nameColumn.Caption = "名称";
            nameColumn.FieldName = "名称";
            nameColumn.MinWidth = 40;
            nameColumn.Name = "nameColumn";
            nameColumn.OptionsColumn.AllowEdit = false;
            nameColumn.OptionsColumn.AllowFocus = false;
            nameColumn.OptionsColumn.AllowMove = false;
            nameColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            nameColumn.OptionsColumn.ReadOnly = true;
            nameColumn.OptionsColumn.ShowInCustomizationForm = false;
            nameColumn.Visible = true;
            nameColumn.VisibleIndex = 1;
            nameColumn.Width = 50;
            timeColumn.Caption = "位置";
            timeColumn.FieldName = "位置";
            timeColumn.Format.FormatString = "{0} s";
            timeColumn.Format.FormatType = FormatType.Custom;
            timeColumn.MinWidth = 40;
            timeColumn.Name = "timeColumn";
            timeColumn.OptionsColumn.AllowEdit = false;
            timeColumn.OptionsColumn.AllowFocus = false;
            timeColumn.OptionsColumn.AllowMove = false;
            timeColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            timeColumn.OptionsColumn.ReadOnly = true;
            timeColumn.OptionsColumn.ShowInCustomizationForm = false;
            timeColumn.Visible = true;
            timeColumn.VisibleIndex = 2;
            remarkColumn.Caption = "备注";
            remarkColumn.FieldName = "备注";
            remarkColumn.MinWidth = 40;
            remarkColumn.Name = "remarkColumn";
            remarkColumn.OptionsColumn.AllowMove = false;
            remarkColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            remarkColumn.OptionsColumn.ShowInCustomizationForm = false;
            remarkColumn.Visible = true;
            remarkColumn.VisibleIndex = 3;
            remarkColumn.Width = 140;
            idColumn.Caption = "ID";
            idColumn.FieldName = "ID";
            idColumn.Name = "idColumn";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(225, 213);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 1;
            btnOK.Text = "确定";
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(315, 213);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "取消";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(402, 248);
            base.Controls.Add(btnCancel);
            base.Controls.Add(btnOK);
            base.Controls.Add(tipList);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "TipMagForm";
            this.Text = "更多标签";
            base.Load += new EventHandler(TipMagForm_Load);
            ((ISupportInitialize)(tipList)).EndInit();
            base.ResumeLayout(false);
        }

        private void TipMagForm_Load(object sender, EventArgs e)
        {
            SetXml();
        }

        private void SetXml()
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(_strXml);
            this.tipList.BeginUpdate();
            this.tipList.ClearNodes();
            
            XmlNode markManager = doc.SelectSingleNode("MaskManager");
            int seq =1;
            // Every child element must carry POS, REMARK and ID attributes; rows are numbered from
            // 1 in document order.
            foreach( XmlNode node in markManager.ChildNodes)
            {
                double pos = Convert.ToDouble(node.Attributes["POS"].Value);
                this.tipList.AppendNode(new object[] { seq.ToString(), node.Name, pos, node.Attributes["REMARK"].Value,node.Attributes["ID"].Value}, null);
                seq++;
            }

            this.tipList.EndUpdate();
        }

        public string GetXml()
        {
            // An empty list yields an empty string rather than a document with an empty
            // MaskManager element.
            if( this.tipList.Nodes.Count == 0)
            {
                return "";
            }
            //xml model:<?xml version='1.0' encoding='gb2312'?> <MaskManager><SC1 REMARK=''/></MaskManager>
            XmlDocument retXml = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = retXml.CreateXmlDeclaration("1.0", "gb2312", null);
            retXml.AppendChild(xmldecl);
            XmlNode manangNode = retXml.CreateElement("", "MaskManager", "");
            retXml.AppendChild(manangNode);
            foreach( TreeListNode node in tipList.Nodes)
            {
                // Element names come from the name column, which holds the source element names,
                // so they stay valid XML names; POS and ID are not written back.
                XmlElement el = retXml.CreateElement(node.GetValue(nameColumn).ToString());
                el.SetAttribute("REMARK",node.GetValue(remarkColumn).ToString());
                manangNode.AppendChild(el);
            }

            return retXml.OuterXml;
        }

        private void tipList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TreeListHitInfo hitInfo = this.tipList.CalcHitInfo(e.Location);
            
                if (hitInfo.Node != null)
                {
                    // PerformClick runs btnOK_Click to store the ID and, through the button's
                    // DialogResult, ends a modal dialog with OK.
                    this.btnOK.PerformClick();
                }
            
        }
    }
}
