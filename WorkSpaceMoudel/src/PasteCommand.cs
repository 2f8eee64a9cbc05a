/*
 * Pastes gauges described by an XML string whose GaugesInfo root holds one child per gauge, as an
 * undoable command. Exetuce creates a control from each child. UnExetuce deletes each child by its
 * Name attribute, then restores the gauge name list captured before the paste and relays out the
 * form.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ControlMoudle;

namespace WorkSpaceMoudel
{
    /// <summary>
    /// 粘贴指针命令
    /// </summary>
    class PasteCommand : ICommand
    {
        private ReportForm _reportForm = null;
        private XmlDocument _xmlDoc = null;
        private XmlNode _rootNode = null;
        private Size _oldDispalyRange;
        private ArrayList _oldNameList;
        public PasteCommand(ReportForm reportForm, string gaugeXml, Size oldDispalayRange)
        {
            _reportForm = reportForm;
            _oldDispalyRange = oldDispalayRange;
            try
            {
                _xmlDoc = new XmlDocument();
                // Clearing XmlResolver stops the document from fetching external resources while
                // parsing.
                _xmlDoc.XmlResolver = null;
                _xmlDoc.LoadXml(gaugeXml);
                // If parsing fails, the error is only written to the console and _rootNode stays
                // null.
                _rootNode = _xmlDoc.SelectSingleNode("GaugesInfo");
                // Taken at construction, before any gauge is added, so undo can return names to
                // their state before the paste.
                _oldNameList = _reportForm.LayoutTool.GetGaugeNameList();
            }
            catch (Exception ex)
            {
                Console.WriteLine(@"Load Paste Xml Failed {0}", ex.Message);
            }
        }
        public bool Exetuce()
        {
            CreateGauges();
            return true;
        }

        public bool UnExetuce()
        {
            DeleteGauges();
            return true;
        }

        private void CreateGauges()
        {
            XmlNodeList gaugeNodeList = _rootNode.ChildNodes;
            
            foreach (XmlNode gaugeNode in gaugeNodeList)
            {
                if (_reportForm.LayoutTypeValue == LayoutType.LAYOUT_AUTO)
                {
                    XmlNode RectNode = gaugeNode.SelectSingleNode("Rectangle");
                    Point ptOldPos = new Point();
                    ptOldPos.X = Convert.ToInt32(RectNode.Attributes["x"].Value);
                    ptOldPos.Y = Convert.ToInt32(RectNode.Attributes["y"].Value);
                    // The Rectangle position is rewritten for the current display width only while
                    // the control is created, then put back. This keeps the node relative to
                    // _oldDispalyRange, so running the command again does not convert an already
                    // converted point.
                    Point ptNewPos = _reportForm.LayoutTool.GetNewCursorPos(ptOldPos, _oldDispalyRange);
                    if (ptOldPos != ptNewPos)
                    {
                        RectNode.Attributes["x"].Value = ptNewPos.X.ToString();
                        RectNode.Attributes["y"].Value = ptNewPos.Y.ToString();

                    }

                    _reportForm.CreateCtrl(gaugeNode, false);
                    if (ptOldPos != ptNewPos)
                    {
                        RectNode.Attributes["x"].Value = ptOldPos.X.ToString();
                        RectNode.Attributes["y"].Value = ptOldPos.Y.ToString();
                    }
                    
                }
                else
                    _reportForm.CreateCtrl(gaugeNode, false);
            }
            // Places every gauge, pasted ones included, in the cell of its list index.
            _reportForm.LayoutTool.ResetAllGaugePos(true);
        }

        private void DeleteGauges()
        {
            XmlNodeList gaugeNodeList = _rootNode.ChildNodes;

            foreach (XmlNode gaugeNode in gaugeNodeList)
            {
                // Each pasted gauge node must carry a Name attribute, which is used to find its
                // control.
                string strGaugeName = gaugeNode.Attributes["Name"].Value;
                _reportForm.DeleteCtrl(strGaugeName);
            }
            if (_oldNameList != null)
            {
                _reportForm.LayoutTool.ApplayGaugeNameList(_oldNameList);
                _reportForm.LayoutTool.ResetAllGaugePos(true);
            }
        }
    }
}
