/*
 * Edits a protocol document held in a two-root tree: root 0 holds message nodes, each with its
 * single nodes as children, and root 1 holds status-value nodes. Every non-root node keeps its
 * display name in column 0 and its backing CANMessage, CANSingle or StatuValue object in column 1,
 * and the tree is the only place this form keeps the list of messages and status values. Changing
 * the selection runs UpdtaeTable, which places the matching editor form inside the tab pages. Cut,
 * copy and paste go through the static CutPastePanel as XML text tagged with a DataType. A timer
 * reads the panel's current type into PanelDataType, enables the edit buttons, and sets Modified
 * when the node count differs from the count recorded by SetSavePos. Save and open write and read
 * one XML file whose Procotol root holds a MessageList and a ValueTypeList.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Xml;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars;

namespace CANProtocolFenrolia
{
    public partial class Form1 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Default-name counters for messages, singles and status values. They are static, so every
        /// Form1 instance shares them, and ResetTreeList does not reset them, so they carry over
        /// from one document to the next. GetNewName raises a counter only when the name it builds
        /// already exists. For example, with _msgIndex at 0 and no New_Message_0 in the tree, the
        /// first new message gets New_Message_0 and the counter stays at 0 until that name
        /// collides.
        /// </summary>
        private static int _msgIndex = 0;
        private static int _singleIndex = 0;
        private static int _valueTypeIndex = 0;

        /// <summary>
        /// Built on first use in treeList_PopupMenuShowing and indexed by the integer value of
        /// NodeType. The menu at position i is shown for the node type whose value is i, so
        /// reordering this array or the enum changes which menu appears. Slot 0 holds no menu.
        /// </summary>
        private PopupMenu[] _popMenuList;
        /// <summary>
        /// The node for which UpdtaeTable last rebuilt the tab pages. UpdtaeTable compares the
        /// current selection with it so that refocusing the same node does not rebuild the editors.
        /// </summary>
        private TreeListNode  _selectNode;
        /// <summary>
        /// Compared with treeList.AllNodesCount on every timer tick. Only the total count is
        /// checked here, so a change that leaves the count unchanged is not flagged by this check.
        /// </summary>
        private int _initNodeCount;  //记录每次保存后文件的节点数，用于判断文件是否经过修改
        /// <summary>
        /// The embedded editor forms below are created lazily by the Show* methods. Each one stays
        /// null until a node of its kind is first selected, and is then reused for every later node
        /// of that kind.
        /// </summary>
        private ListForm _listForm = null;
        private DataTypeListForm _dataTypeListForm = null;
        private BaseInfoForm _baseInfoFrom = null;
        private MsgFlagForm _msgFlagForm = null;
        private MsgSingleForm _msgSingleForm = null;
        private SingleForm _singleForm = null;
        private TypeList _typeListForm = null;
        private ValueTypeForm _valueTypeForm = null;
        private MulFrameMergeForm _mergreForm = null;
        private FrameMegreList _mergreList = null;

        /// <summary>
        /// An empty string means the document is untitled. SaveToFile then asks for a path, and
        /// SetTitleName and GetCurrentFileName show the untitled name.
        /// </summary>
        private string _filePath = "";

        /// <summary>
        /// The clipboard shared by this form and the list forms. Copy methods write XML plus a
        /// DataType into it, and paste methods read it back and reject any other type.
        /// </summary>
        public static CutPanel CutPastePanel = new CutPanel();
        /// <summary>
        /// A cached copy of CutPastePanel.IsCanRead(), refreshed on each timer tick. The popup and
        /// paste handlers use it to decide what a paste would insert without reading the panel
        /// themselves.
        /// </summary>
        public static DataType PanelDataType = DataType.DATA_NONE;
        /// <summary>
        /// The document-changed flag. The timer sets it when the node count changes, SetSavePos
        /// clears it, and the title and the save prompts read it. It is static, so all instances
        /// share it.
        /// </summary>
        public static bool Modified = false;

        /// <summary>
        /// Opened by Form1_Load as a start-up file if it is assigned before the form loads.
        /// </summary>
        public string FilePath
        {
            get{
                return _filePath;
            }
            set{
                _filePath = value;
            }
        }

        /// <summary>
        /// Registers this form in Utility.MainForm right after the designer controls exist.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            Utility.MainForm = this;
        }

        /// <summary>
        /// The order of steps matters. UpdtaeTable shows an editor for the initial selection, then
        /// the timer starts polling, then the title is set. A start-up path is opened with
        /// StartUpRunning true, so a failed load closes the window. SetSavePos runs last so that
        /// the nodes just loaded count as the saved state and not as edits.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            
            UpdtaeTable();
            timerUpdateTb.Start();

            
            SetTitleName();

            /// 判断是否为启动运行
            if ( _filePath != null && _filePath != "")
            {
                OpenFile(_filePath, true);
            }

            SetSavePos();

        }

        private void treeList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Builds the caption from the file name, or the untitled name when _filePath is empty, and
        /// appends "*" while Modified is true. If Utility.GetFileName returns null or an empty
        /// string for a non-empty path, the caption keeps only the "*" or stays empty.
        /// </summary>
        private void SetTitleName()
        {
            string text = "";
            if (_filePath.Length == 0)
            {
                text = "自定义协议编辑器 — 未命名文档.ccp";
            }
            else
            {
                string fileName = Utility.GetFileName(_filePath);
                if (fileName != null && fileName.Length > 0)
                {
                    text = "自定义协议编辑器 — " + fileName; 
                }
            }

            if (Form1.Modified== true)
            {
                text = text + "*";
            }
            this.Text = text;
        }

        /// <summary>
        /// Returns the same name that SetTitleName shows, but without the editor prefix. The save
        /// prompts in TryToSaveFile and Form1_FormClosing use it.
        /// </summary>
        private string GetCurrentFileName()
        {
            string fileName = "";
            if (_filePath.Length == 0)
            {
                fileName = "未命名文档.ccp";
            }
            else
            {
                string name = Utility.GetFileName(_filePath);
                if (name != null && name.Length > 0)
                {
                    fileName = name; 
                }
            }
            return fileName;
        }
        /// <summary>
        /// A right click selects the node under the pointer before the popup logic runs, because
        /// treeList_PopupMenuShowing picks its menu from the current selection. A click on empty
        /// space gives a null node, which SelectNode ignores, so the previous selection decides the
        /// menu.
        /// </summary>
        private void treeList_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeListHitInfo hitInfo = treeList.CalcHitInfo(e.Location);
                SelectNode(hitInfo.Node);
            }
        }

        /// <summary>
        /// Picks the context menu from the selected node's type and shows it at the click point,
        /// converted to screen coordinates.
        /// </summary>
        private void treeList_PopupMenuShowing(object sender, DevExpress.XtraTreeList.PopupMenuShowingEventArgs e)
        {
            if (_popMenuList == null)
            {
                _popMenuList = new PopupMenu[] { null, pmAtMsgRoot, pmAtValueTypeRoot, pmAtMsg, pmAtSingle, pmAtValueType };
            }

            // A type whose integer value is not a valid index into _popMenuList gets no menu, and
            // neither does NODE_NONE.
            NodeType nodeType = GetNodeType();
            if (nodeType != NodeType.NODE_NONE && (int)nodeType >= 0 && (int)nodeType < _popMenuList.Length)
            {
                Point p = treeList.PointToScreen(e.Point);
                _popMenuList[(int)nodeType].ShowPopup(p);
            }
        }

        /// <summary>
        /// Ignores a null node. Setting Selected does not focus the node itself, so
        /// FocusedNodeChanged is not what triggers a table update here.
        /// </summary>
        private void SelectNode(TreeListNode node)
        {
            if (node != null)
            {
                node.Selected = true;            
            }
        }

        /// <summary>
        /// Every focus change goes through UpdtaeTable, which returns early when the node has not
        /// really changed.
        /// </summary>
        private void treeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            UpdtaeTable();
        }

        /// <summary>
        /// Vetoes leaving a single node while its editor holds invalid values, so the user must
        /// correct them first. _singleForm exists at this point because a level-2 node can only
        /// have been focused after ShowSingleNodeTab created that form.
        /// </summary>
        private void treeList_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            // 如果原选中的节点是Single级节点，且在切换选中的节点时显示不正确的单节点数据，
            // 则不能切换选中节点
            if (e.OldNode.Level == 2)
            {
                if (_singleForm.IfParamAvaliable() == false)
                {
                    e.CanFocus = false;
                }
            } 
        }

        /// <summary>
        /// Resets the tree only after TryToSaveFile reports that the user saved or chose not to
        /// save. Clearing _filePath makes the new document untitled, and SetSavePos records the
        /// empty two-root tree as unmodified.
        /// </summary>
        private void btnNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            treeList.Focus();
            if (TryToSaveFile() == true)
            {
                ResetTreeList();
                this._filePath = "";
                SetSavePos();
            }
        }

        /// <summary>
        /// OpenFile returns false when the dialog is cancelled, when the current file is chosen
        /// again, or when the save prompt is cancelled. In those cases the baseline and the message
        /// list are left as they were.
        /// </summary>
        private void btnOpen_ItemClick(object sender, ItemClickEventArgs e)
        {
            treeList.Focus();
            if (OpenFile() == true)
            {
                SetSavePos();

                // 更新消息视图列表
                _listForm.UpdateList();
                
            }
        }

        /// <summary>
        /// With an untitled document, SaveToFile shows a dialog and adopts the chosen path. The
        /// modified state is cleared only when a file was actually written.
        /// </summary>
        private void btnSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            treeList.Focus();
            if (SaveToFile(false, _filePath) == true)
            {
                SetSavePos();
            }
        }

        /// <summary>
        /// Save As always shows the dialog because the path passed in is empty. It neither changes
        /// _filePath nor calls SetSavePos, so the current document name and the Modified flag stay
        /// as they were.
        /// </summary>
        private void btnSaveAs_ItemClick(object sender, ItemClickEventArgs e)
        {
            treeList.Focus();
            SaveToFile(true, "");
            
        }

        /// <summary>
        /// Returns the first selected node, or null when nothing is selected.
        /// </summary>
        public TreeListNode GetSelectNode()
        {
            if (treeList.Selection.Count != 0)
            {
                return treeList.Selection[0];
            }
            return null;
        }
         
        /// <summary>
        /// Refreshes the tree after an editor changes an object. Messages are searched among the
        /// direct children of root 0, singles recursively under root 0, and status values among the
        /// direct children of root 1. With onlyNameChanged true, only the caption changes.
        /// Otherwise only a message node is rebuilt: its single children are recreated from
        /// msgObj.SingleList so the tree matches the model. For singles and status values with
        /// onlyNameChanged false, nothing is changed.
        /// </summary>
        public void UpdateTreeNode(NodeType type, object obj, bool onlyNameChanged)
        {
            TreeListNode node = null;
            String nodeName = "";
            switch (type)
            {
                case NodeType.NODE_MESSAGE:
                    node = FindNode(treeList.Nodes[0], obj, true);
                    nodeName = ((CANMessage)obj).Name;
                    break;
                case NodeType.NODE_SINGLE:
                    node = FindNode(treeList.Nodes[0], obj, false);
                    // 制定更新单个节点的名称，不用刷新单节点下的标志段的显示
                    nodeName = ((CANSingle)obj).Name;
                    break;
                case NodeType.NODE_VALUETYPE:
                    node = FindNode(treeList.Nodes[1], obj, true);
                    nodeName = ((StatuValue)obj).Name;
                    break;

            }
            if (node != null)
            {
                
                //sugment节点名称
                if (onlyNameChanged == true)
                {
                    node.SetValue(0, nodeName);
                }
                else if (type == NodeType.NODE_MESSAGE)//消息节点包括下面的单节点都与XML一致
                {
                    CANMessage msgObj = obj as CANMessage;
                    if (msgObj != null)
                    {
                        node.SetValue(0, nodeName);
                        treeList.BeginUpdate();
                        // The children are cleared and recreated between BeginUpdate and
                        // EndUpdate, so the tree repaints once instead of once per appended
                        // single.
                        node.Nodes.Clear();
                        TreeListNode newNode = null;
                        foreach (CANSingle nodeSingle in msgObj.SingleList)
                        {
                            newNode = treeList.AppendNode(new object[] { nodeSingle.Name, nodeSingle }, node);
                            if (newNode != null)
                            {
                                // 单数图标显示
                                if (newNode != null)
                                {
                                    newNode.ImageIndex = 1;
                                    newNode.SelectImageIndex = 1;
                                }
                            }
                        }
                        treeList.EndUpdate();
                        node.ExpandAll();
                    }
                }
            }
        }

        /// <summary>
        /// Finds the node whose column-1 object equals obj, comparing with Equals. A null
        /// parentNode searches the top-level nodes. With onlyChildren false, the search is
        /// depth-first and a child's subtree is searched before the child itself; with it true,
        /// only direct children are checked. Returns null when nothing matches.
        /// </summary>
        private TreeListNode FindNode(TreeListNode parentNode, object obj, bool onlyChildren)
        {
            TreeListNode node = null;

            TreeListNodes nodes = null;

            if (parentNode == null)
            {
                nodes = treeList.Nodes;
            }
            else
            {
                nodes = parentNode.Nodes;
            }

            foreach (TreeListNode chlidNode in nodes)
            {
                if (onlyChildren == false && chlidNode.Nodes.Count > 0)
                {
                    node = FindNode(chlidNode, obj, onlyChildren);
                    if (node != null)
                    {
                        return node;
                    }
                }

                if (chlidNode.GetValue(1).Equals(obj) == true)
                {
                    return chlidNode;
                }
            }
            return null;
        }

        /// <summary>
        /// Runs three checks in order and stops at the first failure with a warning box: the name
        /// is empty, the name is already used by a sibling, or the name contains characters that
        /// Utility.IfExistUnableChar rejects. title is inserted into the first two messages, for
        /// example as the field's display name.
        /// </summary>
        public bool IsAvaliableName(NodeType type, string name, object obj, string title)
        {
            string str = "";
            if(name.Length == 0)
            {
                str = title + "不能为空，请重新填写" + title + "!";
                MessageBox.Show(str, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            if(IfNameExist(type, obj, name) == true)
            {
                str = title + "已存在，请重新设置" + title + "!";
                MessageBox.Show(str, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            if(Utility.IfExistUnableChar(name) == true)
            {
                MessageBox.Show("名称只能由字母、数字及下划线组成，不能包含其他字符！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks duplicates within the scope where names must be unique: all messages under root
        /// 0, the singles of the same parent message, or all status values under root 1. For a
        /// single that is not in the tree yet, there is no parent to check, so the result is false.
        /// </summary>
        public bool IfNameExist(NodeType type, object obj, string name)
        {
            bool bRes = false;

            switch(type)
            {
            case NodeType.NODE_MESSAGE:
                bRes = IfNameExist(treeList.Nodes[0], obj, name);
                break;
            case NodeType.NODE_SINGLE:
                {
                    TreeListNode node = FindNode(treeList.Nodes[0], obj, false);
                    if( node != null && node.ParentNode != null)
                    {
                        bRes = IfNameExist(node.ParentNode, obj, name);
                    }
                }
                break;
            case NodeType.NODE_VALUETYPE:
                bRes = IfNameExist(treeList.Nodes[1], obj, name);
                break;
            }
            return bRes;
        }

        /// <summary>
        /// Compares display text with name and skips the node that holds obj, so renaming an object
        /// to its own current name is not treated as a duplicate. When obj is null, as from
        /// GetCopyName, no node holding an object is skipped.
        /// </summary>
        private bool IfNameExist(TreeListNode parentNode, object obj, string name)
        {
            foreach (TreeListNode node in parentNode.Nodes)
            {
                // 排除自己
                if (node.GetValue(1).Equals(obj) == false)
                {
                    // 如布名称相同
                    if (node.GetDisplayText(0).Equals(name) == true)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Suffixes the original name with a counter until no sibling has it. For example, if Msg
        /// and Msg_Copy_0 already exist, the loop tries Msg, then Msg_Copy_0, then returns
        /// Msg_Copy_1. The suffix is always built from the original name, so it never stacks into
        /// Msg_Copy_0_Copy_0.
        /// </summary>
        public string GetCopyName(string name, TreeListNode parentNode)
        {
            string newName = name;
            int i = 0;
            while (IfNameExist(parentNode, null, newName))
            {
                newName = name + "_Copy_" + i.ToString();
                i++;
            }
            return newName;
        }

        /// <summary>
        /// Accepts any value that Convert.ToInt32 turns into a number of zero or more. Null, a
        /// negative number, or text such as "abc", which throws FormatException, gives false. For
        /// example, "100" gives true and "-5" gives false.
        /// </summary>
        public bool IfAvaliableCycleTime(object cycleTime)
        {
            try
            {
                if (cycleTime != null)
                {
                    int ms = Convert.ToInt32(cycleTime);
                    if (ms >= 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Removes the tree nodes that hold the listed objects, searching recursively under the
        /// root for the given type. Any other type returns without doing anything. Objects with no
        /// matching node are skipped, and only tree nodes are removed.
        /// </summary>
        public void DeleteNode(NodeType type,ArrayList _objList)
        {
            TreeListNode rootNode = null;
            if (type == NodeType.NODE_MESSAGE)
            {
                rootNode = treeList.Nodes[0];
            }
            else if (type == NodeType.NODE_VALUETYPE)
            {
                rootNode = treeList.Nodes[1];
            }
            else
            {
                return;
            }

            foreach (object obj in _objList)
            {
                TreeListNode node = FindNode(rootNode, obj, false);
                if (node != null)
                {
                    treeList.DeleteNode(node);
                }
            }
        }

        /// <summary>
        /// Appends a CANMessage named by GetMsgName under the given node, which must be a root. For
        /// any other level GetMsgName returns an empty name and nothing is added. The new node gets
        /// icon 0, the tree is expanded, and the new node is selected.
        /// </summary>
        private TreeListNode AddMessage(TreeListNode node)
        {
            string name = GetMsgName(node);
            if(name.Length == 0)
            {
                return null;
            }

            CANMessage msgObj = new CANMessage(name);
            TreeListNode newNode = treeList.AppendNode(new object[] { name, msgObj }, node);
            newNode.ImageIndex = 0;
            newNode.SelectImageIndex = 0;
            newNode.StateImageIndex = 0;
            treeList.ExpandAll();

            SelectNode(newNode);
            return newNode;
        }

        /// <summary>
        /// When a message node is selected, the new message goes beside it under the root. The
        /// menus that call this method are shown only for the message root and message nodes.
        /// </summary>
        public void AddMessage()
        {
            TreeListNode parentNode = treeList.Selection[0];
            if (parentNode.Level == 1)
            {
                parentNode = parentNode.ParentNode;
            }
            AddMessage(parentNode);
        }

        /// <summary>
        /// Works like AddMessage: a selected status-value node is replaced by its root, so the new
        /// entry goes beside it.
        /// </summary>
        public void AddValueType()
        {
            TreeListNode parentNode = treeList.Selection[0];
            if (parentNode.Level == 1)
            {
                parentNode = parentNode.ParentNode;
            }
            AddValueType(parentNode);
        }

        private TreeListNode AddValueType(TreeListNode node)
        {
            
            string name = GetValueTypeName(node);
            if (name.Length == 0)
            {
                return null;
            }
            StatuValue statuObj = new StatuValue(name);

            TreeListNode newNode = treeList.AppendNode(new object[] { name, statuObj }, node);
            newNode.ImageIndex = 2;
            newNode.SelectImageIndex = 2;
            newNode.StateImageIndex = 2;
            treeList.ExpandAll();

            SelectNode(newNode);
            return newNode;
        }

        /// <summary>
        /// Refills the caller's list in tree order with the column-1 objects of root 1, so the list
        /// ends up empty when there are no status values.
        /// </summary>
        public void GetValueTypeList(ref ArrayList valueTypeList)
        {
            valueTypeList.Clear();
            TreeListNode node = treeList.Nodes[1];
            foreach (TreeListNode chlidNode in node.Nodes)
            {
                valueTypeList.Add(chlidNode.GetValue(1));
            }
        }

        /// <summary>
        /// Returns the first status value whose display name matches exactly, or null if none does.
        /// </summary>
        public StatuValue FindStauValue(string name)
        {
            StatuValue obj = null;
            TreeListNode node = treeList.Nodes[1];
            foreach (TreeListNode chlidNode in node.Nodes)
            {
                if (chlidNode.GetDisplayText(0) == name)
                {
                    obj = chlidNode.GetValue(1) as StatuValue;
                    break;
                }
            }
            return obj;
        }

        /// <summary>
        /// Only a root can own messages, so any other parent level yields an empty name, which
        /// AddMessage treats as a refusal.
        /// </summary>
        private string GetMsgName(TreeListNode node)
        {
            string name = "";
            if (node.Level != 0)
            {
                return name;
            }
            
            name = GetNewName("New_Message_", ref _msgIndex, node);
            return name;

        }

        /// <summary>
        /// Singles must sit under a message node at level 1. Any other parent gives an empty name,
        /// and AddSingle returns null.
        /// </summary>
        public string GetSingleName(TreeListNode node)
        {
            string name = "";
            if (node.Level != 1)
            {
                return name;
            }
            
            name = GetNewName("New_Single_", ref _singleIndex, node);
            return name;
        }

        private string GetValueTypeName(TreeListNode node)
        {
            string name = "";
            if (node.Level != 0)
            {
                return name;
            }

            name = GetNewName("New_Status_", ref _valueTypeIndex, node);
            return name;

        }

        /// <summary>
        /// Builds prefix plus counter and restarts the scan after each collision. For example, with
        /// New_Message_0 and New_Message_1 present and index 0, the loop tries 0, then 1, and
        /// returns New_Message_2 with index left at 2. The counter is passed by ref, so the shared
        /// static counter keeps the advanced value.
        /// </summary>
        private string GetNewName(string name, ref int index, TreeListNode parentNode)
        {
            string newName = "";
            bool bExist = false;
            do
            {
                bExist = false;
                newName = name + index.ToString();                
                foreach (TreeListNode chlidNode in parentNode.Nodes)
                {
                    if (chlidNode.GetDisplayText(0).Equals(newName))
                    {
                        bExist = true;
                        index++;
                        break;
                    }
                }
            }
            while (bExist);


            return newName;
        }

        /// <summary>
        /// A selected single is replaced by its parent message, so a new single is always added to
        /// a message. If a root is selected, GetSingleName refuses and null is returned.
        /// </summary>
        private TreeListNode AddSingle()
        {
            TreeListNode parentNode = treeList.Selection[0];
            if (parentNode.Level == 2)
            {
                parentNode = parentNode.ParentNode;
            }
            return AddSingle(parentNode);
        }

        /// <summary>
        /// Refuses to add a single when the message's Datalen is 0; the popup handlers disable the
        /// new-single items in the same case. The CANSingle is added to msgObj.SingleList before
        /// its tree node is created, so the model and the tree stay in step.
        /// </summary>
        private TreeListNode AddSingle(TreeListNode node)
        {
            string name = GetSingleName(node);
            if (name.Length == 0)
            {
                return null;
            }

            CANMessage msgObj = node.GetValue(1) as CANMessage;
            if (msgObj == null)
            {
                return null;
            }

            if (msgObj.Datalen == 0)
            {
                return null;
            }

            CANSingle newSingle = new CANSingle(name);
            /// save info to  message
            msgObj.SingleList.Add(newSingle);
            
            TreeListNode newNode = treeList.AppendNode(new object[] { name, newSingle }, node);
            
            newNode.ImageIndex = 1;
            newNode.SelectImageIndex = 1;
            newNode.StateImageIndex = 1;
            treeList.ExpandAll();

            SelectNode(newNode);

            return newNode;
        }

        /// <summary>
        /// Singles are removed from their parent message's SingleList as well as from the tree.
        /// Message and status-value deletions elsewhere only remove tree nodes, because their
        /// objects live only in column 1. If the parent holds no CANMessage, neither the model nor
        /// the tree is touched.
        /// </summary>
        private void DeleteSingle()
        {
            TreeListNode selNode = treeList.Selection[0];
            CANMessage msgObj = selNode.ParentNode.GetValue(1) as CANMessage;
            if (msgObj == null)
            {
                return;
            }
            CANSingle singleObj = selNode.GetValue(1) as CANSingle;
            msgObj.SingleList.Remove(singleObj);
            treeList.DeleteNode(selNode);
        }

        /// <summary>
        /// An empty path opens a dialog, and cancelling it returns false. For a plain save the
        /// chosen path becomes the document path; for Save As it is used for this one write only.
        /// After a file is written the method returns true, and exceptions thrown while writing are
        /// not caught here.
        /// </summary>
        private bool SaveToFile(bool saveAsFile, string strFilePath)
        {
            if (strFilePath.Length == 0)
            {
                SaveFileDialog saveFile = new SaveFileDialog();

                saveFile.Title = "选择要保存的路径";
                saveFile.Filter = "CAN Custom Procotol File(*.ccp)|*.ccp";
                saveFile.InitialDirectory = Environment.CurrentDirectory;
                if (saveFile.ShowDialog() == DialogResult.OK)
                {
                    strFilePath = saveFile.FileName;

                    // 非保存为
                    if (saveAsFile == false)
                    {
                        _filePath = strFilePath;
                    }
                }
                else
                {
                    return false;
                }
            }

            if (strFilePath.Length != 0)
            {
                SaveToFile(strFilePath);
            }

            return true;
        }

        /// <summary>
        /// Writes the tree in the same layout OpenFile reads: a Procotol root holding MessageList
        /// and then ValueTypeList. Each object appends its own XML under the matching list element.
        /// Nodes whose column 1 holds no object of the expected type are skipped.
        /// </summary>
        private void SaveToFile(string filePath)
        {
            // create main root node
            XmlNode xmlNode = null;
            Utility.CreateXmlNode(ref xmlNode, "Procotol");

            XmlElement xmlMsgList = xmlNode.OwnerDocument.CreateElement("MessageList");
            xmlNode.AppendChild(xmlMsgList);

            /// save all msg
            foreach (TreeListNode newNode in treeList.Nodes[0].Nodes)
            {
                CANMessage msgObj = newNode.GetValue(1) as CANMessage;
                if (msgObj != null)
                {
                    msgObj.GetXml(xmlMsgList);
                }
            }

            XmlElement xmlValueList = xmlNode.OwnerDocument.CreateElement("ValueTypeList");
            xmlNode.AppendChild(xmlValueList);

            /// save all value types
            foreach (TreeListNode newNode in treeList.Nodes[1].Nodes)
            {
                StatuValue obj = newNode.GetValue(1) as StatuValue;
                if (obj != null)
                {
                    obj.GetXml(xmlValueList);
                }
            }

            /// save to file

            xmlNode.OwnerDocument.Save(filePath);
        }

        /// <summary>
        /// Choosing the file that is already open returns false without reloading it. Exceptions
        /// from the dialog or the load are written to the console and turned into false.
        /// </summary>
        private bool OpenFile()
        {
            bool bRes = false;
            string strFilePath = "";
            try
            {
                OpenFileDialog openFile = new OpenFileDialog();
                openFile.Title = "选择要打开的文件";
                openFile.Filter = "CAN Custom Procotol File(*.ccp)|*.ccp";
                openFile.InitialDirectory = Environment.CurrentDirectory;
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    strFilePath = openFile.FileName;
                    // Only a different path is loaded.
                    if (strFilePath != _filePath)
                    {
                        bRes = OpenFile(strFilePath, false);
                    }
                }
            }
            catch (System.Exception e)
            {
                Console.WriteLine("OpenFile错误 {0}", e.Message);
                bRes = false;
            }

            return bRes;
        }
        /// <summary>
        /// Asks to save the current document first and stops if the user cancels. _filePath is set
        /// before parsing, so a failed load must clear it again, as the catch block does. Status
        /// values are loaded before messages. Each message node gets one child per entry in
        /// SingleList.
        /// </summary>
        private bool OpenFile(string filePath, bool StartUpRunning)
        {
            if (TryToSaveFile() == false)
            {
                return false;
            }

            _filePath = filePath;

            ResetTreeList();

            // 读取xml节点
            XmlDocument xmlDoc;
            XmlNode mainNode;
            TreeListNode node = null;
            try
            {
                xmlDoc = new XmlDocument();
                xmlDoc.Load(filePath);

                // 获取main入口节点
                mainNode = xmlDoc.SelectSingleNode("Procotol");

                // A document without a Procotol root returns false. At that point _filePath
                // already holds the new path and the tree has been reset to the two empty roots.
                if (mainNode == null)
                {
                    return false;
                }

               
                // 插入状态值
                XmlNode valNode = mainNode.SelectSingleNode("ValueTypeList");
                if (valNode != null)
                {
                    foreach (XmlNode xmln in valNode.ChildNodes)
                    {
                        StatuValue valTypeObj = new StatuValue("");
                        valTypeObj.SetXml(xmln);

                        // Column 1 holds the parsed object, so later lookups, edits and saves work
                        // on this same instance.
                        node = treeList.AppendNode(new object[] { valTypeObj.Name, valTypeObj }, treeList.Nodes[1]);
                        if (node != null)
                        {
                            node.ImageIndex = 2;
                            node.SelectImageIndex = 2;

                        }
                    }
                }

                // 插入消息
                XmlNode doc = mainNode.SelectSingleNode("MessageList");
                if (doc != null)
                {
                    //检查<MessageList>子节点
                    foreach (XmlNode xmln in doc.ChildNodes)
                    {
                        // 增加消息
                        CANMessage msgObj = new CANMessage("");
                        msgObj.SetXml(xmln);
                        TreeListNode msgNode = treeList.AppendNode(new object[] { msgObj.Name, msgObj }, treeList.Nodes[0]);
                        msgNode.ImageIndex = 0;
                        msgNode.SelectImageIndex = 0;

                        // 增加单节点
                        foreach (CANSingle sigObj in msgObj.SingleList)
                        {
                            node = treeList.AppendNode(new object[] { sigObj.Name, sigObj }, msgNode);
                            if (node != null)
                            {
                                node.ImageIndex = 1;
                                node.SelectImageIndex = 1;
                            }
                        }
                    }
                }

                // Reached only when the whole file parsed. Any exception from loading or parsing
                // jumps to the catch below, and the nodes already appended are removed there or
                // when the form closes.
                treeList.ExpandAll();

            }
            catch (System.Exception)
            {
                string prompt = "无法打开文件\"" + filePath + "\"，该文件格式不正确或文件已损坏！";
                MessageBox.Show(prompt, "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // When the program was started with this file, a failed load marks the document
                // unmodified and closes the main window, so no save prompt appears. Otherwise the
                // editor returns to an empty untitled document.
                if (StartUpRunning == true)
                {
                    // close form when opening program with  .can/.ccp file for failure
                    SetSavePos();
                    Close();
                }
                else
                {
                    _filePath = "";
                    ResetTreeList();
                }
            }
            // Also returned after a parse failure has been handled, so callers run SetSavePos on
            // the empty tree.
            return true;
        }

        /// <summary>
        /// Shows the editor that matches the selected node's type. The early return avoids
        /// rebuilding when the same node is selected again. Each rebuild starts from the first tab
        /// page.
        /// </summary>
        private void UpdtaeTable()
        {
            NodeType nodeType = GetNodeType();

            if (nodeType != NodeType.NODE_NONE && treeList.Selection[0] == _selectNode)
            {
                return;
            }

            _selectNode = treeList.Selection[0];

            tabCtrl.SelectedTabPageIndex = 0;
            switch (nodeType)
            {
                case NodeType.NODE_ROOT_MESSAGE:
                    ShowMessageRootNodeTab();
                    break;
                case NodeType.NODE_ROOT_VALUETYPE:
                    ShowDataTypeRootNodeTab();
                    break;
                case NodeType.NODE_MESSAGE:
                    ShowMessageNodeTab();
                    break;
                case NodeType.NODE_SINGLE:
                    ShowSingleNodeTab();
                    break;
                case NodeType.NODE_VALUETYPE:
                    ShowDataTypeNodeTab();
                    break;
                case NodeType.NODE_ROOT_MERGRE:
                    ShowMulFrameMergreRootForm();
                    break;
                case NodeType.NODE_MERGRE:
                    ShowMulFrameMergreForm();
                    break;
                
            }
        }

        /// <summary>
        /// A Form must have TopLevel set to false before it can be placed inside another control,
        /// which is why each embedded editor sets it once on creation. Clearing tabPageOne first
        /// removes whatever editor the previous selection placed there.
        /// </summary>
        private void ShowMessageRootNodeTab()
        {
            
            if (_listForm == null)
            {
                _listForm = new ListForm(this);
                _listForm.TopLevel = false;
            }

            tabCtrl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            tabPageOne.Controls.Clear();
            _listForm.Parent = tabPageOne;
            _listForm.Dock = DockStyle.Fill;
            _listForm.Show();
        }

        /// <summary>
        /// Message nodes use three pages: base information, flags and singles. The status-value
        /// page is hidden. The three forms are created together, so checking _baseInfoFrom alone
        /// covers all three.
        /// </summary>
        private void ShowMessageNodeTab()
        {
            if (_baseInfoFrom == null)
            {
                _baseInfoFrom = new BaseInfoForm(this);
                _baseInfoFrom.TopLevel = false;

                _msgFlagForm = new MsgFlagForm(this);
                _msgFlagForm.TopLevel = false;

                _msgSingleForm = new MsgSingleForm(this);
                _msgSingleForm.TopLevel = false;
            }
            tabCtrl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            tabPageTwo.PageVisible = true;
            tabPageThree.PageVisible = true;
            tabPageFour.PageVisible = false;

            tabPageOne.Controls.Clear();

            _baseInfoFrom.Parent = tabPageOne;
            _baseInfoFrom.Dock = DockStyle.Fill;
            _baseInfoFrom.Show();

            tabPageTwo.Controls.Clear();
            _msgFlagForm.Parent = tabPageTwo;
            _msgFlagForm.Dock = DockStyle.Fill;
            _msgFlagForm.Show();

            tabPageThree.Controls.Clear();
            _msgSingleForm.Parent = tabPageThree;
            _msgSingleForm.Dock = DockStyle.Fill;
            _msgSingleForm.Show();

            tabCtrl.SelectedTabPage = tabPageOne;
        }

        /// <summary>
        /// A single node's editor fills page one with the tab header hidden.
        /// treeList_BeforeFocusNode asks this same form whether its values are valid.
        /// </summary>
        private void ShowSingleNodeTab()
        {

            if (_singleForm == null)
            {
                _singleForm = new SingleForm(this);
                _singleForm.TopLevel = false;
            }

            tabCtrl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            tabPageOne.Controls.Clear();
            _singleForm.Parent = tabPageOne;
            _singleForm.Dock = DockStyle.Fill;
            _singleForm.Show();
        }

        /// <summary>
        /// The status-value list fills page one with the tab header hidden.
        /// </summary>
        private void ShowDataTypeRootNodeTab()
        {
            if (_dataTypeListForm == null)
            {
                _dataTypeListForm = new DataTypeListForm(this);
                _dataTypeListForm.TopLevel = false;
            }
            tabCtrl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            tabPageOne.Controls.Clear();
            tabPageOne.Controls.Clear();
            _dataTypeListForm.Parent = tabPageOne;
            _dataTypeListForm.Dock = DockStyle.Fill;
            _dataTypeListForm.Show();

        }
        
        /// <summary>
        /// Status-value nodes use page one for the value editor and page four for the type list.
        /// Pages two and three, which belong to messages, are hidden. The two forms are created
        /// together.
        /// </summary>
        private void ShowDataTypeNodeTab()
        {
            if (_valueTypeForm == null)
            {
                _valueTypeForm = new ValueTypeForm(this);
                _valueTypeForm.TopLevel = false;

                _typeListForm = new TypeList(this);
                _typeListForm.TopLevel = false;
            }
            tabCtrl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            tabPageTwo.PageVisible = false;
            tabPageThree.PageVisible = false;
            tabPageFour.PageVisible = true;

            tabPageOne.Controls.Clear();
            _valueTypeForm.Parent = tabPageOne;
            _valueTypeForm.Dock = DockStyle.Fill;
            _valueTypeForm.Show();


            tabPageFour.Controls.Clear();
            _typeListForm.Parent = tabPageFour;
            _typeListForm.Dock = DockStyle.Fill;
            _typeListForm.Show();

        }

        /// <summary>
        /// The merge list form fills page one with the tab header hidden, like the other root
        /// views.
        /// </summary>
        private void ShowMulFrameMergreRootForm()
        {
            if (_mergreList == null)
            {
                _mergreList = new FrameMegreList(this);
                _mergreList.TopLevel = false;
            }

            tabCtrl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            tabPageOne.Controls.Clear();
            _mergreList.Parent = tabPageOne;
            _mergreList.Dock = DockStyle.Fill;
            _mergreList.Show();
        }

        /// <summary>
        /// The merge editor fills page one with the tab header hidden. It is reached through
        /// NODE_MERGRE in UpdtaeTable.
        /// </summary>
        private void ShowMulFrameMergreForm()
        {

            if (_mergreForm == null)
            {
                _mergreForm = new MulFrameMergeForm(this);
                _mergreForm.TopLevel = false;
            }

            tabCtrl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            tabPageOne.Controls.Clear();
            _mergreForm.Parent = tabPageOne;
            _mergreForm.Dock = DockStyle.Fill;
            _mergreForm.Show();
        }

        #region iMenu调用函数

        private void btnCut_ItemClick(object sender, ItemClickEventArgs e)
        {
            CutItems();

        }

        private void btnCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            CopyItems();
        }

        private void btnPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            PasteItems();
        }

        private void btnDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            DeleteItems();
        }

        /// <summary>
        /// Opens a CHM help file from the application's start-up folder through Help.ShowHelp.
        /// </summary>
        private void iHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            string str = System.Windows.Forms.Application.StartupPath + "\\自定义协议解析套件用户手册.chm";
            Help.ShowHelp(new Control(), str);
        }

        #endregion

        private void menuAddMsg_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddMessage();
        }

        private void menuAddMsgInMsg_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddMessage();
        }

        private void menuNewSingleInMsg_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddSingle();
        }

        private void menuNewSingleInSingle_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddSingle();
        }

        private void menuNewVTInVT_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddValueType();
        }

        private void menuNewVT_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddValueType();
        }

        /// <summary>
        /// DeleteSelectedNodes removes only tree nodes. Message and status-value objects are held
        /// nowhere else in this form, so removing the node is enough here.
        /// </summary>
        private void menuDelMsgInMsg_ItemClick(object sender, ItemClickEventArgs e)
        {
            treeList.DeleteSelectedNodes();
        }

        /// <summary>
        /// Uses DeleteSingle so the single is also removed from its message's SingleList.
        /// </summary>
        private void menuDelSingleInSingle_ItemClick(object sender, ItemClickEventArgs e)
        {
            DeleteSingle();
        }

        private void menuDelVTInVT_ItemClick(object sender, ItemClickEventArgs e)
        {
            treeList.DeleteSelectedNodes();

        }

        /// <summary>
        /// Runs on every tick. It refreshes PanelDataType from the panel, then sets the toolbar
        /// buttons and copies each state to the matching Edit-menu item.
        /// </summary>
        private void timerUpdateTb_Tick(object sender, EventArgs e)
        {
            PanelDataType = Form1.CutPastePanel.IsCanRead();

            btnCut.Enabled = CanCut();
            btnCopy.Enabled = CanCopy();
            btnDelete.Enabled = CanDelete();
            btnPaste.Enabled = CANPaste();
            iCut.Enabled = btnCut.Enabled;
            iCopy.Enabled = btnCopy.Enabled;
            iDelete.Enabled = btnDelete.Enabled;
            iPaste.Enabled = btnPaste.Enabled;

            // This check only ever sets Modified. Clearing it is left to SetSavePos after a save,
            // new or open.
            if( Form1.Modified == false && treeList.AllNodesCount != _initNodeCount)
            {
                Form1.Modified = true;
            }
            SetTitleName();
        }

        private void menuCopyInSingle_ItemClick(object sender, ItemClickEventArgs e)
        {
            TreeListNode node = treeList.Selection[0];
            CopySingle(node);

        }

        /// <summary>
        /// Pasting at the message root adds the messages from the panel and then refreshes the
        /// message list view.
        /// </summary>
        private void menuPasteMsg_ItemClick(object sender, ItemClickEventArgs e)
        {
            PasteMessage(treeList.Nodes[0]);
            _listForm.UpdateList();
        }

        /// <summary>
        /// What a paste on a message does depends on the panel: singles go into this message, and
        /// messages go beside it under the root. The single tab is refreshed only when it is the
        /// visible page.
        /// </summary>
        private void menuPasteInMsg_ItemClick(object sender, ItemClickEventArgs e)
        {
            TreeListNode node = treeList.Selection[0];
            if (PanelDataType == DataType.DATA_SINGLE)
            {
                PasteSingle(node);
                if (tabCtrl.SelectedTabPage == tabPageThree)
                {
                    _msgSingleForm.UpdateTreeList();
                }
            }
            else if (PanelDataType == DataType.DATA_MESSAGE)
            {
                PasteMessage(node.ParentNode);
            }
        }

        /// <summary>
        /// A paste on a single adds the singles to its parent message. Any other panel type does
        /// nothing.
        /// </summary>
        private void menuPasteInSingle_ItemClick(object sender, ItemClickEventArgs e)
        {
            TreeListNode node = treeList.Selection[0];
            if (PanelDataType == DataType.DATA_SINGLE)
            {
                PasteSingle(node.ParentNode);
            }
        }

        private void menuCopyInMsg_ItemClick(object sender, ItemClickEventArgs e)
        {
            TreeListNode node = treeList.Selection[0];
            CopyMessage(node);
        }

        private void menuCopyInVT_ItemClick(object sender, ItemClickEventArgs e)
        {
            TreeListNode node = treeList.Selection[0];
            CopyValueType(node);
        }

        /// <summary>
        /// A whole status value is pasted beside the selected one under the root. Key/value pairs
        /// from the panel are merged into the selected value, and the type list tab is refreshed
        /// when it is visible.
        /// </summary>
        private void menuPasteInVT_ItemClick(object sender, ItemClickEventArgs e)
        {
            TreeListNode node = treeList.Selection[0];
            if (PanelDataType == DataType.DATA_VALUETYPE)
            {
                PasteValueType(node.ParentNode);
            }
            else if (PanelDataType == DataType.DATA_STAT)
            {
                PasteStatu(node);
                if (tabCtrl.SelectedTabPage == tabPageFour)
                {
                    _typeListForm.UpdateList();
                }
            }
        }

        /// <summary>
        /// Keyboard shortcuts for the tree. Ctrl+X ignores the roots, while Ctrl+C on a root copies
        /// all its children. Delete removes singles through DeleteSingle so their message's
        /// SingleList stays in step, removes other non-root nodes from the tree only, and leaves
        /// roots alone.
        /// </summary>
        private void treeList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.X:
                        if (treeList.Selection[0] != null && treeList.Selection[0].Level != 0)
                        {
                            CutObject();
                        }
                        break;
                    case Keys.C:
                        CopyObject();
                        break;
                    case Keys.V:
                        PasteObject();
                        break;
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                TreeListNode node = treeList.Selection[0];
                if (node.Level == 2)
                {
                    DeleteSingle();
                }
                else if (node.Level != 0)
                {
                    treeList.DeleteSelectedNodes();
                }
            }
        }

        /// <summary>
        /// Anything that can be deleted can also be copied. In addition, a focused root with at
        /// least one child can be copied, which copies all its children.
        /// </summary>
        private bool CanCopy()
        {
            // 1.可删除的节点，均可copy
            if (CanDelete() == true)
            {
                return true;
            }

            // 2.消息节点，时能copy所有消息
            if (treeList.Focused == true)
            {
                TreeListNode node = treeList.Selection[0];
                // 选中节点
                if (node.Level == 0 && node.Nodes.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Cutting is copy plus delete, so it is allowed exactly when deleting is allowed.
        /// </summary>
        private bool CanCut()
        {
            return CanDelete();
        }
        /// <summary>
        /// With the tree focused, message, status-value and single nodes can be deleted, but roots
        /// cannot. When the tree does not have focus, the answer comes from whether the message
        /// list view's grid has focus.
        /// </summary>
        private bool CanDelete()
        {
            bool res = false;
            if (treeList.Focused == true)
            {
                TreeListNode node = treeList.Selection[0];
                // 消息节点
                if (node.Level == 1 && node.ParentNode == treeList.Nodes[0])
                {
                    res = true;
                }
                else if (node.Level == 1 && node.ParentNode == treeList.Nodes[1])
                {
                    res = true;
                }
                else if (node.Level == 2)
                {
                    res = true;
                }
            }
            else if( _listForm.MsgListFouced() == true )
            {
                res = true;
            }
            return res;
        }

        /// <summary>
        /// Sends the delete to the tree or to whichever embedded list has focus. Singles use
        /// DeleteSingle, and the other tree nodes are removed from the tree only.
        /// </summary>
        private void DeleteItems()
        {
            if (treeList.Focused == true)
            {
                TreeListNode node = treeList.Selection[0];
                // 消息节点
                if (node.Level == 1 && node.ParentNode == treeList.Nodes[0])
                {
                    treeList.DeleteSelectedNodes();
                    return;
                }
                else if (node.Level == 1 && node.ParentNode == treeList.Nodes[1])
                {
                    treeList.DeleteSelectedNodes();
                    return;
                }
                else if (node.Level == 2)
                {
                    DeleteSingle();
                    return;
                }
            }
            else
            {
                if (_listForm.MsgListFouced() == true)
                {
                    _listForm.DeleteMessage();
                    return;
                }
                else if( _dataTypeListForm.ValueTypeListFouced() == true)
                {
                    _dataTypeListForm.DeleteValueType();
                }
            }
        }
        /// <summary>
        /// A cut in an embedded list copies first and then deletes, so the panel holds the items
        /// before they disappear.
        /// </summary>
        private void CutItems()
        {
            if (treeList.Focused == true)
            {
                TreeListNode node = treeList.Selection[0];
                // 消息节点
                if (node.Level == 1 && node.ParentNode == treeList.Nodes[0])
                {
                    CutObject();
                    return;
                }
                else if (node.Level == 1 && node.ParentNode == treeList.Nodes[1])
                {
                    CutObject();
                    return;
                }
                else if (node.Level == 2)
                {
                    CutObject();
                    return;
                }
            }
            else
            {
                if (_listForm.MsgListFouced() == true)
                {
                    _listForm.CopyMessage();
                    _listForm.DeleteMessage();
                    return;
                }
                else if (_dataTypeListForm.ValueTypeListFouced() == true)
                {
                    _dataTypeListForm.CopyValueType();
                    _dataTypeListForm.DeleteValueType();
                }
            }
        }
        /// <summary>
        /// Copies the focused item: a message, status value or single node in the tree, or the
        /// selection of the focused message list or status-value list view.
        /// </summary>
        private void CopyItems()
        {
            if (treeList.Focused == true)
            {
                TreeListNode node = treeList.Selection[0];
                // 消息节点
                if (node.Level == 1 && node.ParentNode == treeList.Nodes[0])
                {
                    CopyMessage(node);
                    return;
                }
                else if (node.Level == 1 && node.ParentNode == treeList.Nodes[1])
                {
                    CopyValueType(node);
                    return;
                }
                else if (node.Level == 2)
                {
                    CopySingle(node);
                    return;
                }
            }
            else
            {
                if (_listForm.MsgListFouced() == true)
                {
                    _listForm.CopyMessage();
                    return;
                }
                else if (_dataTypeListForm.ValueTypeListFouced() == true)
                {
                    _dataTypeListForm.CopyValueType();
                }
            }
        }

        /// <summary>
        /// Decides which panel types the focused target accepts. A message node accepts messages,
        /// singles or flag segments; a status-value node accepts status values or key/value pairs;
        /// a single accepts singles; each root accepts only its own item type. Outside the tree,
        /// only the focused message list accepts messages.
        /// </summary>
        private bool CANPaste()
        {
            bool res = false;
            if (treeList.Focused == true)
            {
                TreeListNode node = treeList.Selection[0];
                // 消息节点
                if (node.Level == 1 && node.ParentNode == treeList.Nodes[0])
                {
                    res = PanelDataType == DataType.DATA_MESSAGE || PanelDataType == DataType.DATA_SINGLE || PanelDataType == DataType.DATA_FLAG;   
                }
                else if (node.Level == 1 && node.ParentNode == treeList.Nodes[1])
                {
                    res = PanelDataType == DataType.DATA_VALUETYPE || PanelDataType == DataType.DATA_STAT;   
                }
                else if (node.Level == 2)
                {
                    res = PanelDataType == DataType.DATA_SINGLE;
                }
                else if (node.Level == 0 && node == treeList.Nodes[0])
                {
                    res = PanelDataType == DataType.DATA_MESSAGE;  
                }
                else if (node.Level == 0 && node == treeList.Nodes[1])
                {
                    res = PanelDataType == DataType.DATA_VALUETYPE;
                }
            }
            else if (_listForm.MsgListFouced() == true)
            {
                res = PanelDataType == DataType.DATA_MESSAGE;
            }
            return res;
        }

        /// <summary>
        /// The tree takes priority. The list views handle the paste only when the tree does not
        /// have focus.
        /// </summary>
        private void PasteItems()
        {
            if (treeList.Focused == true)
            {
                PasteObject();
            }
            else if (_listForm.MsgListFouced() == true)
            {
                _listForm.PasteMessage();
            }
            else if (_dataTypeListForm.ValueTypeListFouced() == true)
            {
                _dataTypeListForm.PasteValueType();
            }
        }

        /// <summary>
        /// GetXml(null) returns the object's XML as a string, which is stored with the DATA_MESSAGE
        /// tag. The panel XML is parsed back by SetXml.
        /// </summary>
        private void CopyMessage(TreeListNode node)
        {
            CANMessage msgObj = node.GetValue(1) as CANMessage;
            if (msgObj == null)
            {
                return;
            }
            string xml = msgObj.GetXml(null);
            CutPastePanel.Wirte(xml, DataType.DATA_MESSAGE);
        }

        /// <summary>
        /// Collects every message under one XML node from Utility.CreateXmlNode and stores its
        /// OuterXml as a single DATA_MESSAGE entry. SetXml parses it back by looking for a TempNode
        /// element holding Message children. A child without a CANMessage ends the method before
        /// anything is written.
        /// </summary>
        private void CopyAllMessage()
        {
            XmlNode xmlNode = null;
            Utility.CreateXmlNode(ref xmlNode);
            foreach (TreeListNode node in treeList.Nodes[0].Nodes)
            {
                CANMessage msgObj = node.GetValue(1) as CANMessage;
                if (msgObj == null)
                {
                    return;
                }
                msgObj.GetXml(xmlNode);
            }

            string xml = xmlNode.OuterXml;
            if (xml.Length != 0)
            {
                CutPastePanel.Wirte(xml, DataType.DATA_MESSAGE);
            }
        }

        /// <summary>
        /// Stores one single's XML with the DATA_SINGLE tag. PasteSingle accepts nothing else.
        /// </summary>
        private void CopySingle(TreeListNode node)
        {
            CANSingle singleObj = node.GetValue(1) as CANSingle;
            if (singleObj == null)
            {
                return;
            }
            string xml = singleObj.GetXml(null);
            CutPastePanel.Wirte(xml, DataType.DATA_SINGLE);
        }

        /// <summary>
        /// Stores one status value's XML with the DATA_VALUETYPE tag.
        /// </summary>
        private void CopyValueType(TreeListNode node)
        {
            StatuValue statObj = node.GetValue(1) as StatuValue;
            if (statObj == null)
            {
                return;
            }
            string xml = statObj.GetXml(null);
            CutPastePanel.Wirte(xml, DataType.DATA_VALUETYPE);
        }

        /// <summary>
        /// Works like CopyAllMessage for root 1: every status value goes under one node, and a
        /// child without a StatuValue ends the method without writing.
        /// </summary>
        private void CopyAllValueType()
        {
            XmlNode xmlNode = null;
            Utility.CreateXmlNode(ref xmlNode);
            foreach (TreeListNode node in treeList.Nodes[1].Nodes)
            {
                StatuValue statObj = node.GetValue(1) as StatuValue;
                if (statObj == null)
                {
                    return;
                }
                statObj.GetXml(xmlNode);
            }

            string xml = xmlNode.OuterXml;
            if (xml.Length != 0)
            {
                CutPastePanel.Wirte(xml, DataType.DATA_VALUETYPE);
            }
        }

        /// <summary>
        /// Chooses what to copy from the level and root: a single, one message, one status value,
        /// or all children of the selected root.
        /// </summary>
        private void CopyObject()
        {
            TreeListNode node = treeList.Selection[0];
            if (node.Level == 2)
            {
                CopySingle(node);
            }
            else if (node.Level == 1 && node.ParentNode == treeList.Nodes[0])
            {
                CopyMessage(node);
            }
            else if (node.Level == 1 && node.ParentNode == treeList.Nodes[1])
            {
                CopyValueType(node);
            }
            else if (node.Level == 0 && node == treeList.Nodes[0])
            {
                CopyAllMessage();
            }
            else if (node.Level == 0 && node == treeList.Nodes[1])
            {
                CopyAllValueType();
            }
        }

        /// <summary>
        /// Copies and then deletes, so the panel holds the item before the node disappears. Singles
        /// also leave their message's SingleList. Roots are never cut.
        /// </summary>
        private void CutObject()
        {
            TreeListNode node = treeList.Selection[0];
            if (node.Level == 2)
            {
                CopySingle(node);
                DeleteSingle();
            }
            else if (node.Level == 1 && node.ParentNode == treeList.Nodes[0])
            {
                CopyMessage(node);
                treeList.DeleteSelectedNodes();
            }
            else if (node.Level == 1 && node.ParentNode == treeList.Nodes[1])
            {
                CopyValueType(node);
                treeList.DeleteSelectedNodes();
            }
        }

        /// <summary>
        /// Copies the rows selected in another TreeList, such as an embedded list view, reading
        /// each object from the column the caller names. A row without a CANMessage ends the copy
        /// with nothing written.
        /// </summary>
        public void CopyMessageInList(TreeList msgListCtrl, int objColumnID)
        {
            XmlNode xmlNode = null;
            Utility.CreateXmlNode(ref xmlNode);
            foreach (TreeListNode node in msgListCtrl.Selection)
            {
                CANMessage msgObj = node.GetValue(objColumnID) as CANMessage;
                if (msgObj == null)
                {
                    return;
                }
                msgObj.GetXml(xmlNode);
            }

            string xml = xmlNode.OuterXml;
            if (xml.Length != 0)
            {
                CutPastePanel.Wirte(xml, DataType.DATA_MESSAGE);
            }
        }

        /// <summary>
        /// Same pattern as CopyMessageInList for singles, tagged DATA_SINGLE.
        /// </summary>
        public void CopySingleInList(TreeList singleListCtrl, int objColumnID)
        {
            XmlNode xmlNode = null;
            Utility.CreateXmlNode(ref xmlNode);
            foreach (TreeListNode node in singleListCtrl.Selection)
            {
                CANSingle singleObj = node.GetValue(objColumnID) as CANSingle;
                if (singleObj == null)
                {
                    return;
                }
                singleObj.GetXml(xmlNode);
            }

            string xml = xmlNode.OuterXml;
            if (xml.Length != 0)
            {
                CutPastePanel.Wirte(xml, DataType.DATA_SINGLE);
            }
        }

        /// <summary>
        /// Same pattern for status values, tagged DATA_VALUETYPE.
        /// </summary>
        public void CopyValueTypeInList(TreeList valueTypeListCtrl, int objColumnID)
        {
            XmlNode xmlNode = null;
            Utility.CreateXmlNode(ref xmlNode);
            foreach (TreeListNode node in valueTypeListCtrl.Selection)
            {
                StatuValue statObj = node.GetValue(objColumnID) as StatuValue;
                if (statObj == null)
                {
                    return;
                }
                statObj.GetXml(xmlNode);
            }

            string xml = xmlNode.OuterXml;
            if (xml.Length != 0)
            {
                CutPastePanel.Wirte(xml, DataType.DATA_VALUETYPE);
            }
        }

        /// <summary>
        /// The StatuValue comes from the node selected in the main tree, not from statTreeList.
        /// Each selected row supplies only a key, converted to uint, and the matching entry is
        /// serialized with GetStatueXml into one DATA_STAT entry.
        /// </summary>
        public void CopyStateInList(TreeList statTreeList, int objColumnID)
        {
            XmlNode xmlNode = null;
            Utility.CreateXmlNode(ref xmlNode);
            TreeListNode selNode = treeList.Selection[0];
            StatuValue statObj = selNode.GetValue(1) as StatuValue;
            foreach (TreeListNode node in statTreeList.Selection)
            {
                uint key = Convert.ToUInt32(node.GetValue(objColumnID));
                statObj.GetStatueXml(key, xmlNode);
            }

            string xml = xmlNode.OuterXml;
            if (xml.Length != 0)
            {
                CutPastePanel.Wirte(xml, DataType.DATA_STAT);
            }
        }

        /// <summary>
        /// Same pattern for flag segments, tagged DATA_FLAG. PasteFlagSugment reads them back.
        /// </summary>
        public void CopyFlagSugInList(TreeList singleListCtrl, int objColumnID)
        {
            XmlNode xmlNode = null;
            Utility.CreateXmlNode(ref xmlNode);
            foreach (TreeListNode node in singleListCtrl.Selection)
            {
                FlagSugment flagObj = node.GetValue(objColumnID) as FlagSugment;
                if (flagObj == null)
                {
                    return;
                }
                flagObj.GetXml(xmlNode);
            }

            string xml = xmlNode.OuterXml;
            if (xml.Length != 0)
            {
                CutPastePanel.Wirte(xml, DataType.DATA_FLAG);
            }
        }

        /// <summary>
        /// Pastes according to both the selected node and the panel type; a pair with no matching
        /// branch does nothing. After a flag-segment or key/value paste, the editor page showing
        /// that data is refreshed when it is visible. After a paste on a root, the matching list
        /// view is refreshed.
        /// </summary>
        private void PasteObject()
        {
            TreeListNode node = treeList.Selection[0];
            // 单节点
            if (node.Level == 2 && PanelDataType == DataType.DATA_SINGLE)
            {
              PasteSingle(node.ParentNode);
            }
            else if (node.Level == 1 && node.ParentNode == treeList.Nodes[0] && PanelDataType == DataType.DATA_SINGLE)
            {
                PasteSingle(node);
            }
            else if (node.Level == 1 && node.ParentNode == treeList.Nodes[0] && PanelDataType == DataType.DATA_MESSAGE)
            {
                PasteMessage(node.ParentNode);
            }
            else if (node.Level == 1 && node.ParentNode == treeList.Nodes[0] && PanelDataType == DataType.DATA_FLAG)
            {
                PasteFlagSugment(node);
                if (tabCtrl.SelectedTabPage == tabPageTwo)
                {
                    _msgFlagForm.UpdateTreeList();
                }
            }
            // 状态值
            else if (node.Level == 1 && node.ParentNode == treeList.Nodes[1] && PanelDataType == DataType.DATA_VALUETYPE)
            {
                PasteValueType(node.ParentNode);
            }
            else if (node.Level == 1 && node.ParentNode == treeList.Nodes[1] && PanelDataType == DataType.DATA_STAT)
            {
                PasteStatu(node);
                if (tabCtrl.SelectedTabPage == tabPageFour)
                {
                    _typeListForm.UpdateList();
                }
            }
            else if (node.Level == 0 && node == treeList.Nodes[0] && PanelDataType == DataType.DATA_MESSAGE)
            {
                PasteMessage(treeList.Nodes[0]);
                _listForm.UpdateList();
            }
            else if (node.Level == 0 && node == treeList.Nodes[1] && PanelDataType == DataType.DATA_VALUETYPE)
            {
                PasteValueType(treeList.Nodes[1]);
                _dataTypeListForm.UpdateList();
            }
        }

        /// <summary>
        /// Parses the panel's singles, renames any whose name is already used in this message, and
        /// adds each one to the message's SingleList and to the tree. Returns false when the panel
        /// is empty or holds another type. It still returns true if msgNode holds no CANMessage, in
        /// which case nothing is added.
        /// </summary>
        public bool PasteSingle(TreeListNode msgNode)
        {
            if (msgNode == null)
            {
                return false;
            }

            string xml = "";
            DataType dataType = DataType.DATA_NONE;
            bool bRes = CutPastePanel.Read(out xml, ref dataType);
            if (bRes == false || dataType != DataType.DATA_SINGLE)
            {
                return false;
            } 

            CANMessage msgObj = msgNode.GetValue(1) as CANMessage;
            if (msgObj != null)
            {
                ArrayList list = new ArrayList();
                SetXml(DataType.DATA_SINGLE, xml, ref list);
                foreach (CANSingle obj in list)
                {
                    obj.Name = GetCopyName(obj.Name, msgNode);
                    msgObj.SingleList.Add(obj);

                    TreeListNode newNode = treeList.AppendNode(new object[] { obj.Name, obj }, msgNode);
                    // 单数图标显示
                    newNode.ImageIndex = 1;
                    newNode.SelectImageIndex = 1;
                    newNode.StateImageIndex = 1;

                }
            }
            msgNode.ExpandAll();
            return true;
        }

        /// <summary>
        /// Each pasted message gets a name that is unique under the target root. Its singles become
        /// child nodes with their own names, with no renaming at that level.
        /// </summary>
        public bool PasteMessage(TreeListNode msgRootNode)
        {
            if (msgRootNode == null)
            {
                return false;
            }

            string xml = "";
            DataType dataType = DataType.DATA_NONE;
            bool bRes = CutPastePanel.Read(out xml, ref dataType);

            if (bRes == false || dataType != DataType.DATA_MESSAGE)
            {
                return false;
            } 

            ArrayList list = new ArrayList();
            SetXml(DataType.DATA_MESSAGE, xml, ref list);

            foreach (CANMessage obj in list)
            {
                obj.Name = GetCopyName(obj.Name, msgRootNode);
                TreeListNode newMsgNode = treeList.AppendNode(new object[] { obj.Name, obj }, msgRootNode);
                foreach (CANSingle sigObj in obj.SingleList)
                {
                    TreeListNode newNode = treeList.AppendNode(new object[] { sigObj.Name, sigObj }, newMsgNode);

                        // 单数图标显示
                    newNode.ImageIndex = 1;
                    newNode.SelectImageIndex = 1;
                    newNode.StateImageIndex = 1;
                }

                newMsgNode.ExpandAll();

            }

            return true;
        }

        /// <summary>
        /// Flag segments are added only to the message's FlagSugList, and msgObj.GetCopyFlagName
        /// renames them. No tree nodes are created, which is why PasteObject refreshes the flag
        /// page afterwards.
        /// </summary>
        public bool PasteFlagSugment(TreeListNode msgNode)
        {
            if (msgNode == null)
            {
                return false;
            }

            string xml = "";
            DataType dataType = DataType.DATA_NONE;
            bool bRes = CutPastePanel.Read(out xml, ref dataType);
            if (bRes == false || dataType != DataType.DATA_FLAG)
            {
                return false;
            } 

            CANMessage msgObj = msgNode.GetValue(1) as CANMessage;
            if (msgObj != null)
            {
                ArrayList objList = new ArrayList();
                SetXml(DataType.DATA_FLAG, xml, ref objList);

                foreach (FlagSugment obj in objList)
                {
                    obj.Name = msgObj.GetCopyFlagName(obj.Name);
                    msgObj.FlagSugList.Add(obj);
                }

            }

            return true;
        }

        /// <summary>
        /// Adds each status value under the given root, renamed to be unique among its siblings.
        /// </summary>
        public bool PasteValueType(TreeListNode statRootNode)
        {
            if (statRootNode == null)
            {
                return false;
            }

            string xml = "";
            DataType dataType = DataType.DATA_NONE;
            bool bRes = CutPastePanel.Read(out xml, ref dataType);
            if (bRes == false || dataType != DataType.DATA_VALUETYPE )
            {
                return false;
            } 

            ArrayList list = new ArrayList();

            SetXml(DataType.DATA_VALUETYPE, xml, ref list);

            foreach (StatuValue obj in list)
            {
                obj.Name = GetCopyName(obj.Name, statRootNode);
                TreeListNode newNode = treeList.AppendNode(new object[] { obj.Name, obj }, statRootNode);
                // 单数图标显示
                newNode.ImageIndex = 2;
                newNode.SelectImageIndex = 2;
                newNode.StateImageIndex = 2;
            }
            return true;
        }

        /// <summary>
        /// Adds the pasted key/value pairs to the target status value's ValueList instead of
        /// creating new nodes. Each key first passes through srcObj.GetCopyKey. Values are stored
        /// as strings.
        /// </summary>
        public bool PasteStatu(TreeListNode valueTypeNode)
        {
            if (valueTypeNode == null)
            {
                return false;
            }

            string xml = "";
            DataType dataType = DataType.DATA_NONE;
            bool bRes = CutPastePanel.Read(out xml, ref dataType);
            if (bRes == false || dataType != DataType.DATA_STAT)
            {
                return false;
            } 

            StatuValue srcObj = valueTypeNode.GetValue(1) as StatuValue;
            if (srcObj != null)
            {
                ArrayList list = new ArrayList();
                
                SetXml( DataType.DATA_STAT, xml, ref list);

                foreach (StatuValue objtemp in list)
                {

                    foreach (DictionaryEntry kvp in objtemp.ValueList)
                    {
                        uint key = srcObj.GetCopyKey(Convert.ToUInt32(kvp.Key));
                        srcObj.ValueList.Add(key, kvp.Value.ToString());
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Parses panel XML into objects. The XML must have a TempNode root; without it the list is
        /// left unchanged, and malformed text makes LoadXml throw. Children are selected by element
        /// name from typeNames, indexed by the DataType's integer value, so position i must hold
        /// the name for the type with value i. For DATA_STAT, all KVPair children are merged into
        /// one StatuValue, which is added once after the loop, even when no pairs were found.
        /// </summary>
        private void SetXml(DataType dataType, string xml, ref ArrayList objList)
        {
            string[] typeNames = { "None",
                                   "Message",
                                   "Single",
                                   "FlagSugment",
                                   "ValueType",
                                   "KVPair"
                                 };
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xml);
            XmlNode xmlNode = xmlDoc.SelectSingleNode("TempNode");
            if (xmlNode == null)
            {
                return;
            }

            StatuValue statuKvp = new StatuValue("");

            XmlNodeList xmlNodeList = xmlNode.SelectNodes(typeNames[(int)dataType]);
            foreach (XmlNode childNode in xmlNodeList)
            {
                switch (dataType)
                {
                    case DataType.DATA_MESSAGE:
                        CANMessage msgObj = new CANMessage("");
                        msgObj.SetXml(childNode);
                        objList.Add(msgObj);
                        break;
                    case DataType.DATA_SINGLE:
                        CANSingle singleObj = new CANSingle("");
                        singleObj.SetXml(childNode);
                        objList.Add(singleObj);
                        break;
                    case DataType.DATA_FLAG:
                        FlagSugment flagObj = new FlagSugment();
                        flagObj.SetXml(childNode);
                        objList.Add(flagObj);
                        break;
                    case DataType.DATA_VALUETYPE:
                        StatuValue statObj = new StatuValue("");
                        statObj.SetXml(childNode);
                        objList.Add(statObj);
                        break;
                    case DataType.DATA_STAT:
                        statuKvp.SetStatueXml(childNode);
                        break;
                }
            }

            if (dataType == DataType.DATA_STAT)
            {
                objList.Add(statuKvp);
            }
        }

        private void menuCutInMsg_ItemClick(object sender, ItemClickEventArgs e)
        {
            CutObject();
        }

        private void menuCutInVT_ItemClick(object sender, ItemClickEventArgs e)
        {
            CutObject();
        }

        private void menuCutInSingle_ItemClick(object sender, ItemClickEventArgs e)
        {
            CutObject();
        }
        
        private void menuCopyAllMsg_ItemClick(object sender, ItemClickEventArgs e)
        {

            CopyAllMessage();
        }
        
        private void menuCopyVT_ItemClick(object sender, ItemClickEventArgs e)
        {
            CopyAllValueType();
        }

        private void menuPasteVT_ItemClick(object sender, ItemClickEventArgs e)
        {
            PasteValueType(treeList.Nodes[1]);
            _dataTypeListForm.UpdateList();
        }

        /// <summary>
        /// Copy all is enabled only when messages exist, and paste only when the panel holds
        /// messages, matching what CopyAllMessage and PasteMessage can do.
        /// </summary>
        private void pmAtMsgRoot_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            menuCopyAllMsg.Enabled = treeList.Nodes[0].Nodes.Count > 0;
            menuPasteMsg.Enabled = PanelDataType == DataType.DATA_MESSAGE;

        }

        /// <summary>
        /// New single is enabled only for a message with a non-zero Datalen, the same rule
        /// AddSingle applies.
        /// </summary>
        private void pmAtMsg_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TreeListNode node = treeList.Selection[0];
            if (node != null)
            {
                CANMessage msgObj = node.GetValue(1) as CANMessage;
                if (msgObj != null)
                {
                    menuNewSingleInMsg.Enabled = msgObj.Datalen > 0;
                }
            }
        }

        /// <summary>
        /// The same rule as the message root menu, applied to status values.
        /// </summary>
        private void pmAtValueTypeRoot_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            menuCopyVT.Enabled = treeList.Nodes[1].Nodes.Count > 0;
            menuPasteVT.Enabled = PanelDataType == DataType.DATA_VALUETYPE;

        }

        /// <summary>
        /// The toolbar and main-menu new-message items always add under root 0, whatever is
        /// selected, unlike the context-menu items, which go through the selection.
        /// </summary>
        private void iNewMsg_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddMessage(treeList.Nodes[0]);
        }

        /// <summary>
        /// New singles depend on the selection. btnAdd_Popup and MainMenuAdd_Popup disable this
        /// item when no message with data is selected.
        /// </summary>
        private void iNewSingle_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddSingle();
        }

        /// <summary>
        /// Always adds under root 1, whatever is selected.
        /// </summary>
        private void iNewValueType_ItemClick(object sender, ItemClickEventArgs e)
        {
           AddValueType(treeList.Nodes[1]);
        }

        /// <summary>
        /// New single is enabled for a selected single or for a message with a non-zero Datalen,
        /// and disabled for roots and status values.
        /// </summary>
        private void btnAdd_Popup(object sender, EventArgs e)
        {
            TreeListNode selNode = treeList.Selection[0];
            if (selNode.Level == 2)
            {
                iNewSingle.Enabled = true;
            }
            else if (selNode.Level == 1 && selNode.ParentNode == treeList.Nodes[0])
            {
                CANMessage msgObj = selNode.GetValue(1) as CANMessage;
                iNewSingle.Enabled = msgObj != null && msgObj.Datalen > 0;
            }
            else
            {
                iNewSingle.Enabled = false;
            }
        }

        /// <summary>
        /// The same rule as btnAdd_Popup, applied to the item under the File menu.
        /// </summary>
        private void MainMenuAdd_Popup(object sender, EventArgs e)
        {
            TreeListNode selNode = treeList.Selection[0];
            if (selNode.Level == 2)
            {
                iNewSingleInM.Enabled = true;
            }
            else if (selNode.Level == 1 && selNode.ParentNode == treeList.Nodes[0])
            {
                CANMessage msgObj = selNode.GetValue(1) as CANMessage;
                iNewSingleInM.Enabled = msgObj != null && msgObj.Datalen > 0;
            }
            else
            {
                iNewSingleInM.Enabled = false;
            }
        }

        /// <summary>
        /// Marks the current tree as saved. It clears Modified and records the node count that the
        /// timer compares against.
        /// </summary>
        private void SetSavePos()
        {
            Form1.Modified = false;
            _initNodeCount = treeList.AllNodesCount;
        }

        /// <summary>
        /// Recreates the two roots in the order the rest of the form expects: messages at index 0
        /// and status values at index 1. GetNodeType recognises the roots by these exact display
        /// texts, so the texts here and there must stay the same.
        /// </summary>
        private void ResetTreeList()
        {
            TreeListNode node = null;
            treeList.ClearNodes();
            node = treeList.AppendNode(new object[] { "消息", null }, null);
            node.SelectImageIndex = 3;
            node.ImageIndex = 3;

            node = treeList.AppendNode(new object[] { "状态值", null }, null);
            node.SelectImageIndex = 3;
            node.ImageIndex = 3;
        }

        // 若有改变，提示保存更改
        // true,已保存或不保存
        // false, 保存失败/取消
        private bool TryToSaveFile()
        {
            bool bRes = true;
            if (Form1.Modified == true)
            {
                string fileName = GetCurrentFileName();
                string askTxt = "文件 \"" + fileName + "\" 已发生改变，是否保存文件?";
                DialogResult dlgRes = MessageBox.Show(askTxt, "提示信息", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dlgRes == DialogResult.Yes)
                {
                    // Yes saves, showing a dialog for an untitled file; cancelling that dialog
                    // gives false. No leaves bRes true, so the caller goes on without saving.
                    bRes = SaveToFile(false, _filePath);
                }
                else if(dlgRes == DialogResult.Cancel)
                {
                    bRes = false;
                }
            }
            return bRes;
        }

        /// <summary>
        /// Goes through Form1_FormClosing, so the save prompt runs before the window closes.
        /// </summary>
        private void iExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Uses the same three-way prompt as TryToSaveFile. Yes closes only if saving succeeds, No
        /// closes without saving, and Cancel, or a cancelled save dialog, stops the close.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool b2Close = true;
            if (Form1.Modified == true)
            {
                b2Close = false;
                string fileName = GetCurrentFileName();
                string askTxt = "文件 \"" + fileName + "\" 已发生改变，是否保存文件?";
                DialogResult res = MessageBox.Show(askTxt, "提示信息", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                {
                    b2Close = SaveToFile(false, _filePath);
                }
                else if (res == DialogResult.No)
                {
                    b2Close = true;
                }
            }
            if (!b2Close)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Classifies the first selected node. Level-0 nodes are told apart by their display text,
        /// and any other text counts as the merge root. Level-1 nodes are classified by their
        /// parent's text, and one under any other root is treated as a message. Level 2 is a
        /// single, and deeper nodes or an empty selection give NODE_NONE.
        /// </summary>
        private NodeType GetNodeType()
        {
            if (treeList.Selection.Count == 0)
            {
                return NodeType.NODE_NONE;
            }

            TreeListNode selNode = treeList.Selection[0];
            if( selNode.Level == 0 )
            {
                switch(selNode.GetDisplayText(0))
                {
                    case "消息":
                        return NodeType.NODE_ROOT_MESSAGE;
                    case "状态值":
                        return NodeType.NODE_ROOT_VALUETYPE;
                }
                return NodeType.NODE_ROOT_MERGRE;
            }
            else if ( selNode.Level == 1 )
            {
                 switch(selNode.ParentNode.GetDisplayText(0))
                    {
                        case "消息":
                            return NodeType.NODE_MESSAGE;
                        case "状态值":
                            return NodeType.NODE_VALUETYPE;
                        }
                        return NodeType.NODE_MESSAGE;
            }
            else if (selNode.Level == 2)
            {
                return NodeType.NODE_SINGLE;
            }
            return NodeType.NODE_NONE;
        }
    }
}
