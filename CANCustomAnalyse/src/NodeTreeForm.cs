/*
 * Keeps the gauges of every loaded panel and shows them in a tree under one root node, in one of
 * three layouts picked from a toolbar. Data arrives through OnEvent as ADDCTRLNODE pairs of panel
 * name and gauge list; each pair is stored in _treeNodeList and the whole tree is rebuilt from the
 * stored pairs for the current layout. Selecting or double-clicking a control node recovers its
 * panel and control names and publishes them through _publisher, so SetEventPublisher must be
 * called before the user can select. NEWMESSAGE and CLOSEMESSAGE empty both the stored pairs and
 * the tree.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ControlMoudle;
using WorkSpaceMoudel;
using Common;
using DevExpress.XtraBars;

namespace CANCustomAnalyse
{
    public class NodeTreeForm : Form, IEventHandler
    {
        /// <summary>
        /// Current layout; ResetTreeList and the name parsing in GetSelNodeNames both branch on it,
        /// so it must match what is shown.
        /// </summary>
        private NodeShowType _nodeShowType;
        /// <summary>
        /// Maps each GaugeType to its caption and image index; filled lazily on the first lookup by
        /// GetTypeName or GetImageIndex.
        /// </summary>
        private Hashtable _typeNameTable;
        /// <summary>
        /// Fixed top node at level 0; rebuilds clear only its children, never the node itself.
        /// </summary>
        private TreeNode _rootNode;
        /// <summary>
        /// Every stored KeyValuePair of panel name and ArrayList of GaugeBase, in arrival order; it
        /// is the only source the tree is rebuilt from.
        /// </summary>
        private ArrayList _treeNodeList;
        /// <summary>
        /// Stays null until SetEventPublisher is called.
        /// </summary>
        private IEventPublisher _publisher;

        /// <summary>
        /// Owns the tree's ImageList and the bar manager, so Dispose releases them together.
        /// </summary>
        private IContainer components;
        private TreeView nodeTree;
        private BarManager barManager1;
        private Bar barShowType;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarCheckItem biShowAsType;
        private BarCheckItem biShowAsName;
        private BarCheckItem biShowAsPanel;

        public NodeTreeForm()
        {
            InitializeComponent();
            _nodeShowType = NodeShowType.SHOWTYPE_TYPE;
            _typeNameTable = new Hashtable();
            _treeNodeList = new ArrayList();
            // Must run after InitializeComponent, because it adds to nodeTree and creates the
            // ImageList under components.
            InitTreeListResource();
            biShowAsName.Checked = (_nodeShowType == NodeShowType.SHOWTYPE_NAME);
            biShowAsType.Checked = (_nodeShowType == NodeShowType.SHOWTYPE_TYPE);
            _publisher = null;
        }

        private void InitTreeListResource()
        {
            _rootNode = new TreeNode("控件视图");
            _rootNode.Name = "NodeRoot";
            _rootNode.Text = "控件视图";
            _rootNode.ImageIndex = -1;
            _rootNode.SelectedImageIndex = -1;
            _rootNode.StateImageIndex = -1;
            nodeTree.Nodes.Add(_rootNode);

            // Images are added in the order that InitTypeNameTable indexes them: index 0 is the
            // full gauge, through index 9 for the label.
            nodeTree.ImageList = new ImageList(components);
            nodeTree.ImageList.ImageSize = new Size(16, 16);
            nodeTree.ImageList.Images.AddRange(
                new Image[]{ToolBoxResource.full表盘16,
                            ToolBoxResource._3of416,
                            ToolBoxResource.half16,
                            ToolBoxResource._1of4left16,
                            ToolBoxResource._1of4right16,
                            ToolBoxResource.wide16,
                            ToolBoxResource.horz16,
                            ToolBoxResource.vert16,
                            ToolBoxResource.数字16,
                            ToolBoxResource.lab16}
            );
        }

        /// <summary>
        /// Rebuilds all children of the root from _treeNodeList. A layout value outside the three
        /// cases leaves the root empty.
        /// </summary>
        public void ResetTreeList()
        {
            _rootNode.Nodes.Clear();
            switch (_nodeShowType)
            {
                case NodeShowType.SHOWTYPE_TYPE:
                    CreateTreeAsType(_rootNode, _treeNodeList); ;
                    break;
                case NodeShowType.SHOWTYPE_NAME:
                    CreateTreeAsName(_rootNode, _treeNodeList);
                    break;
                case NodeShowType.SHOWTYPE_PANEL:
                    CreateTreeAsPanel(_rootNode, _treeNodeList);
                    break;
            }
        }

        public void ResetTreeList(KeyValuePair<string, ArrayList> node, bool bSaveNode)
        {
            // An empty or null list is dropped before storing, so it neither adds a pair nor
            // triggers a rebuild.
            if (node.Value == null || node.Value.Count == 0)
            {
                return;
            }
            if (bSaveNode)
            {
                // No check for duplicates is made. Adding the same panel twice stores it twice,
                // and its gauges then appear twice in every layout.
                _treeNodeList.Add(node);
            }
            ResetTreeList();
        }

        /// <summary>
        /// Flat layout: every gauge becomes a child of the root, with the text "caption  (panel)".
        /// GetNodeNames depends on that exact two-space mark to split the text again.
        /// </summary>
        public void CreateTreeAsName(TreeNode rootNode, ArrayList nodeList)
        {
            string panelName;
            TreeNode ctrlNode;
            foreach (KeyValuePair<string, ArrayList> node in nodeList)
            {
                panelName = node.Key;
                foreach (GaugeBase gauge in node.Value)
                {
                    ctrlNode = new TreeNode();
                    ctrlNode.Text = gauge.GaugeCaption + "  (" + panelName + ")";
                    ctrlNode.ImageIndex = GetImageIndex(gauge.GaugesType);
                    ctrlNode.SelectedImageIndex = ctrlNode.ImageIndex;
                    ctrlNode.StateImageIndex = ctrlNode.ImageIndex;
                    rootNode.Nodes.Add(ctrlNode);
                }
            }
            // Sorts the whole tree by text, so gauges from different panels interleave
            // alphabetically.
            nodeTree.Sort();
            nodeTree.ExpandAll();
        }

        private void InitTypeNameTable()
        {
            // Image indices follow the order of the ImageList filled in InitTreeListResource.
            // GT_CIRCLE reuses index 6, the horizontal-control image.
            _typeNameTable.Add(GaugeType.FULLGAUGE, new NameImagePair("整圆表盘", 0));
            _typeNameTable.Add(GaugeType.POINT_3OF4GAUGE, new NameImagePair("3/4圆表盘", 1));
            _typeNameTable.Add(GaugeType.HALFGAUGE, new NameImagePair("半圆表盘", 2));
            _typeNameTable.Add(GaugeType.POINT_1OF4LEFTGAUGE, new NameImagePair("左上1/4圆表盘", 3));
            _typeNameTable.Add(GaugeType.POINT_1OF4RIGHTGAUGE, new NameImagePair("右上1/4圆表盘", 4));
            _typeNameTable.Add(GaugeType.WIDEGAUGE, new NameImagePair("扁形表盘", 5));
            _typeNameTable.Add(GaugeType.HORZCOMPONENT, new NameImagePair("水平控件", 6));
            _typeNameTable.Add(GaugeType.VERTCOMPONENT, new NameImagePair("垂直控件", 7));
            _typeNameTable.Add(GaugeType.NUMERICALCOMPONENT, new NameImagePair("数字控件", 8));
            _typeNameTable.Add(GaugeType.LABELCOMPONENT, new NameImagePair("文本控件", 9));
            _typeNameTable.Add(GaugeType.GT_CIRCLE, new NameImagePair("圆形控件", 6));
        }

        private string GetTypeName(GaugeType gaugeType)
        {
            string typeName = null;
            if (_typeNameTable.Count == 0)
            {
                InitTypeNameTable();
            }
            // The type must be present in the table. Only the eleven types added above have
            // entries.
            typeName = ((NameImagePair)_typeNameTable[gaugeType]).TypeName;
            return typeName;
        }

        private int GetImageIndex(GaugeType gaugeType)
        {
            int imageIndex = -1;
            if (_typeNameTable.Count == 0)
            {
                InitTypeNameTable();
            }
            imageIndex = ((NameImagePair)_typeNameTable[gaugeType]).ImageIndex;
            return imageIndex;
        }

        /// <summary>
        /// Grouped layout: one group node per GaugeType, made the first time that type is met.
        /// typeNodeTable is rebuilt on every call, so groups appear in order of first occurrence.
        /// For example, gauges of the types HALF, FULL and HALF give two groups, HALF and then
        /// FULL, with two children under HALF.
        /// </summary>
        public void CreateTreeAsType(TreeNode rootNode, ArrayList nodeList)
        {
            Hashtable typeNodeTable = new Hashtable();
            string panelName;
            TreeNode typeNode, ctrlNode;
            foreach (KeyValuePair<string, ArrayList> node in nodeList)
            {
                panelName = node.Key;
                foreach (GaugeBase gauge in node.Value)
                {
                    typeNode = (TreeNode)typeNodeTable[gauge.GaugesType];
                    if (typeNode == null)
                    {
                        typeNode = new TreeNode();
                        typeNode.Text = GetTypeName(gauge.GaugesType);
                        typeNode.ImageIndex = GetImageIndex(gauge.GaugesType);
                        typeNode.SelectedImageIndex = typeNode.ImageIndex;
                        typeNode.StateImageIndex = typeNode.ImageIndex;
                        typeNodeTable.Add(gauge.GaugesType, typeNode);
                        rootNode.Nodes.Add(typeNode);
                    }
                    ctrlNode = new TreeNode();
                    ctrlNode.Text = gauge.GaugeCaption + "  (" + panelName + ")";
                    // Children take the group's image instead of looking it up again.
                    ctrlNode.ImageIndex = typeNode.ImageIndex;
                    ctrlNode.SelectedImageIndex = typeNode.ImageIndex;
                    ctrlNode.StateImageIndex = typeNode.ImageIndex;
                    typeNode.Nodes.Add(ctrlNode);
                }
            }
            nodeTree.ExpandAll();
        }

        /// <summary>
        /// Panel layout: one node per stored pair, with children that carry the bare caption. The
        /// panel name is therefore read back from the parent node and not parsed from the text.
        /// </summary>
        public void CreateTreeAsPanel(TreeNode rootNode, ArrayList nodeList)
        {
            TreeNode panelNode,ctrlNode;
            foreach (KeyValuePair<string, ArrayList> node in nodeList)
            {
                panelNode = new TreeNode();
                panelNode.Text = node.Key;
                foreach (GaugeBase gauge in node.Value)
                {
                    ctrlNode = new TreeNode();
                    ctrlNode.Text = gauge.GaugeCaption;
                    ctrlNode.ImageIndex = GetImageIndex(gauge.GaugesType);
                    ctrlNode.SelectedImageIndex = ctrlNode.ImageIndex;
                    ctrlNode.StateImageIndex = ctrlNode.ImageIndex;
                    panelNode.Nodes.Add(ctrlNode);
                }
                rootNode.Nodes.Add(panelNode);
            }
            nodeTree.ExpandAll();
        }

        private void biShowAsType_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Clicking the layout that is already active does nothing, which avoids a needless
            // rebuild.
            if (_nodeShowType != NodeShowType.SHOWTYPE_TYPE)
            {
                SetNodeShowType(NodeShowType.SHOWTYPE_TYPE);
                ResetTreeList();
            }
        }

        private void biShowAsName_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_nodeShowType != NodeShowType.SHOWTYPE_NAME)
            {
                SetNodeShowType(NodeShowType.SHOWTYPE_NAME);
                ResetTreeList();
            }
        }

        private void biShowAsPanel_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_nodeShowType != NodeShowType.SHOWTYPE_PANEL)
            {
                SetNodeShowType(NodeShowType.SHOWTYPE_PANEL);
                ResetTreeList();
            }
        }

        /// <summary>
        /// Sets all three check items from the one value, so exactly one of them shows as checked.
        /// </summary>
        private void SetNodeShowType(NodeShowType showType)
        {
            _nodeShowType = showType;
            biShowAsName.Checked = (_nodeShowType == NodeShowType.SHOWTYPE_NAME);
            biShowAsType.Checked = (_nodeShowType == NodeShowType.SHOWTYPE_TYPE);
            biShowAsPanel.Checked = (_nodeShowType == NodeShowType.SHOWTYPE_PANEL);
        }

        private void nodeTree_AfterSelect(object sender,TreeViewEventArgs e)
        {
            string strPanel = "";
            string strCtrl  = "";
            GetSelNodeNames(ref strCtrl,ref strPanel);

            // Both names stay empty unless the selected node is a control node, so selecting the
            // root, a type group or a panel node publishes nothing.
            if (strPanel != "" && strCtrl != "")
            {
                _publisher.Publish(this, PublicEventType.SELECT_HarmCTRLPROPERTY, strPanel, strCtrl);
            }
        }

        private void GetSelNodeNames(ref string ctrlName,ref string panelName)
        {
            // Control nodes sit at level 1 in the name layout and at level 2 in the type and panel
            // layouts. Any other level leaves both ref values untouched.
            int level = nodeTree.SelectedNode.Level;
            string nodeName = nodeTree.SelectedNode.Text;
            if (_nodeShowType == NodeShowType.SHOWTYPE_NAME && level == 1)
            {
                GetNodeNames(nodeName,ref ctrlName,ref panelName);
            }
            else if (_nodeShowType == NodeShowType.SHOWTYPE_TYPE && level == 2)
            {
                GetNodeNames(nodeName, ref ctrlName, ref panelName);
            }
            else if (_nodeShowType == NodeShowType.SHOWTYPE_PANEL && level == 2)
            {
                ctrlName = nodeName;
                panelName = nodeTree.SelectedNode.Parent.Text;
            }
        }

        /// <summary>
        /// Parses the "caption  (panel)" text built by CreateTreeAsName and CreateTreeAsType. For
        /// "Speed  (Panel1)" the control name is "Speed", the text before the first "  (", and the
        /// panel name is "Panel1", the text between the first '(' and the first ')'. If any of the
        /// three marks is missing, both ref values are left unchanged.
        /// </summary>
        private void GetNodeNames(string nodeName,ref string ctrlName,ref string panelName)
        {
            // Ordinal comparison matches the two-space mark byte for byte, whatever the current
            // culture.
            int indexOfPanelMark = nodeName.IndexOf("  (", StringComparison.Ordinal);
            int indexOfBegin = nodeName.IndexOf('(');
            int indexOfEnd = nodeName.IndexOf(')');
            if (indexOfPanelMark == -1 || indexOfBegin == -1 || indexOfEnd == -1)
            {
                return;
            }
            ctrlName = nodeName.Substring(0, indexOfPanelMark);
            panelName = nodeName.Substring(indexOfBegin + 1, indexOfEnd - indexOfBegin - 1);
        }

        /// <summary>
        /// Finds a node by exact text. In the type layout it searches only the control nodes under
        /// each group; otherwise it searches only the direct children of the root. If no node
        /// matches, the selection is cleared and false is returned.
        /// </summary>
        private bool SelectTreeNode(string nodeText)
        {
            if (_nodeShowType == NodeShowType.SHOWTYPE_TYPE)
            {
                foreach (TreeNode typeNode in _rootNode.Nodes)
                {
                    foreach (TreeNode node in typeNode.Nodes)
                    {
                        if (node.Text == nodeText)
                        {
                            nodeTree.SelectedNode = node;
                            return true;
                        }
                    }
                }
            }
            else
            {
                foreach (TreeNode node in _rootNode.Nodes)
                {
                    if (node.Text == nodeText)
                    {
                        nodeTree.SelectedNode = node;
                        return true;
                    }
                }
            }
            nodeTree.SelectedNode = null;
            return false;
        }

        private void nodeTree_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only leaves below the root are handled. Group and panel nodes have children and are
            // skipped.
            if (nodeTree.SelectedNode.Level == 0 || nodeTree.SelectedNode.GetNodeCount(false) > 0)
            {
                return;
            }
            string panelName = "";
            string ctrlName  = "";
            GetSelNodeNames(ref ctrlName, ref panelName);

            if (panelName != "" && ctrlName != "")
            {
                // Only the panel name is sent with this event. The control name only serves to
                // confirm that a control node was hit.
                _publisher.Publish(this, PublicEventType.SELECT_HarmCTRLVIEW, panelName);
            }
        }

        #region IEventHandler 成员

        public void SetEventPublisher(IEventPublisher EventPublisher)
        {
            _publisher = EventPublisher;
        }

        /// <summary>
        /// Always returns 0. wParam and lParam are read only for ADDCTRLNODE.
        /// </summary>
        public uint OnEvent(PublicEventType evnetType, IEventHandler sender, ref object wParam, ref object lParam)
        {
            switch (evnetType)
            {
                case PublicEventType.NEWMESSAGE:
                    // NEWMESSAGE and CLOSEMESSAGE clear in the same way: first the stored pairs,
                    // then the visible nodes, then a broadcast so that other handlers clear too.
                    _treeNodeList.Clear();
                    _rootNode.Nodes.Clear();
                    _publisher.Publish(this, PublicEventType.CLEAROHTERNODES);
                    
                    break;
                case PublicEventType.CLOSEMESSAGE:
                    _treeNodeList.Clear();
                    _rootNode.Nodes.Clear();
                    _publisher.Publish(this, PublicEventType.CLEAROHTERNODES);//自身也会发送命令要求清空节点
                    break;
                case PublicEventType.ADDCTRLNODE:
                    // wParam carries the panel name and lParam the ArrayList of GaugeBase. The
                    // pair is stored and the tree is rebuilt.
                    ResetTreeList(
                    new KeyValuePair<string, ArrayList>((string)wParam, (ArrayList)lParam),
                    true);
                    break;
                // Ignoring this event keeps the form from clearing again, or broadcasting again,
                // when its own CLEAROHTERNODES comes back to it.
                case PublicEventType.CLEAROHTERNODES:
                    break;
            }
            return 0;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tree, which fills the form, and a DevExpress bar docked at the top with the
        /// three layout check items. Their Ids 0 to 2 stay below MaxItemId 3. It also wires the
        /// click, select and double-click handlers. Layout happens between BeginInit/SuspendLayout
        /// and EndInit/ResumeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            nodeTree = new TreeView();
            barManager1 = new BarManager(components);
            barShowType = new Bar();
            biShowAsType = new BarCheckItem();
            biShowAsName = new BarCheckItem();
            biShowAsPanel = new BarCheckItem();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            ((ISupportInitialize)barManager1).BeginInit();
            SuspendLayout();
            // 
            // nodeTree
            // 
            nodeTree.BackColor = SystemColors.Window;
            nodeTree.Dock = DockStyle.Fill;
            nodeTree.HideSelection = false;
            nodeTree.Location = new Point(0, 31);
            nodeTree.Name = "nodeTree";
            nodeTree.Size = new Size(198, 310);
            nodeTree.TabIndex = 0;
            nodeTree.MouseDoubleClick += new MouseEventHandler(nodeTree_MouseDoubleClick);
            nodeTree.AfterSelect += new TreeViewEventHandler(nodeTree_AfterSelect);
            // 
            // barManager1
            // 
            barManager1.Bars.AddRange(new Bar[] { barShowType });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new BarItem[] { biShowAsType, biShowAsName, biShowAsPanel });
            barManager1.MaxItemId = 3;
            // 
            // barShowType
            // 
            barShowType.BarName = "Tools";
            barShowType.CanDockStyle = BarCanDockStyle.Top;
            barShowType.DockCol = 0;
            barShowType.DockRow = 0;
            barShowType.DockStyle = BarDockStyle.Top;
            barShowType.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(biShowAsType),
                new LinkPersistInfo(biShowAsName),
                new LinkPersistInfo(biShowAsPanel)});
            barShowType.OptionsBar.AllowQuickCustomization = false;
            barShowType.OptionsBar.DrawDragBorder = false;
            barShowType.OptionsBar.UseWholeRow = true;
            barShowType.Text = "显示方式";
            // 
            // biShowAsType
            // 
            biShowAsType.Caption = "按类型显示";
            biShowAsType.Description = "按控件类型进行分组显示";
            biShowAsType.Glyph = Properties.Resources.showType;
            biShowAsType.GlyphDisabled = Properties.Resources.showType;
            biShowAsType.Id = 0;
            biShowAsType.LargeGlyph = Properties.Resources.showType;
            biShowAsType.LargeGlyphDisabled = Properties.Resources.showType;
            biShowAsType.Name = "biShowAsType";
            biShowAsType.ItemClick += new ItemClickEventHandler(biShowAsType_ItemClick);
            // 
            // biShowAsName
            // 
            biShowAsName.Caption = "按名称显示";
            biShowAsName.Description = "按控件名称顺序显示";
            biShowAsName.Glyph = Properties.Resources.showName;
            biShowAsName.GlyphDisabled = Properties.Resources.showName;
            biShowAsName.Id = 1;
            biShowAsName.LargeGlyph = Properties.Resources.showName;
            biShowAsName.LargeGlyphDisabled = Properties.Resources.showName;
            biShowAsName.Name = "biShowAsName";
            biShowAsName.ItemClick += new ItemClickEventHandler(biShowAsName_ItemClick);
            // 
            // biShowAsPanel
            // 
            biShowAsPanel.Caption = "ShowAsPanel";
            biShowAsPanel.Glyph = Properties.Resources.Ribbon_Content_16x16;
            biShowAsPanel.GlyphDisabled = Properties.Resources.Ribbon_Content_16x16;
            biShowAsPanel.Id = 2;
            biShowAsPanel.LargeGlyph = Properties.Resources.Ribbon_Content_16x16;
            biShowAsPanel.LargeGlyphDisabled = Properties.Resources.Ribbon_Content_16x16;
            biShowAsPanel.Name = "biShowAsPanel";
            biShowAsPanel.ItemClick += new ItemClickEventHandler(biShowAsPanel_ItemClick);
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Size = new Size(198, 31);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 341);
            barDockControlBottom.Size = new Size(198, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 31);
            barDockControlLeft.Size = new Size(0, 310);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(198, 31);
            barDockControlRight.Size = new Size(0, 310);
            // 
            // NodeTreeForm
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Window;
            ClientSize = new Size(198, 341);
            Controls.Add(nodeTree);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            FormBorderStyle = FormBorderStyle.None;
            Name = "NodeTreeForm";
            Text = "NodeTreeForm";
            ((ISupportInitialize)barManager1).EndInit();
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// Holds the caption and the ImageList index for one gauge type. Instances live only as values
    /// in _typeNameTable.
    /// </summary>
    public class NameImagePair
    {
        private string _typeName;
        private int _imageIndex;

        public NameImagePair(string typeName,int imageIndex)
        {
            _typeName = typeName;
            _imageIndex = imageIndex;
        }

        public string TypeName
        {
            get { return _typeName; }
            set { _typeName = value; }
        }

        public int ImageIndex
        {
            get { return _imageIndex; }
            set { _imageIndex = value; }
        }
    }
}
