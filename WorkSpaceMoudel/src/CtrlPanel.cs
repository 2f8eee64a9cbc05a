/*
 * Wraps one ReportForm design surface and connects it to the workspace event bus. Mouse and key
 * events from child controls are forwarded to the form. Requests arriving through OnEvent are
 * first checked against this panel's own form or name, then turned into command objects on this
 * panel's CommandList, so edits can be undone, redone and tracked for saving. GetPanelXml and
 * SetPanelXml save and restore the panel's layout and its gauges. Every instance shares one static
 * clipboard, and SetEventPublisher must be called before any path that publishes runs.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using Common;
using ControlMoudle;

namespace WorkSpaceMoudel
{
    class CtrlPanel : IChildPanel, IEventHandler, ICtrlNeed
    {
        private IEventPublisher _publisher;
        ReportForm _reportForm;
        CommandList _cmdList;
        /// <summary>
        /// Static, so every CtrlPanel reads and writes the same clipboard; copying in one panel and
        /// pasting in another goes through this single instance.
        /// </summary>
        static Common.CutPanel s_cutPanel;
        private int _tabGroup;
        static CtrlPanel()
        {
            s_cutPanel = new Common.CutPanel();
        }
        public CtrlPanel(string panelName)
        {
            // Stays null until SetEventPublisher is called; mouse-down, tree and connect handling
            // dereference it.
            _publisher = null;
            _reportForm = new ReportForm(this);
            _reportForm.Text = panelName;
            _cmdList = new CommandList();
        }
        #region 从接口继承而来

        public IEventPublisher EventPublisher
        {
            get 
            {
                return _publisher;
            }
        }

        public CommandList CmdList
        {
            get
            {
                return _cmdList;
            }
        }

        public CutPanel ClipBoard
        {
            get 
            {
                return s_cutPanel;
            }
        }

       #endregion

        #region 响应事件的函数

        public bool IsAvaliableCaption(object gaugeSorc, string gaugeCaption)
        {
            return _reportForm.IsAvaliableCaption(gaugeSorc, gaugeCaption);
        }
        /// <summary>
        /// PT_REQ_UPDATE_CUR_GAUGE is not filtered by form in OnEvent, so each CtrlPanel that
        /// receives it clears its selection; the click is forwarded to the form only after that
        /// reset.
        /// </summary>
        public void ChildCtrl_MouseDown(object obj, MouseEventArgs e)
        {
            _publisher.Publish(this, PublicEventType.PT_REQ_UPDATE_CUR_GAUGE, _reportForm);
            _reportForm.ChildCtrl_MouseDown(obj, e);
        }

        public void SelectGaugeCtrl(object obj, bool bCtrlDown, bool bAlwaysSel)
        {
            _reportForm.SelectGaugeCtrl(obj, bCtrlDown, bAlwaysSel);
        }

        public void ChildCtrl_MouseUp(object obj, MouseEventArgs e)
        {
            _reportForm.ChildCtrl_MouseUp(obj, e);
        }

        public void ChildCtrl_Offset(int nxOffset, int nyOffset, System.Drawing.Point ptCurrent)
        {
            _reportForm.ChildCtrl_Offset(nxOffset, nyOffset, ptCurrent);
        }

        public void ChildCtrl_DblClick(object obj, EventArgs e)
        {
            _reportForm.ChildCtrl_DblClick(obj, e);
        }

        /// <summary>
        /// Only the Delete key is handled, and it passes this panel's own form so the ownership
        /// check in MessageDeleteCtrl passes and an undoable DeleteCommand is queued.
        /// </summary>
        public void ChildCtrl_KeyDown(object obj, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                MessageDeleteCtrl(_reportForm);
            }
            
        }

        #endregion

        #region 接口函数
        public Form GetForm()
        {
            return _reportForm;
        }

        public string GetPanelType()
        {
            // Written as the Type attribute of the saved Panel element.
            return "Ctrl";
        }
        string _remark = "";
        public string GetPanelRemark()
        {
            return _remark;
        }

        public void SetPanelRemark(string remark)
        {
            _remark = remark;
        }

        public int GetPanelGroup()
        {
            return _tabGroup;
        }

        public void SetPanelGroup(int nIndex)
        {
            _tabGroup = nIndex;
        }

        /// <summary>
        /// Builds a Panel element with Name, Type and Remark, a Layout child and the form's gauge
        /// list. For example, an 800×600 display area is stored as DisplaySize "800,600", the
        /// layout mode is stored as its integer value, and visibility is stored as "1" or "0".
        /// </summary>
        public XmlNode GetPanelXml(XmlDocument xmlDoc)
        {
            XmlElement panelNode = xmlDoc.CreateElement("Panel");
            if (panelNode != null)
            {
                panelNode.SetAttribute("Name", _reportForm.Text);
                panelNode.SetAttribute("Type", this.GetPanelType());
                panelNode.SetAttribute("Remark", _remark);
                //保存页面的图元分组与布局信息
                XmlElement layoutNode = xmlDoc.CreateElement("Layout");
                if (layoutNode != null)
                {
                    layoutNode.SetAttribute("TabGroup", _tabGroup.ToString());
                    layoutNode.SetAttribute("GirdWide", _reportForm.GirdWide.ToString());
                    string strXY = _reportForm.DisplayRectangle.Size.Width.ToString();
                    strXY += "," + _reportForm.DisplayRectangle.Size.Height.ToString();
                    layoutNode.SetAttribute("DisplaySize", strXY);
                    layoutNode.SetAttribute("LayoutType", ((int)_reportForm.LayoutTypeValue).ToString());
                    layoutNode.SetAttribute("ShowPanel", _reportForm.Visible?"1":"0");
                }
                panelNode.AppendChild(layoutNode);

                XmlNode gaugeListXml = null;
                gaugeListXml = _reportForm.GetGaugeInfoXml(xmlDoc);
                if (gaugeListXml != null)
                {
                    panelNode.AppendChild(gaugeListXml);
                }
            }
            return panelNode;
        }

        /// <summary>
        /// Remark and TabGroup are optional, but when Layout exists, GirdWide, LayoutType and
        /// DisplaySize must be present or a NullReferenceException is thrown. Name and ShowPanel
        /// are not read here. The layout type is set first because it decides whether the saved
        /// size is applied.
        /// </summary>
        public void SetPanelXml(XmlNode node)
        {
            if (node.Attributes["Remark"] != null)
            {
                _remark = node.Attributes["Remark"].Value;
            }
            XmlNode layoutNode = node.SelectSingleNode("Layout");
            if (layoutNode != null)
            {
                if (layoutNode.Attributes["TabGroup"] != null)
                {
                    _tabGroup = System.Convert.ToInt32(layoutNode.Attributes["TabGroup"].Value);
                }
                _reportForm.GirdWide = System.Convert.ToInt32(layoutNode.Attributes["GirdWide"].Value);
                int nLayType = System.Convert.ToInt32(layoutNode.Attributes["LayoutType"].Value);
                _reportForm.LayoutTypeValue = (LayoutType)nLayType;
                string strXY = layoutNode.Attributes["DisplaySize"].Value;
                System.Drawing.Size dispalySize = GetDispalySize(strXY);
                // In auto layout the saved display size is ignored and the form keeps its own
                // sizing.
                if(_reportForm.LayoutTypeValue != LayoutType.LAYOUT_AUTO)
                {
                    _reportForm.ApplyDispalyRectangle(dispalySize);
                }
            }
            XmlNode gaugesNode = node.SelectSingleNode("GaugesInfo");
            if (gaugesNode != null)
            {
                // Each gauge is created with false as the second argument, and positions are reset
                // once after the loop rather than once per gauge.
                foreach (System.Xml.XmlNode gauNode in gaugesNode.ChildNodes)
                {
                    _reportForm.CreateCtrl(gauNode, false);
                }
                _reportForm.LayoutTool.ResetAllGaugePos(true);
            }
        }

        /// <summary>
        /// Splits at the first comma, so "800,600" gives Width 800 and Height 600. A string with no
        /// comma gives (0,0), and non-numeric parts make Convert.ToInt32 throw a FormatException.
        /// </summary>
        public System.Drawing.Size GetDispalySize(string disSize)
        {
            System.Drawing.Size size = new System.Drawing.Size(0,0);
            int nDot = disSize.IndexOf(',');
            if (nDot != -1)
            {
                string subSize = disSize.Substring(0,nDot);
                size.Width = System.Convert.ToInt32(subSize);
                size.Height = System.Convert.ToInt32(disSize.Substring(nDot + 1, disSize.Length - nDot - 1));
            }
            return size;
        }

        public void SetEventPublisher(IEventPublisher EventPublisher)
        {
            _publisher = EventPublisher;
        }

        /// <summary>
        /// Always returns 0, and event types not listed here are ignored. Many requests broadcast
        /// the target form in wParam, and each handler compares it with _reportForm so only the
        /// owning panel acts. The casts assume the sender passed the expected argument types.
        /// </summary>
        public uint OnEvent(PublicEventType nEventID, IEventHandler sender, ref object wParam, ref object lParam)
        {
            switch (nEventID)
            {
                case PublicEventType.PT_REQ_WINDOW_PAINING:
                    MessageReqIsInWindow((Point)wParam);
                    break;
                case PublicEventType.PT_REQ_ADD_GAUGE:
                    MessageCreateGauge((GaugeType)wParam, (Point)lParam);
                    break;
                case PublicEventType.PT_REQ_UPDATE_CUR_GAUGE:
                    MessageUpdateCurPanel();
                    break;
                case PublicEventType.PT_REQ_DELETE_CUR_GAUGE:
                    MessageDeleteCtrl(wParam as ITBCtrlPanel);
                    break;
                case PublicEventType.PT_REQ_UNDO_CUR_GAUGE:
                    if (_reportForm == wParam)
                    {
                        CmdList.Undo();
                    }
                    break;
                case PublicEventType.PT_REQ_REDO_CUR_GAUGE:
                    if (_reportForm == wParam)
                    {
                        CmdList.Redo();
                    }
                    break;
                case PublicEventType.PT_REQ_COPY_CUR_GAUGE:
                    MessageCopyCtrl((ITBCtrlPanel)wParam);
                    break;
                case PublicEventType.PT_REQ_CUT_CUR_GAUGE:
                    MessageCutCtrl((ITBCtrlPanel)wParam);
                    break;
                case PublicEventType.PT_REQ_PASTE_CUR_GAUGE:
                    MessagePasteCtrl((ITBCtrlPanel)wParam);
                    break;
                case PublicEventType.PT_MODIFY_GIRD_WIDE:
                    MessageModifyGirdWide((ITBCtrlPanel)wParam, (int)lParam);
                    break;
                case PublicEventType.PT_MODIFY_LAYOUT_TYPE:
                    MessageModifyLayoutType((ITBCtrlPanel)wParam, (LayoutType)lParam);
                    break;
                case PublicEventType.PT_REQ_TREE_UP_DATA:
                     // Replies to the tree with this form's title and its control list.
                     _publisher.Publish(this, PublicEventType.PT_NOTIFY_TREE_CALL_BACK, this._reportForm.Text, this._reportForm.CtrlList);
                    break;
                case PublicEventType.PT_REQ_TREE_SELECT_NODE:
                    MessageSelectTreeNode((string)wParam, (string)lParam);
                    break;
                case PublicEventType.PT_REQ_IF_NEED_SAVE_FILE:
                    MessageIfNeedSaveFile(ref wParam);
                    break;
                case PublicEventType.PT_NOTIFY_FILE_SAVED:
                    // Marks the current command position as saved, so IsNeedSave reports unsaved
                    // work only after later commands.
                    CmdList.SetSavePos();
                    break;
                case PublicEventType.PT_NOTIFY_PROPERTY_CHANGED:
                    MessageCtrlPropertyChanged((PropertyChangeParam)wParam);
                    break;
                case PublicEventType.PT_REQ_DATA_MANAGER_GET_CTRL_TABLE:
                    MessageGetAllCtrlDataInfo(wParam as System.Collections.ArrayList, ref lParam);
                    break;
                case PublicEventType.PT_REQ_GOTO_GAUGE:
                    MessageConnectToCtrl((CtrlDataInfo)wParam);
                    break;
                case PublicEventType.PT_REQ_IFCAN_DRAPED_SINGLE:
                    MessageCanDrapSingle((Point)wParam, ref lParam);
                    break;
				case PublicEventType.PT_NTY_CTRL_REMARK_CHANGE:
					if (_reportForm == wParam)
					{
						this._remark = lParam as string;
					}
					break;
                      
            }
            return 0;
        }


        /// <summary>
        /// pt is in screen coordinates, so the client rectangle is converted to screen space before
        /// the test. A hidden form never contains the point.
        /// </summary>
        private bool PointIsInWindow(Point pt)
        {
            if(!_reportForm.Visible)
            {
                return false;
            }
            if(_reportForm.RectangleToScreen(_reportForm.ClientRectangle).Contains(pt))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only the panel whose visible form contains the point announces itself as the focused
        /// window.
        /// </summary>
        private void MessageReqIsInWindow(Point pt)
        {
            if (PointIsInWindow(pt))
            {
                _publisher.Publish(this, PublicEventType.PT_NOTIFY_HAVE_FOUCE_WINDOW);
            }
        }

        private void MessageCreateGauge(GaugeType gaugeType, Point centerPoint)
        {
            // Dropped outside this visible form: another panel handles the request. The palette's
            // double click (negative point) goes to the visible panel.
            if (!(centerPoint.X < 0 && centerPoint.Y < 0 ? _reportForm.Visible : PointIsInWindow(centerPoint)))
            {
                return;
            }
            Point newPoint;//在_reportForm上的坐标
            if (centerPoint.X < 0 && centerPoint.Y < 0)
            {//默认双击创建，位置处在空白处
                newPoint = _reportForm.GetSpacePos();
            }
            else
            {
                newPoint = _reportForm.PointToClient(centerPoint);
            }
            // AutoScrollPosition is negative when scrolled, so subtracting it moves from visible
            // client coordinates into the full display area. For example, with the form scrolled
            // down 100 pixels, Y is -100 and a drop at client y 50 becomes 150.
            newPoint.Offset(-_reportForm.AutoScrollPosition.X, - _reportForm.AutoScrollPosition.Y);
            Size totalSize = _reportForm.DisplayRectangle.Size;
            CreateCommand createCommd = new CreateCommand(_reportForm, _reportForm.GetNewGaugeName(), gaugeType, newPoint, totalSize);
            CmdList.AddCommand(createCommd);

        }
        
        private void MessageUpdateCurPanel()
        {
            SelectGaugeCtrl(null, false, false);
        }

        /// <summary>
        /// wParam arrives through an "as" cast, so a non-ITBCtrlPanel argument becomes null, fails
        /// the comparison and deletes nothing.
        /// </summary>
        public void MessageDeleteCtrl(ITBCtrlPanel barNeed)
        {
            if (barNeed != _reportForm)
            {
                return;
            }

            DeleteCommand deleCmd = new DeleteCommand(_reportForm);
            CmdList.AddCommand(deleCmd);
        }

        private void MessageCopyCtrl(ITBCtrlPanel barNeed)
        {
            if (barNeed != _reportForm)
            {
                return;
            }

            string strXml;
            // The selected gauges are serialized to XML text and stored in the shared clipboard,
            // replacing its previous contents.
            _reportForm.GetSelectedGaugeXml(out strXml);
            s_cutPanel.Wirte(strXml);
        }

        /// <summary>
        /// Works like copy followed by an undoable delete of the same selection, so undoing the cut
        /// restores the gauges and the clipboard still holds them.
        /// </summary>
        private void MessageCutCtrl(ITBCtrlPanel barNeed)
        {
            if (barNeed != _reportForm)
            {
                return;
            }

            string strXml;
            _reportForm.GetSelectedGaugeXml(out strXml);
            s_cutPanel.Wirte(strXml);
            DeleteCommand deleCmd = new DeleteCommand(_reportForm);
            _cmdList.AddCommand(deleCmd);
        }

        private void MessagePasteCtrl(ITBCtrlPanel barNeed)
        {
            if (barNeed != _reportForm)
            {
                return;
            }
            string retStr;
            s_cutPanel.Read(out retStr);
            // An empty clipboard yields null and nothing is pasted.
            if(null == retStr)
            {
                return;
            }
            string strNewGaugeNames;
            // The clipboard XML is passed to ModifyGaugeInfo, and the names it returns are handed
            // to PasteCommand along with the current display size.
            _reportForm.ModifyGaugeInfo(retStr, out strNewGaugeNames);
            PasteCommand patCmd = new PasteCommand(_reportForm, strNewGaugeNames, _reportForm.DisplayRectangle.Size);
            _cmdList.AddCommand(patCmd);
        }

        private void MessageModifyGirdWide(ITBCtrlPanel barNeed, int girdWide)
        {
            if (barNeed != _reportForm)
            {
                return;
            }
            // Choosing the width already in use creates no command, so nothing is added to undo
            // history.
            if (girdWide != _reportForm.GirdWide)
            {
                ResizeCommand resizeCmd = new ResizeCommand(_reportForm, _reportForm.GirdWide, girdWide);
                _cmdList.AddCommand(resizeCmd);
            }
        }

        private void MessageModifyLayoutType(ITBCtrlPanel barNeed, LayoutType layType)
        {
            if (barNeed != _reportForm)
            {
                return;
            }
            // Only the auto and align-to-grid modes are handled, so a request for LAYOUT_CUSTOM
            // changes nothing. In both handled modes the form's value is set before the command is
            // built.
            if (layType == LayoutType.LAYOUT_AUTO)//设置自动排序，处理排序问题
            {
                _reportForm.LayoutTypeValue = LayoutType.LAYOUT_AUTO;
                ModifyLayTypeCommand modifyLayCommd = new ModifyLayTypeCommand(_reportForm, layType);
                CmdList.AddCommand(modifyLayCommd);
            }
            else if (layType == LayoutType.LAYOUT_ALIGTOGIRD)
            {
                _reportForm.LayoutTypeValue = LayoutType.LAYOUT_ALIGTOGIRD;
                ModifyLayTypeCommand modifyLayCommd = new ModifyLayTypeCommand(_reportForm, layType);
                CmdList.AddCommand(modifyLayCommd);
            }
        }

        private void MessageSelectTreeNode(string panelName, string ctrlName)
        {
            // Matches the form title exactly, including any '*' characters; MessageConnectToCtrl
            // strips them first.
            if (panelName != this._reportForm.Text)
            {
                return;
            }
            _reportForm.SelectGaugeCtrl(ctrlName);
            _publisher.Publish(this, PublicEventType.PT_REQ_UPDATE_CUR_GAUGE, _reportForm);
        }

        /// <summary>
        /// Only ever sets true and never resets to false, so a caller polling every panel with one
        /// flag gets true if any panel has unsaved commands.
        /// </summary>
        private void MessageIfNeedSaveFile(ref object needSave)
        {
            if (_cmdList.IsNeedSave())
            {
                needSave = true;
            }
        }

        private void MessageCtrlPropertyChanged(PropertyChangeParam param)
        {
            // Property changes with no selected control are dropped and not recorded as commands.
            if(!_reportForm.IsHaveSelectedCtrl())
            {
                return;
            }
            ModifyCfgCommand modifyCmd = new ModifyCfgCommand(_reportForm, param);
            _cmdList.AddCommand(modifyCmd, false);
        }

        private void MessageGetAllCtrlDataInfo(System.Collections.ArrayList dataList, ref object haveSelect)
        {
            if (dataList == null)
            {
                return;
            }
            CtrlDataInfo dataInfo = new CtrlDataInfo();
            // Strips leading and trailing '*' from the title, so "*Page1*" is reported as "Page1".
            string strTmp = _reportForm.Text.TrimStart('*');
            strTmp = strTmp.TrimEnd('*');
            dataInfo.panelName = strTmp;
            foreach (GaugeBase gauCtrl in _reportForm.CtrlList)
            {
                dataInfo.ctrlName = gauCtrl.GaugeCaption;
                // Reset on each pass so a gauge without a Data property reports an empty data name
                // rather than the previous gauge's value.
                dataInfo.dataName = "";
                if (gauCtrl.GetPropertyObj().GetProperty("Data") != null)
                {
                    dataInfo.dataName = gauCtrl.GetPropertyObj().GetProperty("Data").ToString();
                }
                dataList.Add(dataInfo);
                if (gauCtrl.Select)
                {
                    // Set when any listed gauge is selected and never cleared, so flags from
                    // several panels accumulate.
                    haveSelect = true;
                }
            }
        }

        private void MessageConnectToCtrl(CtrlDataInfo info)
        {
            string strTmp = _reportForm.Text.TrimStart('*');
            strTmp = strTmp.TrimEnd('*');
            if (info.panelName == strTmp)
            {
                _reportForm.SelectGaugeCtrl(info.ctrlName);
                _publisher.Publish(this, PublicEventType.PT_NOTIFY_CONNECT_TO_CTRL, info.dataName);
            }

        }

        /// <summary>
        /// Skipped when the form is hidden or an earlier handler has already answered yes, so the
        /// first panel that hits a gauge wins. The updated result is assigned back to the ref
        /// parameter so the caller sees it.
        /// </summary>
        private void MessageCanDrapSingle(Point pt, ref object retCanDrap)
        {
            ResultCanDrap result = (ResultCanDrap)retCanDrap;
            if (!_reportForm.Visible || result.bCanDrap)
            {
                return;
            }
            bool bHaveGouge = _reportForm.PointInGaugeCtrl(pt);
            if (bHaveGouge)
            {
                result.bCanDrap = true;
                result.objContener = null;
                retCanDrap = result;
            }
        } 


        #endregion
    }
}
