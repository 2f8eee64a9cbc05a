/*
 * Drives the main editor window for the custom CAN protocol file. The left tree always has two
 * roots: messages, each holding its single fields, and status value types. The right tab pages
 * host a sub-form chosen by the kind of node selected. File, edit and context-menu commands work
 * on that tree and on a shared static cut panel, and save or load the tree as `.ccp` XML. A timer
 * polls the cut panel and the node count to enable the edit commands, set the unsaved-changes flag
 * and refresh the title. The UI culture must be set before the designer code runs, and `FilePath`
 * must be set before `Load` for a file to open at startup.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Net.Sockets;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils;


namespace CANProtocolFenrolia
{
    public partial class Form1 : DevExpress.XtraEditors.XtraForm
    {

        #region 创建
        /// <summary>
        /// Order matters: the culture is chosen first so that `InitializeComponent` applies
        /// resources in that language, and the two root nodes must exist before `Load` shows a tab.
        /// </summary>
        public Form1()
        {
            GetXmlLang();
            InitializeComponent();
            // Clears the tree and rebuilds the message root and the status value root that the
            // rest of the code reaches as `Nodes[0]` and `Nodes[1]`.
            ResetTreeList();
            Utility.MainForm=this;
        }
        /// <summary>
        /// Per-user settings file in the application data folder, shared with another tool; only
        /// its language attribute is read.
        /// </summary>
        string strsettingpath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\QuameRio\\CANScope\\setting.xml";
        /// <summary>
        /// Leaves the current UI culture unchanged when the settings file does not exist.
        /// </summary>
        private void GetXmlLang()
        {
            if (System.IO.File.Exists(strsettingpath))
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.XmlResolver = null;
                doc.Load(strsettingpath);

                System.Xml.XmlNode node = doc.DocumentElement;
                // Takes the third attribute of the root element by position, not by name, and
                // parses it as an integer language code.
                System.Xml.XmlAttribute attr = node.Attributes[2];
                m_lang = int.Parse(attr.Value);
                // A code of 0 selects Simplified Chinese; every other value falls back to US
                // English.
                switch (m_lang)
                {
                    case 0:
                        {
                            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("zh-CN");//修改程序当前的语言  
                            break;
                        }
                    default:
                        {
                            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("en-US");//修改程序当前的语言  
                            break;
                        }

                }
            }
        }

        /// <summary>
        /// `UpdtaeTable` fills the right pane for the initial selection before the timer starts
        /// polling. A path given through `FilePath` is opened with the startup flag, so a failed
        /// load closes the window. `SetSavePos` then takes the loaded tree as the unmodified
        /// baseline.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            UpdtaeTable();
            timerUpdateTb.Start();
            SetTitleName();
            if (_filePath!="")
            {
                OpenFile(_filePath,true);
            }
            SetSavePos();
        }

       


        #endregion

       #region 文件操作
        //文件保存路径
        public string FilePath
        {
            get { return _filePath; }
            set {_filePath=value; }
        }
        /// <summary>
        /// An empty string means the document has never been saved; `SaveToFile` then asks for a
        /// path.
        /// </summary>
        private string _filePath="";

        void treeList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Called on every timer tick. With a path set but no file name extracted from it, the
        /// title stays empty. A trailing `*` marks unsaved changes.
        /// </summary>
        private void SetTitleName()
        {
            string titleName = "";
            if (_filePath.Length == 0)
            {
                titleName = Resource1.str_form1title1;
            }
            else
            {
                string fileName = Utility.GetFileName(_filePath);
                if (fileName != null && fileName.Length > 0)
                {
                    titleName = Resource1.str_form1title2+fileName;
                }
            }
            if (Modified)
            {
                titleName += "*";
            }
            this.Text = titleName;
        }

        //获取文件名
        private string GetCurrentFileName()
        {
            string currentName = "";
            if (_filePath.Length == 0)
            {
                // Fixed name shown in the save prompt while the document has no path yet.
                currentName ="未命名文档.ccp";
            }
            else
            {
                string fileName =Utility.GetFileName(_filePath);
                if (fileName != null && fileName.Length > 0)
                {
                    currentName = fileName;
                }
            }
            return currentName;
        }
        //树列表单击，选中单击的节点
        private void treeList_MouseDown(object sender, MouseEventArgs e)
        {
            // Right-clicking selects the node under the cursor, so the context menu and its
            // handlers, which read `Selection[0]`, act on that node.
            if (e.Button == MouseButtons.Right)
            {
                TreeListHitInfo hitNode = treeList.CalcHitInfo(e.Location); //当前 mouse 位于上面的节点
                // The hit node is null over empty space; `SelectNode` then leaves the selection
                // unchanged.
                SelectNode(hitNode.Node);
            }
        }

        private void SelectNode(TreeListNode node)
        {
            if (node != null)
            {
                node.Selected = true;
            }
        }

        private void treeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Showing a panel can focus one of its fields; the keyboard stays in the tree if it was there.
            bool treeFocused = treeList.Focused;
            // Returns early when the selected node is the one already shown, so refocusing the
            // same node does not rebuild the pages.
            UpdtaeTable();
            if (treeFocused) treeList.Focus();
        }

        private void treeList_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            //如果当前选择节点是单字段，并且属性页面的参数错误，则不能切换节点.
            if (e.OldNode.Level == 2)
            {
                // `_singleForm` is created by `ShowSingleNodeTab` when a level-2 node is
                // displayed.
                if (!_singleForm.IfParamAvaliable())
                {
                    e.CanFocus = false; 
                }
            }
        }
        /// <summary>
        /// Focusing the tree first makes the later `CanCut` and `CanCopy` checks follow the tree
        /// rather than an embedded list.
        /// </summary>
        private void btnNew_ItemClick(object sender, ItemClickEventArgs e)//新建
        {
            treeList.Focus();
            // Cancel in the save prompt, or a cancelled save dialog, keeps the current document
            // untouched.
            if (TryToSaveFile())
            {
                ResetTreeList();
                _filePath = "";
                SetSavePos();
            }
        }

        /// <summary>
        /// `OpenFile` returns false when the dialog is cancelled or the file already open is chosen
        /// again, and nothing is refreshed then.
        /// </summary>
        private void btnOpen_ItemClick(object sender, ItemClickEventArgs e)//打开
        {
            treeList.Focus();
            if (OpenFile())
            {
                SetSavePos();
                // Refreshes the message list page so it shows the newly loaded messages.
                _listForm.UpdateList();
            }
        }

        /// <summary>
        /// With no current path, `SaveToFile` shows a dialog and stores the chosen path. If the
        /// dialog is cancelled, `Modified` stays set.
        /// </summary>
        private void btnSave_ItemClick(object sender, ItemClickEventArgs e)//保存到当前文件
        {
            treeList.Focus();
            if (SaveToFile(false, _filePath))
            {
                SetSavePos();
            }
        }

        /// <summary>
        /// Always asks for a path, and keeps neither the new path nor a reset of `Modified`, so
        /// later saves still go to the previous file.
        /// </summary>
        private void btnSaveAs_ItemClick(object sender, ItemClickEventArgs e)//另存为文件
        {
            treeList.Focus();
            SaveToFile(true, "");
        }
        #endregion 
     
        #region 编辑  --剪切、复制、粘贴、删除
        /// <summary>
        /// The four edit handlers route through the `*Items` methods, which act on the tree or on
        /// the focused embedded list.
        /// </summary>
        private void btnCut_ItemClick(object sender, ItemClickEventArgs e)  //剪切
        {
            CutItems();
        }

        private void btnCopy_ItemClick(object sender, ItemClickEventArgs e)//复制
        {
            CopyItems();
        }

        private void btnPaste_ItemClick(object sender, ItemClickEventArgs e)//粘贴
        {
            PasteItems();
        }

        private void btnDelete_ItemClick(object sender, ItemClickEventArgs e)//删除
        {
            DeleteItems();
        }
        #endregion
        #region 帮助

        /// <summary>
        /// Looks for the help file named in the resources under the startup folder first, then for
        /// a fixed Chinese-named manual, and reports the first path's failure only when neither
        /// exists.
        /// </summary>
        private void iHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            string helpFilePath = System.Windows.Forms.Application.StartupPath + Resource1.str_selfdefprotocolmanual;
            if (!System.IO.File.Exists(helpFilePath))
            {
                helpFilePath = System.Windows.Forms.Application.StartupPath + "\\自定义协议解析套件用户手册.chm";
            }
            if (System.IO.File.Exists(helpFilePath))
            {
                // A new, unattached `Control` serves as the parent required by `Help.ShowHelp`.
                System.Windows.Forms.Help.ShowHelp(new Control(),helpFilePath);
            }
            else
            {
                string msgBoxInform=helpFilePath;
                msgBoxInform += Resource1.str_notexist;
                MessageBox.Show(msgBoxInform);
            }
        }
        #endregion

        #region 右键菜单
        private void menuAddMsg_ItemClick(object sender, ItemClickEventArgs e)  //新建报文
        {
            AddMessage();
           
        }

        private void menuAddMsgInMsg_ItemClick(object sender, ItemClickEventArgs e)//新建报文
        {
            AddMessage();
        }

        private void menuNewSingleInMsg_ItemClick(object sender, ItemClickEventArgs e)//新建字段
        {
            AddSingle();
        }

        private void menuNewSingleInSingle_ItemClick(object sender, ItemClickEventArgs e)//新建字段
        {
            AddSingle();
        }
     
        private void menuNewVTInVT_ItemClick(object sender, ItemClickEventArgs e)// 数据类型新建
        {
            AddValueType();
        }

        private void menuNewVT_ItemClick(object sender, ItemClickEventArgs e)//数据类型新建
        {
            AddValueType();
        }

        private void menuDelMsgInMsg_ItemClick(object sender, ItemClickEventArgs e)//报文删除
        {
            treeList.DeleteSelectedNodes();
        }

        private void menuDelSingleInSingle_ItemClick(object sender, ItemClickEventArgs e)//字段删除
        {
   
            // Goes through `DeleteSingle` rather than deleting the node alone, so the field is
            // also removed from its parent message's `SingleList`.
            DeleteSingle();
        }
      
        private void menuDelVTInVT_ItemClick(object sender, ItemClickEventArgs e)//数据类型删除
        {
            treeList.DeleteSelectedNodes();
        }

        private void menuCopyInSingle_ItemClick(object sender, ItemClickEventArgs e)//字段复制
        {
            TreeListNode selNode = treeList.Selection[0];
            CopySingle(selNode);
        }

        /// <summary>
        /// Runs at the default Windows Forms timer interval, 100 ms. It re-reads the data type held
        /// in the cut panel into `PanelDataType`, which the paste checks and menu pop-ups rely on,
        /// then mirrors the toolbar enable states onto the Edit menu items.
        /// </summary>
        private void timerUpdateTb_Tick(object sender, EventArgs e)//定时更新
        {
            //更新剪切粘贴板数据
            PanelDataType=CutPastePanel.IsCanRead();
            btnCut.Enabled= CanCut();
            btnCopy.Enabled = CanCopy();
            btnDelete.Enabled = CanDelete();
            btnPaste.Enabled = CANPaste();

            iCut.Enabled = btnCut.Enabled;
            iCopy.Enabled = btnCopy.Enabled;
            iDelete.Enabled = btnDelete.Enabled;
            iPaste.Enabled = btnPaste.Enabled;

            // Detects changes only by node count. For example, a baseline of 2 roots plus 3
            // messages is 5, and adding a message makes 6, which sets the flag. Edits that keep
            // the count, such as renames, are not caught here. Once set, the flag stays until
            // `SetSavePos`.
            if (!Modified)
            {
                if (treeList.AllNodesCount != _initNodeCount)
                {
                    Modified = true;
                }
            }
            
            SetTitleName();

        }

        /// <summary>
        /// Pasted messages are appended under the message root; the list page is then refreshed to
        /// show them.
        /// </summary>
        private void menuPasteMsg_ItemClick(object sender, ItemClickEventArgs e)//报文节点粘贴
        {
            PasteMessage(treeList.Nodes[0]);
            _listForm.UpdateList();
        }

        /// <summary>
        /// Fields on the cut panel go into the selected message, and the field page is refreshed if
        /// it is open. Messages are pasted as siblings under the message root.
        /// </summary>
        private void menuPasteInMsg_ItemClick(object sender, ItemClickEventArgs e)//单字段节点粘贴
        {
            TreeListNode selNode = treeList.Selection[0];
            if (PanelDataType == DataType.DATA_SINGLE)
            {
                PasteSingle(selNode);
                if (tabCtrl.SelectedTabPage == tabPageThree)
                {
                    _msgSingleForm.UpdateTreeList();
                }
            }
            else if (PanelDataType == DataType.DATA_MESSAGE)
            {
                PasteMessage(selNode.ParentNode);
            }
        }

        /// <summary>
        /// A field pasted on a field node lands in that field's parent message.
        /// </summary>
        private void menuPasteInSingle_ItemClick(object sender, ItemClickEventArgs e)//单字段行节点粘贴
        {
            TreeListNode selNode = treeList.Selection[0];
            if (PanelDataType == DataType.DATA_SINGLE)
            {
                PasteSingle(selNode.ParentNode);
            }
        }

        private void menuCopyInMsg_ItemClick(object sender, ItemClickEventArgs e)//报文节点复制
        {
            TreeListNode selNode = treeList.Selection[0];
            CopyMessage(selNode);
        }

        private void menuCopyInVT_ItemClick(object sender, ItemClickEventArgs e)//数据类型节点复制
        {
            TreeListNode selNode = treeList.Selection[0];
            CopyValueType(selNode);

        }

        /// <summary>
        /// Value types are pasted as siblings under the status value root.
        /// </summary>
        private void menuPasteInVT_ItemClick(object sender, ItemClickEventArgs e)//数据类型节点粘贴
        {
            TreeListNode selNode = treeList.Selection[0];
            if (PanelDataType == DataType.DATA_VALUETYPE)
            {
                PasteValueType(selNode.ParentNode);
            }
            else if (PanelDataType == DataType.DATA_STAT)
            {
                // State values are merged into the selected value type, with `GetCopyKey` giving
                // each one a key that does not clash.
                PasteStatu(selNode);
                if (tabCtrl.SelectedTabPage == tabPageFour)
                {
                    _typeListForm.UpdateList();
                }
            }

        }

        #endregion 

        #region 快捷键
        /// <summary>
        /// Keyboard shortcuts apply only while the tree has focus; the toolbar shortcuts for New,
        /// Open and Save are set in the designer.
        /// </summary>
        private void treeList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.W:
                        break;
                    case Keys.X:
                        {
                            // Root nodes cannot be cut, but Ctrl+C on a root copies all its
                            // children through `CopyObject`.
                            if (treeList.Selection[0] != null && treeList.Selection[0].Level != 0)
                            {
                                CutObject();
                            }
                            break;
                        }
                    case Keys.C:
                        {
                            CopyObject();
                            break;
                        }
                    case Keys.V:
                        {
                            PasteObject();
                            break;
                        }

                }
            }
            else
            {
                if (e.KeyCode == Keys.Delete)
                {
                    TreeListNode selNode = treeList.Selection[0];
                    // Fields are removed through `DeleteSingle` to keep `SingleList` in step with
                    // the tree. Messages and value types go with their tree node, and roots are
                    // never deleted.
                    if (selNode.Level == 2)
                    {
                        DeleteSingle();
                    }
                    else if (selNode.Level != 0)
                    {
                        treeList.DeleteSelectedNodes();
                    }
                }
            }
        }

        private void menuCutInMsg_ItemClick(object sender, ItemClickEventArgs e)//报文节点剪切
        {
            CutObject();
        }

        private void menuCutInVT_ItemClick(object sender, ItemClickEventArgs e)//数据类型节点剪切
        {
            CutObject();
        }
        private void menuCutInSingle_ItemClick(object sender, ItemClickEventArgs e)//单字段节点剪切
        {
            CutObject();
        }
        #endregion

        #region 添加事件
        private void menuCopyAllMsg_ItemClick(object sender, ItemClickEventArgs e)//所有报文复制
        {
            CopyAllMessage();
        }

        private void menuCopyVT_ItemClick(object sender, ItemClickEventArgs e)//所有数据类型复制
        {
            CopyAllValueType();
        }

        private void menuPasteVT_ItemClick(object sender, ItemClickEventArgs e)
        {
            PasteValueType(treeList.Nodes[1]);
            _dataTypeListForm.UpdateList();
        }
    


        #endregion

        /// <summary>
        /// Copy-all needs at least one message, and paste needs messages on the cut panel.
        /// </summary>
        private void pmAtMsgRoot_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            menuCopyAllMsg.Enabled=treeList.Nodes[0].Nodes.Count > 0;
            menuPasteMsg.Enabled = PanelDataType== DataType.DATA_MESSAGE;
        }

        private void pmAtValueTypeRoot_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            menuCopyVT.Enabled = treeList.Nodes[1].Nodes.Count > 0;
            menuPasteVT.Enabled = PanelDataType == DataType.DATA_VALUETYPE;
        }

        /// <summary>
        /// Always adds under the message root, whatever is selected; `GetMsgName` accepts only a
        /// level-0 parent.
        /// </summary>
        private void iNewMsg_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddMessage(treeList.Nodes[0]);
        }

        /// <summary>
        /// Unlike the two siblings, this uses the selection: a selected field makes its parent
        /// message the target.
        /// </summary>
        private void iNewSingle_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddSingle();
        }

        private void iNewValueType_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddValueType(treeList.Nodes[1]);
        }

        /// <summary>
        /// For a selected field the item is enabled without checking its message's `Datalen`.
        /// `AddSingle` itself adds nothing when that length is 0.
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
                CANMessage canMessage = selNode.GetValue(1) as CANMessage;
                iNewSingle.Enabled = canMessage != null && canMessage.Datalen > 0;
            }
            else
            {
                iNewSingle.Enabled = false;
            }
        }

        /// <summary>
        /// Same rule as `btnAdd_Popup`, applied to the copy of the add items in the File menu.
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
                CANMessage canMessage = selNode.GetValue(1) as CANMessage;
                iNewSingleInM.Enabled = canMessage != null && canMessage.Datalen > 0;
            }
            else
            {
                iNewSingleInM.Enabled = false;
            }
        }
    }
}
