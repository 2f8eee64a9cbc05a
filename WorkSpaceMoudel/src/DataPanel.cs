/*
 * Wraps a DataForm as a workspace child panel of type "Data" and connects it to the workspace
 * event bus. The owner is expected to call SetEventPublisher before events arrive, because
 * _publisher stays null until then and several handlers publish through it. OnEvent sends bus
 * messages to private handlers that add value rows, answer drag-and-drop hit tests and update the
 * remark. GetPanelXml and SetPanelXml save and restore the remark, tab group and signal list,
 * while the panel name comes from the constructor argument.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common;
using ControlMoudle;
using System.Xml;

namespace WorkSpaceMoudel
{
	//新创建的panel，专门存储数据信息
	internal class DataPanel : IChildPanel, IEventHandler, IDataChart
	{
		private IEventPublisher _publisher;					// 值发布接口
		private DataForm _dataForm;							// 值显示窗体
		private string _remark;                                 // 工作区备注.
		private int _tabGroup;								// 属于哪个面板

		#region IMainPanel 成员

		//获取事件发布接口
		public IEventPublisher EventPublisher
		{
			get { return _publisher; }
		}

		#endregion

		#region IChildPanel 成员

		//构造函数
		public DataPanel(string panelName)
		{
			_publisher = null;
			// The form receives this panel so it can reach back to the panel; its caption doubles
			// as the panel name used in XML and in MSG_SHOWLINEINPANEL matching.
			_dataForm = new DataForm(this);
			_dataForm.Text = panelName;
		}

		// 获取该panel的表现形式
		public Form GetForm()
		{
			return _dataForm;
		}

		// 获取panel类型
		public string GetPanelType()
		{
			return "Data";
		}

		// 获取panel的备注信息
		public string GetPanelRemark()
		{
			return _remark;
		}

		// 设置panel的备注信息
		public void SetPanelRemark(string remark)
		{
			_remark = remark;
		}

		// 获取panel在面板里所属位置
		public int GetPanelGroup()
		{
			return _tabGroup;
		}

		// 设置panel在面板的位置
		public void SetPanelGroup(int nIndex)
		{
			_tabGroup = nIndex;
		}

		// 获取对应XML描述
		public XmlNode GetPanelXml(XmlDocument xmlDoc)
		{
			XmlElement panelNode = xmlDoc.CreateElement("Panel");
			if (panelNode != null)
			{
				panelNode.SetAttribute("Name", _dataForm.Text);
				panelNode.SetAttribute("Type", GetPanelType());
				panelNode.SetAttribute("Remark", _remark);

				// 生成布局
				XmlElement layoutNode = xmlDoc.CreateElement("Layout");
				if (layoutNode != null)
				{
					layoutNode.SetAttribute("TabGroup", _tabGroup.ToString());
					// Visibility is written as "1"/"0"; SetPanelXml reads it back with
					// Convert.ToInt32 and treats any value above 0 as shown.
					layoutNode.SetAttribute("ShowPanel", _dataForm.Visible ? "1" : "0");
				}
				panelNode.AppendChild(layoutNode);

				// The form builds its own signal-list node; a null result simply leaves the Panel
				// element without one.
				XmlNode singleNode = _dataForm.GetSingleListXml(xmlDoc);
				if (singleNode != null)
				{
					panelNode.AppendChild(singleNode);
				}
			}
			return panelNode;
		}

		// 根据描述设置panel
		public void SetPanelXml(XmlNode node)
		{
			// Remark and TabGroup are optional, so an element missing them leaves the current
			// values unchanged.
			if (node.Attributes["Remark"] != null)
			{
				_remark = node.Attributes["Remark"].Value;
			}

			XmlNode layoutNode = node.SelectSingleNode("Layout");
			if (layoutNode != null)
			{
				bool bShow = Convert.ToInt32(layoutNode.Attributes["ShowPanel"].Value) > 0 ? true : false;
				if (layoutNode.Attributes["TabGroup"] != null)
				{
					_tabGroup = Convert.ToInt32(layoutNode.Attributes["TabGroup"].Value);
				}
			}

			List<string> signalNames = new List<string>();
			XmlNode singleNode = node.SelectSingleNode("SingleList");
			if (null != singleNode)
			{
				// Each child of SingleList must carry a Name attribute; the collected names are
				// passed to the form in document order.
				foreach (XmlNode def in singleNode.ChildNodes)
				{
                    signalNames.Add(def.Attributes["Name"].Value);
				}
				// An empty SingleList does not call the form, so the form's existing list is kept.
				if (signalNames.Count > 0)
				{
					_dataForm.CreateSingleList(signalNames);
				}
			}
		}
		#endregion

		#region IEventHandler 成员

		//设置事件发布者
		public void SetEventPublisher(IEventPublisher EventPublisher)
		{
			_publisher = EventPublisher;
		}

		//接受各个组件传的值或接受发送来的事件，进行相应处理
		public uint OnEvent(PublicEventType nEventID, IEventHandler sender, ref object wParam, ref object lParam)
		{
			switch (nEventID)
			{
				case PublicEventType.MSG_ADDELEMENT:
				// lParam names the target panel, so every DataPanel on the bus sees the message
				// but only the addressed instance acts on it.
				if (wParam != null && lParam is DataPanel)
				{
					MessageAddElement(lParam as DataPanel, (DbcVariant)wParam);
				}
				break;
				
				case PublicEventType.MSG_CANDARP:
				MessageCanDrapSingle((Point)wParam, ref lParam);
				break;

				case PublicEventType.MSG_SHOWLINEINPANEL:
				MessageShowLineInPanel(wParam as string, lParam as string);
				break;

				case PublicEventType.MSG_SETPANELREMARK:
				// Reference comparison: the remark changes only when the sender passes this
				// panel's own form.
				if (_dataForm == wParam)
				{
					_remark = lParam as string;
				}
				break;
			}
			// Always returns 0, whether or not the event was handled.
			return 0;
		}
		#endregion

		#region IDataChart 成员

		//接收消息并进行显示
		public void AddData( ref DbcVariant dbc)
		{	
			_dataForm.AddData(ref dbc);
		}

		#endregion

		//判断仪表是否可拖到当前面板中
		private void MessageCanDrapSingle(Point pt, ref object retCanDrap)
		{
			ResultCanDrap canDrap = (ResultCanDrap)retCanDrap;
			// Skips hidden forms and hit tests that an earlier handler has already claimed, so the
			// first visible panel under the point wins.
			if (!_dataForm.Visible || canDrap.bCanDrap)
			{
				return;
			}
			// The incoming point is in screen coordinates; PointToClient converts it so it can be
			// tested against the client rectangle.
			Point ptLocal = _dataForm.PointToClient(pt);
			if (_dataForm.ClientRectangle.Contains(ptLocal))
			{
				canDrap.bCanDrap = true;
				canDrap.objContener = this;
				// The updated result is stored back into the ref parameter so the publisher sees
				// the claim.
				retCanDrap = canDrap;
			}
		}

		//有数据到达，生成表格，增加到列表中
		private void MessageAddElement(DataPanel dataPanel, DbcVariant dbc )
		{
			if (dataPanel == this)
			{
				// Asks the workspace to open this panel's form before the row is added, so the new
				// data appears in a visible panel.
				_publisher.Publish(this, PublicEventType.MSG_OPENDATAPANEL, _dataForm);
				_dataForm.AddElement( ref dbc );
			}
		}

		// 显示某消息
		private void MessageShowLineInPanel( string panelName, string dataName )
		{
			if( panelName == _dataForm.Text )
			{
				// dbc is initialised and passed boxed by ref, and the name lookup handler fills
				// it; the unboxed result is what gets added.
				DbcVariant dbc = new DbcVariant();
				dbc.Init();
				object retDBc = dbc;
				_publisher.Publish(this, PublicEventType.MSG_GETDBCVALUEBYNAME, dataName, ref retDBc);
				dbc = (DbcVariant)retDBc;
				_dataForm.AddElement( ref dbc );
				// After the row is added, a display request for this panel name is published.
				_publisher.Publish( this, PublicEventType.MSG_DISPLAYCONTENT, panelName );
			}
		}
	}
}
