using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Common;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;

namespace MDIControler
{
    /// <summary>
    /// Keeps the workspace panels of the main window: each panel's form is an MDI child and so a
    /// document of the main window's tabbed view. The list keeps creation order, which is also the
    /// order the panels are saved in.
    /// </summary>
    public class MDIFormCtrl : IEventHandler
    {
        private IMdiParent _mdiParent;
        private IEventPublisher _publisher;
        private List<IChildPanel> _panelList = new List<IChildPanel>();

        public MDIFormCtrl(IMdiParent mdiParent)
        {
            _mdiParent = mdiParent;
        }

        private TabbedView View
        {
            get { return _mdiParent.GetDocManager().View as TabbedView; }
        }

        public void AddWindow(IChildPanel panel)
        {
            Form form = panel.GetForm();
            // Becoming an MDI child adds the form to the parent's MDI client, which gives the
            // tabbed view its document before Show returns.
            form.MdiParent = _mdiParent.GetForm();
            form.Show();
            _panelList.Add(panel);
        }

        public void RemoveForm(Form form)
        {
            _panelList.RemoveAll(p => p.GetForm() == form);
        }

        public void ClearAllForm()
        {
            _mdiParent.ClearForm();
            _panelList.Clear();
        }

        /// <summary>
        /// PanelsInfo with the tab groups' Orientation (enum value) and one Panel child per panel.
        /// </summary>
        public XmlNode GetPanelsXml(XmlDocument xmlDoc)
        {
            XmlElement panelsNode = xmlDoc.CreateElement("PanelsInfo");
            panelsNode.SetAttribute("Orientation", ((int)View.Orientation).ToString());
            foreach (IChildPanel panel in _panelList)
            {
                panel.SetPanelGroup(GetGroupIndex(panel.GetForm()));
                panelsNode.AppendChild(panel.GetPanelXml(xmlDoc));
            }
            return panelsNode;
        }

        /// <summary>
        /// After a load every document sits in the first group; this moves each one into the tab
        /// group its panel read from the file, creating the groups it needs.
        /// </summary>
        public void RelayoutMdiChildren()
        {
            TabbedView view = View;
            foreach (IChildPanel panel in _panelList)
            {
                Document doc = FindDocument(panel.GetForm());
                int nGroup = panel.GetPanelGroup();
                int nCur = GetGroupIndex(panel.GetForm());
                if (doc == null || nGroup == nCur)
                {
                    continue;
                }
                view.DocumentGroups[nCur].Items.Remove(doc);
                while (view.DocumentGroups.Count <= nGroup)
                {
                    view.DocumentGroups.Add(new DocumentGroup());
                }
                view.DocumentGroups[nGroup].Items.Add(doc);
            }
            view.DocumentGroups.RemoveAll(g => g.Items.Count == 0 && view.DocumentGroups.Count > 1);
            // Setting the orientation redraws the tabs.
            view.Orientation = view.Orientation;
        }

        /// <summary>
        /// The tab menu's window manager: lists the panels; a remark edited here is sent to its
        /// panel.
        /// </summary>
        public void ShowManagerForm()
        {
            Form dlg = new Form();
            dlg.Text = "窗口管理器";
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.Size = new Size(460, 320);
            dlg.MinimizeBox = dlg.MaximizeBox = false;
            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.Columns.Add("Name", "名称");
            grid.Columns.Add("Type", "类型");
            grid.Columns.Add("Remark", "备注");
            grid.Columns[0].ReadOnly = grid.Columns[1].ReadOnly = true;
            foreach (IChildPanel panel in _panelList)
            {
                grid.Rows.Add(panel.GetForm().Text, panel.GetPanelType() == "Data" ? "数据面板" : "控件面板", panel.GetPanelRemark());
            }
            Button btnOk = new Button();
            btnOk.Text = "确定";
            btnOk.Dock = DockStyle.Bottom;
            btnOk.DialogResult = DialogResult.OK;
            dlg.Controls.Add(grid);
            dlg.Controls.Add(btnOk);
            dlg.AcceptButton = btnOk;
            if (dlg.ShowDialog(_mdiParent.GetForm()) == DialogResult.OK)
            {
                grid.EndEdit();
                for (int i = 0; i < _panelList.Count; i++)
                {
                    string remark = Convert.ToString(grid.Rows[i].Cells[2].Value);
                    if (remark != (_panelList[i].GetPanelRemark() ?? ""))
                    {
                        _publisher.Publish(this, PublicEventType.MSG_SETPANELREMARK, _panelList[i].GetForm(), remark);
                    }
                }
            }
            dlg.Dispose();
        }

        private Document FindDocument(Form form)
        {
            foreach (BaseDocument doc in View.Documents)
            {
                if (doc.Form == form)
                {
                    return doc as Document;
                }
            }
            return null;
        }

        /// <summary>
        /// The index of the tab group that shows the form; a floating form counts as group 0.
        /// </summary>
        private int GetGroupIndex(Form form)
        {
            int nIndex = View.DocumentGroups.FindIndex(g => g.Items.Exists(d => d.Form == form));
            return nIndex < 0 ? 0 : nIndex;
        }

        private void ActivatePanel(Form form)
        {
            // Activating an MDI child makes the tabbed view show its document as the active tab.
            form.Show();
            form.BringToFront();
            form.Activate();
        }

        #region IEventHandler 成员

        public void SetEventPublisher(IEventPublisher EventPublisher)
        {
            _publisher = EventPublisher;
        }

        public uint OnEvent(PublicEventType nEventID, IEventHandler sender, ref object wParam, ref object lParam)
        {
            switch (nEventID)
            {
                case PublicEventType.SELECT_HarmCTRLVIEW:
                    // wParam is the panel's name, which is its form's caption.
                    foreach (IChildPanel panel in _panelList)
                    {
                        if (panel.GetForm().Text == wParam as string)
                        {
                            ActivatePanel(panel.GetForm());
                            break;
                        }
                    }
                    break;
                case PublicEventType.MSG_OPENDATAPANEL:
                    if (wParam is Form)
                    {
                        ActivatePanel((Form)wParam);
                    }
                    break;
                case PublicEventType.HMIPageListWhithoutCurHMIPage:
                    // The data panels a gauge's curve can be shown in.
                    List<string> names = wParam as List<string>;
                    foreach (IChildPanel panel in _panelList)
                    {
                        if (names != null && panel.GetPanelType() == "Data")
                        {
                            names.Add(panel.GetForm().Text);
                        }
                    }
                    break;
            }
            return 0;
        }

        #endregion
    }
}
