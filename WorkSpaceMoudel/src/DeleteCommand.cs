/*
 * Undoable deletion of the gauges selected when the command is built. The constructor serializes
 * each selected gauge into a Gauge element under a GaugesInfo root. Exetuce deletes gauges by the
 * Name attribute of each element, and UnExetuce rebuilds them from the same XML, so redo and undo
 * always act on that captured set, whatever the selection becomes later.
 */
using System;
using System.Collections;
using System.Xml;
using ControlMoudle;

namespace WorkSpaceMoudel
{
    class DeleteCommand : ICommand
    {
        private ReportForm _reportForm;
        private XmlDocument _xmlDoc;//保存每个被删除的图元属性
        private System.Xml.XmlNode _rootNode;
        public DeleteCommand(ReportForm reportForm)
        {
            _reportForm = reportForm;
            CreateGaugeXml();
        }

        private void CreateGaugeXml()
        {
            try
            {
                _xmlDoc = new System.Xml.XmlDocument();

                System.Xml.XmlDeclaration newXmlNode = _xmlDoc.CreateXmlDeclaration("1.0", "gb2312", null);
                _xmlDoc.AppendChild(newXmlNode);
                System.Xml.XmlElement root = _xmlDoc.CreateElement("", "GaugesInfo", "");
                _xmlDoc.AppendChild(root);
                _rootNode = root;

                int i = 0;
                System.Collections.ArrayList selectedGaugeList = new System.Collections.ArrayList();
                _reportForm.LayoutTool.GetSelectedGauges(selectedGaugeList);
                foreach (GaugeBase gauge in selectedGaugeList)
                {
                    XmlElement gaugeNode = _xmlDoc.CreateElement("Gauge");
                    // Index counts from 0 in the order GetSelectedGauges returns the gauges.
                    gaugeNode.SetAttribute("Index", i.ToString());
                    gauge.AddSubGaugeInfoXml(_xmlDoc, gaugeNode);
                    _rootNode.AppendChild(gaugeNode);
                    i++;
                }
            }
            catch (Exception e)
            {
                System.Console.WriteLine("CreateGaugeXml() {0}", e.Message);
            }
        }
        #region ICommand 成员

        public bool Exetuce()
        {
            bool bResult = true;
            try
            {
                foreach (XmlNode gaugeNode in _rootNode.ChildNodes)
                {
                    // A Gauge element without a Name attribute throws here; the exception is
                    // caught and the command reports false.
                    string strName = gaugeNode.Attributes["Name"].Value;
                    // The &= keeps deleting after a failed deletion, and the result is false if
                    // any single deletion failed.
                    bResult &= _reportForm.DeleteCtrl(strName);
                }
            }
            catch (Exception e)
            {
                bResult = false;
                System.Console.WriteLine("Exetuce() {0}", e.Message);
            }
            return bResult;
        }

        public bool UnExetuce()
        {
            bool bResult = true;
            try
            {
                foreach (XmlNode gaugeNode in _rootNode.ChildNodes)
                {
                    // Recreates every saved gauge from its stored element; an exception stops the
                    // remaining ones and returns false.
                    _reportForm.CreateCtrl(gaugeNode);
                }
            }
            catch (Exception e)
            {
                bResult = false;
                System.Console.WriteLine("UnExetuce() {0}", e.Message);
            }
            return bResult;
        }

        #endregion
    }
    
}
