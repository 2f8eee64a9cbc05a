/*
 * Main ribbon window that hosts control and data panels as tabbed MDI documents, loads and saves
 * the workspace as an XML .cfgx file, and routes commands between components through one shared
 * EventPublisher. The constructor builds the docked tool windows first, then registers every
 * component with the publisher and opens one control panel and one data panel. Ribbon commands
 * mostly publish events aimed at whichever panel MessageUpdateCurPanel recorded as current, while
 * a UI timer refreshes button states and the modified flag needSaveFile, which the open command
 * and the close prompt both read. Opening a file into a modified workspace starts another process
 * instead, passing the path through a per-user registry value that the new instance reads and
 * clears in Form1_Load.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Xml;
using Microsoft.Win32;
using System.Net.Sockets;
using DevExpress.XtraBars.Helpers;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraBars;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Docking;

using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraBars.Docking2010.Views;
using Common;
using WorkSpaceMoudel;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraTab;

namespace CANCustomAnalyse
{
    public partial class Form1 : DevExpress.XtraBars.Ribbon.RibbonForm,
        Common.IEventHandler, Common.IMdiParent
    {
        /// <summary>
        /// Last document added to tabbedView1. DocumentActivated compares against it, together with
        /// _dataPanelFloated, before calling ModifyChartView again.
        /// </summary>
        private object _objDocument;
        /// <summary>
        /// Set once a data panel document has floated; from then on, reactivating the most recently
        /// added data panel document calls ModifyChartView on it again.
        /// </summary>
        private bool  _dataPanelFloated;
        /// <summary>
        /// Maps the tab menu's English captions to Chinese ones; built lazily on the first
        /// PopupMenuShowing.
        /// </summary>
        private Hashtable _menuCaptionTab;
        private MDIControler.MDIFormCtrl _mdiControl;
        private DataSourcePanel.DataSourceCtrl _dataSorcCtrl;
        private PropertyPanel.PropertyCtrl _propertyCtrl;
        private ToolBoxForm formToolbox;
        private NodeTreeForm formNodeTree;
        /// <summary>
        /// Path of the current .cfgx file; empty means the workspace has never been saved or
        /// opened, which makes saving show a file dialog.
        /// </summary>
        private string _cfgFilePath;


        /// <summary>
        /// Built over _dataBuff in the constructor, so both share one gauge data buffer for the
        /// whole life of the form.
        /// </summary>
        private CANCustomAnalyse.DataAnsy.NetClient _netClient;
        private CANCustomAnalyse.DataAnsy.GaugeDataBuff _dataBuff;
        private Common.CutPanel _cutPanel;
        /// <summary>
        /// Created unstarted in the constructor so that IsAlive can be read by the status refresh
        /// and the disconnect handler before any connect; iConnect replaces it with a new thread on
        /// each click.
        /// </summary>
        private Thread _connThread;
        private Common.EventPublisher _enentPubliser;

        //当前操作的控件面板
        private Common.ITBCtrlPanel _tbCtrlPanelObj;
        /// <summary>
        /// MessageUpdateCurPanel keeps at most one of these two non-null, and closing a document
        /// nulls whichever one referred to it; the ribbon handlers and toolbar refresh act on them.
        /// </summary>
        private Common.ITBDataPanel _tbDataPanelObj;



        /// <summary>
        /// Order matters: InitCenterForm must create _mdiControl, the tool forms and the property
        /// and data source controls before InitEventPubliser registers them and creates the first
        /// panels.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            InitSkinGallery();
            InitCenterForm();            
            InitEventPubliser();
            _cfgFilePath = "";
            _dataBuff = new DataAnsy.GaugeDataBuff();
            _netClient = new DataAnsy.NetClient(_dataBuff);
            _cutPanel = new Common.CutPanel();
            _connThread = new Thread(this.ConnectThread);

        }

        /// <summary>
        /// Exposes the network client and data buffer created in the constructor; neither is
        /// replaced afterwards.
        /// </summary>
        public CANCustomAnalyse.DataAnsy.NetClient NetClientObj
        {
            get { return _netClient; }
        }

        public CANCustomAnalyse.DataAnsy.GaugeDataBuff DataBuff
        {
            get { return _dataBuff; }
        }

        private void InitSkinGallery()
        {
            DevExpress.XtraBars.Helpers.SkinHelper.InitSkinGallery(rgbiSkins, true);
        }

        /// <summary>
        /// Fills the docked areas: the data source and property controls wrap their dock panels,
        /// and the toolbox and node tree forms are embedded as child controls, which requires
        /// TopLevel to be false before they are added to a container.
        /// </summary>
        private void InitCenterForm()
        {            
            //创建主窗体控制器
            _mdiControl = new MDIControler.MDIFormCtrl(this);         
            //设置数据表
            _dataSorcCtrl = new DataSourcePanel.DataSourceCtrl(panelDataSource);
            _dataSorcCtrl.ShowWindow();
            _propertyCtrl = new PropertyPanel.PropertyCtrl(panelProperty);
            _propertyCtrl.ShowWindow();
            //设置工具箱
            formToolbox = new ToolBoxForm();
            formToolbox.TopLevel = false;
            formToolbox.Dock = DockStyle.Fill;
            dockPanel1_Container.Controls.Add(formToolbox);
            formToolbox.Show();
            //空间树视图
            formNodeTree = new NodeTreeForm();
            formNodeTree.TopLevel = false;
            formNodeTree.Dock = DockStyle.Fill;
            dockPanel2_Container.Controls.Add(formNodeTree);
            formNodeTree.Show();

        }


        /// <summary>
        /// Runs after the constructor, so the default panels already exist; a path left in the
        /// registry by another instance's open command replaces them with that file's panels.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {           
            InitLineMenuTable();
            _cfgFilePath = ReadFilePathFromRegister();

            SetTitleName(_cfgFilePath);
            if (_cfgFilePath.Length != 0)
            {
                //关闭所有窗口
                _mdiControl.ClearAllForm();
                ReadConfigValue(_cfgFilePath);
                //刷新注册表的值
                ResetCfgFilePathRegister();
            }
            // timerUpdateEditTB drives the periodic ribbon state refresh; timerUpdateData
            // publishes UpdateData on each tick.
            timerUpdateEditTB.Start();
            timerUpdateData.Start();
            FillLocalIp();
            // Subscribed only now, so document collection changes made while building or loading
            // the workspace above do not mark it modified.
            InitDocumentChangeEvent();

            // Cleared last because creating the default panels in the constructor sets the flag; a
            // freshly started or loaded workspace counts as unmodified.
            needSaveFile = false;
        }

        private void iExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Closing goes through Form1_FormClosing, which may prompt to save or cancel the
            // close.
            this.Close();
        }

        /// <summary>
        /// The track bar runs from 100 to 400; a new value is published as SetGirdWide with the
        /// current control panel as the target, which may be null when a data panel is current.
        /// </summary>
        private void zoomBarEditItem_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e.NewValue != e.OldValue)
            {
                _enentPubliser.Publish(this, PublicEventType.SetGirdWide, _tbCtrlPanelObj, e.NewValue);
            }
        }

        private void ShowPropertyPanel()
        {
            panelProperty.Show();
            dockManager.ActivePanel = panelProperty;
        }

        /// <summary>
        /// The four view check items show or close their dock panel; dockManager1_ClosedPanel does
        /// the reverse, unchecking the item when the user closes a panel with its own close button.
        /// </summary>
        private void toolBoxBarCheck_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (toolBoxBarCheck.Checked)
            {
                dockToolBox.Show();
            }
            else
            {
                dockToolBox.Close();
            }
        }

        private void nodeTreeCheck_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (nodeTreeCheck.Checked)
            {
                dockNodeTree.Show();
            }
            else
            {
                dockNodeTree.Close();
            }
        }

        private void propertyCheck_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (propertyCheck.Checked)
            {
                panelProperty.Show();
            }
            else
            {
                panelProperty.Close();
            }
        }

        /// <summary>
        /// The protocol view check item controls panelDataSource, not the hidden dockDataList
        /// panel.
        /// </summary>
        private void dataListCheck_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (protocolCheck.Checked)
            {
                panelDataSource.Show();
            }
            else
            {
                panelDataSource.Close();
            }
        }

        private void dockManager1_ClosedPanel(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e)
        {
            if (e.Panel == dockToolBox)
            {
                toolBoxBarCheck.Checked = false;
            }
            else if (e.Panel == panelProperty)
            {
                propertyCheck.Checked = false;
            }
            else if (e.Panel == dockNodeTree)
            {
                nodeTreeCheck.Checked = false;
            }
            else if (e.Panel == panelDataSource)
            {
                protocolCheck.Checked = false;
            }
        }

        #region 文件菜单
        /// <summary>
        /// Counters used only to number new panel captions; they only ever increase, so a closed
        /// panel's number is not reused in the session.
        /// </summary>
        private int _ctrlPanelIndex = 0;
        private int _dataPanelIndex = 0;

        private void iNew_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// An unmodified workspace is replaced in place; a modified one is left untouched and the
        /// chosen path is handed to a new instance of the program through the registry.
        /// </summary>
        private void iOpen_ItemClick(object sender, ItemClickEventArgs e)
        {           
            string cfgFilePath = GetConfigFilePath();
            if (cfgFilePath.Length == 0)
            {
                return;
            }

            // IsNewEmptyDoc only tests needSaveFile, so any workspace with no unsaved changes
            // counts as empty here, even one loaded from a file.
            if (IsNewEmptyDoc())
            {                
                //关闭所有窗口
                _mdiControl.ClearAllForm();

                _cfgFilePath = cfgFilePath;
                ReadConfigValue(_cfgFilePath);
                SetTitleName(_cfgFilePath);
                needSaveFile = false;
            }
            else
            {
                WriteFilePathToRegister(cfgFilePath);
                StartNewProcess();
            }
        }

        /// <summary>
        /// With no current path, SaveConfigFile asks for one and stores it in _cfgFilePath; if that
        /// dialog is cancelled the path stays empty and the method returns with the document still
        /// marked modified.
        /// </summary>
        private void iSave_ItemClick(object sender, ItemClickEventArgs e)
        {           
            SaveConfigFile(false, _cfgFilePath);
            if (_cfgFilePath.Length == 0)
            {
                return;
            }
            SetTitleName(_cfgFilePath);
            _enentPubliser.Publish(this, PublicEventType.FileSave);
            needSaveFile = false;
        }

        /// <summary>
        /// Save As writes to the chosen file but leaves _cfgFilePath, the title and needSaveFile
        /// unchanged, so later saves still go to the previous path.
        /// </summary>
        private void iSaveAs_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveConfigFile(true,"");
        }

        /// <summary>
        /// Returns whether every section was filled; the file is written even when a section
        /// reports failure, and nothing is written when the dialog is cancelled.
        /// </summary>
        private bool SaveConfigFile(bool saveAsFile,string strFilePath)
        {
            bool bRes = false;
            if (strFilePath.Length == 0)
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Title = "选择要保存的路径";
                dlg.Filter = "Config File(*.cfgx)|*.cfgx";
                dlg.InitialDirectory = Environment.CurrentDirectory;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    strFilePath = dlg.FileName;
                    if (!saveAsFile)
                    {
                        // Only a plain save adopts the newly chosen file as the workspace path.
                        _cfgFilePath = strFilePath;
                    }
                }
            }

            if (strFilePath.Length != 0)
            {
                //创建xml文件
                XmlDocument xmlDoc = new XmlDocument();
                // The declaration names gb2312, and XmlDocument.Save encodes the file using the
                // encoding given in the declaration.
                XmlDeclaration xmlDec = xmlDoc.CreateXmlDeclaration("1.0", "gb2312", null);
                xmlDoc.AppendChild(xmlDec);

                XmlElement rootCfgNode = xmlDoc.CreateElement("", "CanCustomAnalyseConfig", "");
                xmlDoc.AppendChild(rootCfgNode);
                bRes = FillConfigXmlNode(xmlDoc, rootCfgNode);
                xmlDoc.Save(strFilePath);
            }
            return bRes;
        }

        /// <summary>
        /// Writes the root's children in order: LayoutInfo, ProtocolFile, then the node that
        /// _mdiControl builds for all open panels; the result is the AND of the two section
        /// results.
        /// </summary>
        private bool FillConfigXmlNode(XmlDocument xmlDoc, XmlNode rootCfgNode)
        {
            if (rootCfgNode == null || xmlDoc == null)
            {
                return false;
            }
            bool bRes = true;
            bRes &= AddLayoutXmlNode(xmlDoc, rootCfgNode);
            bRes &= AddProtocolPath(xmlDoc, rootCfgNode);
            //添加所有的面板
            XmlNode panelsNode = _mdiControl.GetPanelsXml(xmlDoc);        
            rootCfgNode.AppendChild(panelsNode);            
            return bRes;
        }

        /// <summary>
        /// Writes a LayoutInfo element holding empty Style and Panels children.
        /// </summary>
        private bool AddLayoutXmlNode(XmlDocument xmldoc, XmlNode rootCfgNode)
        {
            bool bRes = true;
            try
            {
                XmlElement layoutInfoElement = xmldoc.CreateElement("LayoutInfo");
                XmlElement styleElm = xmldoc.CreateElement("Style");
                styleElm.InnerText = "";
                layoutInfoElement.AppendChild(styleElm);

                XmlElement panelsElm = xmldoc.CreateElement("Panels");
                panelsElm.InnerText = "";
                layoutInfoElement.AppendChild(panelsElm);

                rootCfgNode.AppendChild(layoutInfoElement);
            }
            catch
            {
                bRes = false;
                Console.WriteLine("AddLayoutXmlNode错误");
            }
            return bRes;
        }

        /// <summary>
        /// The protocol file path is obtained by publishing DBCFileGet with param passed by ref; if
        /// no subscriber sets it, the Path attribute is written as an empty string.
        /// </summary>
        private bool AddProtocolPath(XmlDocument xmldoc, XmlNode rootCfgNode)
        {
            bool bRes = true;
            try
            {
                XmlElement protFileElement = xmldoc.CreateElement("ProtocolFile");
                if (protFileElement != null)
                {
                    object param = "";
                    _enentPubliser.Publish(this, PublicEventType.DBCFileGet, ref param);
                    protFileElement.SetAttribute("Path", param.ToString());
                    rootCfgNode.AppendChild(protFileElement);
                }
            }
            catch
            {
                bRes = false;
                Console.WriteLine("AddProtocolPath错误");
            }
            return bRes;
        }
        /// <summary>
        /// Returns an empty string when the dialog is cancelled or throws; the dialog opens in the
        /// Example folder under the program's startup folder.
        /// </summary>
        private string GetConfigFilePath()
        {
            String cfgFilePath = "";
            try
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Title = "选择要打开的文件";
                dlg.Filter = "Config File(*.cfgx)|*.cfgx";
                dlg.InitialDirectory = Application.StartupPath + "\\Example\\";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    cfgFilePath = dlg.FileName;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("SaveConfigFile错误 {0}", ex.Message);
            }
            return cfgFilePath;
        }
        /// <summary>
        /// Each section result is ANDed, so one failing section makes the whole read return false
        /// while the others are still applied. A file without the CanCustomAnalyseConfig root fails
        /// in the section readers and then throws here, which the catch turns into false.
        /// </summary>
        private bool ReadConfigValue(string cfgFilePath)
        {
            if (cfgFilePath == null)
            {
                return false;
            }
            bool bRes = true;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver the loader does not fetch external resources, such as DTDs,
                // named by the file.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(cfgFilePath);

                XmlNode rootNode = xmlDoc.SelectSingleNode("CanCustomAnalyseConfig");
                bRes &= ReadLayoutInfo(rootNode);
                bRes &= ReadProFileInfo(rootNode);

                XmlNode panelNode = rootNode.SelectSingleNode("PanelsInfo");
                if (panelNode != null)
                {
                    bRes &= SetPanelXml(panelNode);
                }                
            }
            catch (Exception ex)
            {
                bRes = false;
                Console.WriteLine("ReadConfigValue错误 {0}", ex.Message);
            }
            return bRes;
        }

        private bool ReadLayoutInfo(XmlNode rootNode)
        {
            bool bRes = true;
            try
            {
                XmlNode layoutNode = rootNode.SelectSingleNode("LayoutInfo");

            }
            catch (Exception ex)
            {
                bRes = false;
                Console.WriteLine("ReadLayoutInfo错误 {0}", ex.Message);
            }
            return bRes;
        }

        /// <summary>
        /// Passes the saved protocol path to subscribers as DBCFileSet; a ProtocolFile element
        /// without a Path attribute throws and gives false.
        /// </summary>
        private bool ReadProFileInfo(XmlNode rootNode)
        {
            bool bRes = true;
            try
            {
                XmlNode protocolNode = rootNode.SelectSingleNode("ProtocolFile");
                if (protocolNode != null)
                {
                    string filePath = protocolNode.Attributes["Path"].Value;
                    _enentPubliser.Publish(this, PublicEventType.DBCFileSet, filePath);
                }
            }
            catch (Exception ex)
            {
                bRes = false;
                Console.WriteLine("ReadProFileInfo错误 {0}", ex.Message);
            }
            return bRes;
        }

        /// <summary>
        /// Orientation is stored as the integer value of the Orientation enum. Each child node
        /// needs Name and Type attributes, with Type "Data" or "Ctrl" as CreatePanel expects; any
        /// other type makes CreatePanel return null, so the call on panel throws and the catch
        /// skips the remaining nodes and the relayout.
        /// </summary>
        private bool SetPanelXml(XmlNode rootNode)
        {
            bool bRes = true;
            try
            {
                if (rootNode.Attributes["Orientation"] != null)
                {
                    int nOrientation = Convert.ToInt32(rootNode.Attributes["Orientation"].Value);
                    tabbedView1.Orientation = (Orientation)nOrientation;
                }

                foreach (XmlNode node in rootNode.ChildNodes)
                {
                    string panelName = node.Attributes["Name"].Value;
                    string panelType = node.Attributes["Type"].Value;
                    IChildPanel panel = CreatePanel(panelName, panelType);
                    panel.SetPanelXml(node);
                }               
                _mdiControl.RelayoutMdiChildren();
            }
            catch (Exception ex)
            {
                bRes = false;
                Console.WriteLine("SetPanelXml错误 {0}", ex.Message);
            }
            return bRes;
        }
        /// <summary>
        /// Launches a second copy of this executable; used both for a new project and for opening a
        /// file while the current workspace has unsaved changes.
        /// </summary>
        private void StartNewProcess()
        {
            try
            {
                string startPath = Application.ExecutablePath;
                System.Diagnostics.Process.Start(startPath);
            }
            catch(Exception ex)
            {
                Console.WriteLine("StartNewProcess", ex.Message);
            }
        }

        /// <summary>
        /// CreateSubKey creates the per-user key if it does not exist yet, so the first open from a
        /// modified workspace also works.
        /// </summary>
        private bool WriteFilePathToRegister(string cfgFilePaht)
        {
            bool bRes = true;
            try
            {
                //写注册表内容
                RegistryKey theKey = Registry.CurrentUser;
                RegistryKey selKey = theKey.CreateSubKey("Software\\Quamerio\\CANCustomAnalyse");
                selKey.SetValue("ConfigFilePath", cfgFilePaht);
                selKey.Close();
            }
            catch (Exception ex)
            {
                bRes = false;                
                Console.WriteLine("WriteFilePathToRegister错误 {0}", ex.Message);
            }
            return bRes;
        }

        /// <summary>
        /// A missing key or value makes the chained call throw, which is caught, so the result is
        /// then an empty path and Form1_Load loads nothing.
        /// </summary>
        private string ReadFilePathFromRegister()
        {
            string cfgPath = "";
            try
            {
                //读取注册表
                RegistryKey theKey = Registry.CurrentUser;
                RegistryKey selKey = theKey.OpenSubKey("Software\\Quamerio\\CANCustomAnalyse");
                cfgPath = selKey.GetValue("ConfigFilePath").ToString();
            }
            catch (Exception ex)
            {
                Console.WriteLine("ReadFilePathFromRegister错误 {0}", ex.Message);
            }
            return cfgPath;
        }

        private bool ResetCfgFilePathRegister()
        {
            bool bRes = true;
            try
            {
                RegistryKey theKey = Registry.CurrentUser;
                // Opened writable because SetValue needs write access; a missing key throws and
                // the method returns false.
                RegistryKey selKey = theKey.OpenSubKey("Software\\Quamerio\\CANCustomAnalyse", true);
                selKey.SetValue("ConfigFilePath", "");
                selKey.Close();
            }
            catch (Exception ex)
            {
                bRes = false;                
                Console.WriteLine("ResetCfgFilePathRegister错误 {0}", ex.Message);
            }
            return bRes;
        }
        #endregion

        #region 主窗体中各个标题状态显示
        private bool IsNewEmptyDoc()
        {           
            return needSaveFile == false;          
        }

        private string GetDocumentName(string docFullPath)
        {
            string docName = "未命名文档";
            try
            {
                if (docFullPath != null && docFullPath.Length > 0)
                {
                    string specSymbol = Path.DirectorySeparatorChar.ToString();
                    // Keeps the text after the last path separator, e.g. "/home/u/cfg/a.cfgx" gives
                    // "a.cfgx". A null or empty path, or one with no separator, keeps the default
                    // name.
                    int nIndex = docFullPath.LastIndexOf(specSymbol, docFullPath.Length - 1);
                    if (nIndex != -1)
                    {
                        docName = docFullPath.Substring(nIndex + 1, docFullPath.Length - nIndex - 1);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("GetDocumentName错误{0}", ex.Message);
            }
            return docName;
        }
        /// <summary>
        /// The title becomes the program name, a dash and the file name, or the unnamed-document
        /// text when no path is set.
        /// </summary>
        private void SetTitleName(string docFullPath)
        {
            string docName = GetDocumentName(docFullPath);
            this.Text = "CANCustomAnalyse - " + docName;
        }
        #endregion

        #region 窗体Form
        #region 设置布局
        #endregion

        /// <summary>
        /// Before prompting, subscribers are asked through FileIsNewForSave whether they hold
        /// unsaved changes. Yes saves, and cancels the close if no path was chosen; No closes
        /// without saving; Cancel keeps the form open. The network client is shut down only when
        /// the close goes ahead.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!needSaveFile)
            {
                object obj = needSaveFile;
                _enentPubliser.Publish(this, PublicEventType.FileIsNewForSave,ref obj);
                needSaveFile = Convert.ToBoolean(obj);
            }
            if (needSaveFile)
            {
                DialogResult ret = MessageBox.Show("是否保存当前文档",
                    "操作提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (ret == DialogResult.Yes)
                {
                    Console.WriteLine("need save");
                    SaveConfigFile(false, _cfgFilePath);
                    if (_cfgFilePath.Length == 0)
                    {
                        e.Cancel = true;
                    }
                }
                else if (ret == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
            //关闭网络连接
            if (!e.Cancel && _netClient.IsClientRunning())
            {
                _netClient.Shutdown();
            }
        }
                 
        #endregion


        #region 菜单与布局设置
        /// <summary>
        /// A check item toggles on click, so Checked here is the new state; the layout is published
        /// only when it became checked, and forcing it back to true keeps a second click from
        /// unchecking it. The timer refresh later sets both items from the panel's actual layout
        /// type.
        /// </summary>
        private void menuAutoLayout_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (menuAutoLayout.Checked)
            {
                _enentPubliser.Publish(this, PublicEventType.SetLayoutType, _tbCtrlPanelObj, (int)LayoutType.LAYOUT_AUTO);
            }

            menuAutoLayout.Checked = true;
        }

        private void menuAligGird_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (menuAligGird.Checked)
            {
                _enentPubliser.Publish(this, PublicEventType.SetLayoutType, _tbCtrlPanelObj, (int)LayoutType.LAYOUT_ALIGTOGIRD);
            }
            menuAligGird.Checked = true;
        }        

        #endregion

        private void iHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            string helpFilePath = Application.StartupPath + "\\..\\doc\\自定义协议解析套件用户手册.chm";
            Help.ShowHelp(new Control(), helpFilePath);
        }

        /// <summary>
        /// Resets the ribbon to the file page once the form is shown, after document activation
        /// during startup may have switched it through MessageUpdateCurPanel.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            ribbonControl.SelectedPage = homeRibbonPage;
        }

        #region 事件管理器
        /// <summary>
        /// Every component is both added as a handler and given the publisher so it can publish in
        /// turn. The two panels are created only after that, since CreatePanel registers each new
        /// panel with this publisher.
        /// </summary>
        private void InitEventPubliser()
        {
            _enentPubliser = new Common.EventPublisher();
            _enentPubliser.AddHandler(this);
            _enentPubliser.AddHandler(_mdiControl);
            _mdiControl.SetEventPublisher(_enentPubliser);
            _enentPubliser.AddHandler(formToolbox);
            formToolbox.SetEventPublisher(_enentPubliser);
            _enentPubliser.AddHandler(formNodeTree);
            formNodeTree.SetEventPublisher(_enentPubliser);
            _enentPubliser.AddHandler(_propertyCtrl);
            _propertyCtrl.SetEventPublisher(_enentPubliser);
            _enentPubliser.AddHandler(_dataSorcCtrl);
            _dataSorcCtrl.SetEventPublisher(_enentPubliser);
            menuNewCtrlPanel_ItemClick(null, null);            
            menuNewDataPanel_ItemClick(null, null);

            //初始化
            tabbedView1.Controller.CreateNewDocumentGroup(tabbedView1.Documents[1] as Document);

        }

        

        #endregion           

        #region 实现IEventHandler接口
        public void SetEventPublisher(Common.IEventPublisher EventPublisher)
        {
            //nothing to do
        }

        /// <summary>
        /// Always returns 0; results travel back through wParam. SetDbcAnalyser expects lParam to
        /// hold a boxed IntPtr and UploadSyncTime a boxed double in wParam, otherwise the unboxing
        /// cast throws. CreateDataPanel returns the new panel's name in wParam.
        /// </summary>
        public uint OnEvent(PublicEventType nEventID, IEventHandler sender, ref object wParam, ref object lParam)
        {
            uint nRes = 0;
            switch (nEventID)
            {
                case PublicEventType.FormCapture:
                    wParam = GetFormScreenRect(ChildFormType.FT_REPORT);
                    break;
                case PublicEventType.PropertyChange:
                    ShowPropertyPanel();
                    break;
                case PublicEventType.MouseDownForProperty:
                    ShowPropertyPanel();
                    break;
                case PublicEventType.MouseUpForRelayout:
                    MessageUpdateCurPanel(wParam);
                    break;
                case PublicEventType.FileModifyForSave:
                    needSaveFile = true;
                    break;               

                case PublicEventType.GetConfigPath:
                    // Returns the folder with its trailing path separator, e.g. "/home/u/cfg/a.cfgx" gives
                    // "/home/u/cfg/". An unsaved document has an empty path, so LastIndexOf gives -1
                    // and the result is "".
                    int index = _cfgFilePath.LastIndexOf(Path.DirectorySeparatorChar);
                    wParam = _cfgFilePath.Substring(0, index + 1);
                    break;
                    
             
                case PublicEventType.RemoveFormEventPublisher:
                    RemoveEventReceiver(wParam);
                    break;
                case PublicEventType.SetDbcAnalyser:
                    _netClient.SetDbcAnalyser((IntPtr)lParam);
                    break;
                case PublicEventType.UploadSyncTime:                    
                    _netClient.SendSyncTime((Double)wParam);
                    break;
                case PublicEventType.CreateDataPanel:
                    wParam = CreateDataPanel();
                    break;
            }
            return nRes;
        }

        /// <summary>
        /// Only the toolbox and node tree types map to a screen rectangle; any other type,
        /// including the FT_REPORT requested for FormCapture, gets an empty Rectangle.
        /// </summary>
        public Rectangle GetFormScreenRect(ChildFormType fType)
        {
            switch (fType)
            {
                case ChildFormType.FT_TOOLBOX:
                    return formToolbox.RectangleToScreen(formToolbox.ClientRectangle);                    
                case ChildFormType.FT_NODETREE:
                    return formNodeTree.RectangleToScreen(formNodeTree.ClientRectangle);                    
            }
            return new Rectangle();
        }

        /// <summary>
        /// A control panel selects the control ribbon page and a data panel the curve page,
        /// clearing the other target; an object of neither type leaves both targets and the page
        /// unchanged.
        /// </summary>
        private void MessageUpdateCurPanel(object barNeed)
        {
            //更新控制面板一览表
            if (barNeed is ITBCtrlPanel)
            {
                _tbCtrlPanelObj = barNeed as ITBCtrlPanel;
                _tbDataPanelObj = null;
                ribbonControl.SelectedPage = CtrlRibbonPage;
            }
            else if (barNeed is ITBDataPanel)
            {
                _tbDataPanelObj = barNeed as ITBDataPanel;
                _tbCtrlPanelObj = null;
                ribbonControl.SelectedPage = LineribbonPage;
            }            
        }

        /// <summary>
        /// Keeps the caption and the track bar together, e.g. 250 gives the grid width caption
        /// ending in "250" and moves the bar to 250.
        /// </summary>
        private void ModifyZoomTickValue(int newValue)
        {
            string tip = "网格宽度 ";
            tip += newValue.ToString();
            zoomBarText.Caption = tip;
            zoomBarEditItem.EditValue = newValue;
        }

        /// <summary>
        /// The argument must implement IChildForm, otherwise the cast yields null and GetPanel
        /// throws; a form with no panel is skipped.
        /// </summary>
        private void RemoveEventReceiver(object panel)
        {
            Common.IChildForm childForm = panel as Common.IChildForm;
            Common.IChildPanel childPanel = childForm.GetPanel();
            if (childPanel != null)
            {
                _enentPubliser.RemoveHandler(childPanel);
            }
        }        
        #endregion
    }
}
