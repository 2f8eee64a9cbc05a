/*
 * Builds the default XML description of a newly placed gauge. A static constructor parses the
 * embedded "DefaultProperty" resource once into a shared document. GetGaugeDefaultProperty creates
 * a fresh document with a gb2312 declaration and a Gauge root carrying the name, type and index.
 * It then appends three children in order: a Rectangle with the gauge bounds, a Property element,
 * and a DataSource element with an empty FilePath. The Property element is a copy of the type's
 * section from the shared resource. CopyNode rebuilds that section node by node inside the new
 * document, so the shared resource is never moved or changed.
 */
using System;
using System.Xml;
using Common;

namespace ControlMoudle
{
    public class PropertyXMLTool
    {
        static private XmlDocument _xmlDoc;

        static PropertyXMLTool()
        {
            _xmlDoc = new XmlDocument();
            // The resource is parsed once per application domain and shared by every instance.
            _xmlDoc.LoadXml(ResourceProperty.ResourceManager.GetObject("DefaultProperty") as string);
        }

        //根据Gauge类型生成默认属性
        //控件默认属性的XML值
        public XmlNode GetGaugeDefaultProperty(string gaugeName, GaugeType gaugeType, int gaugeIndex, System.Drawing.Rectangle gaugeRect)
        {
            XmlDocument gaugeDoc = new XmlDocument();
            XmlNode gaugeRoot = CreateGaugePropertyXML(gaugeDoc);
            // If the root cannot be filled, the bare Gauge element is returned without Rectangle,
            // Property or DataSource children.
            bool bFilled = FillRootNode(gaugeRoot, gaugeName, gaugeType, gaugeIndex);
            if (bFilled)
            {
                //填充控件矩形
                XmlNode rectNode = FillGaugeRect(gaugeDoc, gaugeRect);
                if (rectNode != null)
                {
                    gaugeRoot.AppendChild(rectNode);
                }
                //填充默认的控件属性
                XmlNode gaugeNode = LoadDefaultGaugeXml(gaugeDoc, gaugeType);
                if (gaugeNode != null)
                {
                    gaugeRoot.AppendChild(gaugeNode);
                }
                XmlNode dataNode = LoadDefaultDataXml(gaugeDoc);
                if (dataNode != null)
                {
                    gaugeRoot.AppendChild(dataNode);
                }
            }
            return gaugeRoot;
        }

        //生成属性XML
        private XmlNode CreateGaugePropertyXML(System.Xml.XmlDocument gaugeDoc)
        {
            XmlNode rootNode = null;
            // The declaration must be appended before the root element for the document to be well
            // formed.
            XmlDeclaration customerXmlDeclaration = gaugeDoc.CreateXmlDeclaration("1.0", "gb2312", null);
            gaugeDoc.AppendChild(customerXmlDeclaration);
            XmlElement gaugeNode = gaugeDoc.CreateElement("", "Gauge", "");
            gaugeDoc.AppendChild(gaugeNode);
            rootNode = gaugeDoc.SelectSingleNode("Gauge");
            return rootNode;
        }

        private bool FillRootNode(XmlNode rootNode, string gaugeName, GaugeType gaugeType, int gaugeIndex)
        {
            bool bRes = false;
            try
            {
                if (rootNode != null)
                {
                    XmlElement element = (XmlElement)rootNode;
                    element.SetAttribute("Name", gaugeName);
                    element.SetAttribute("Type", gaugeType.ToString());
                    element.SetAttribute("Index", gaugeIndex.ToString());
                    bRes = true;
                }
            }
            catch
            {
            }
            return bRes;
        }

        //加载默认的数据源信息
        private XmlNode LoadDefaultDataXml(System.Xml.XmlDocument xmlDoc)
        {
            XmlNode retDataNode = null;
            try
            {              
                retDataNode = xmlDoc.CreateElement("DataSource");
                if (retDataNode != null)
                {
                    XmlAttribute filePathNode = xmlDoc.CreateAttribute("FilePath");
                    // An empty FilePath marks a gauge that is not yet linked to a data file.
                    filePathNode.Value = "";
                    retDataNode.Attributes.Append(filePathNode);
                }             
            }
            catch (XmlException e)
            {
                System.Console.WriteLine("加载默认数据xml文件失败 {0}", e.Message);
            }
            return retDataNode;
        }

        private XmlNode LoadDefaultGaugeXml(System.Xml.XmlDocument xmlDoc, GaugeType gaugeType)
        {
            XmlNode retNode = null;
            try
            {
                string strDefFileName = ConvertTool.GaugeTypeToDefXmlFileName(gaugeType);
                if (strDefFileName != null)
                {
                    // The path selects an element named after the type's default file at any depth
                    // under the DefaultProperty root. A type with no file name gets no Property
                    // element. A name that matches nothing yields an empty Property element.
                    string strSection = "DefaultProperty//" + strDefFileName;
                    XmlNode sourceDefNode = _xmlDoc.SelectSingleNode(strSection);
                    retNode = xmlDoc.CreateElement("Property");
                    if (sourceDefNode != null)
                    {
                        CopyNode(sourceDefNode, ref retNode, xmlDoc);
                    }
                }
            }
            catch (XmlException e)
            {
                System.Console.WriteLine("加载默认表盘xml文件失败 {0}", e.Message);
            }
            return retNode;
        }


        /// <summary>
        /// 拷贝XmlNode，包括Attribute和里面的内容
        /// </summary>
        /// <param name="sourNode"></param>
        /// <param name="destNode"></param>
        private void CopyNode(XmlNode sourNode, ref XmlNode destNode, XmlDocument destDoc)
        {
            XmlAttribute newAtt;
            // Nodes of one XmlDocument cannot be appended to another, so the source is rebuilt in
            // destDoc. Attributes are copied first. A node with no children takes the source's
            // text. Otherwise each child becomes a new element with the same name and is copied
            // recursively.
            foreach (XmlAttribute att in sourNode.Attributes)
            {
                newAtt = destDoc.CreateAttribute(att.Name);
                newAtt.Value = att.Value;
                destNode.Attributes.Append(newAtt);
            }

            if (sourNode.ChildNodes.Count == 0)
            {
                destNode.InnerText = sourNode.InnerText;
                return;
            }

            XmlNode newChildNode;
            foreach (XmlNode childNode in sourNode.ChildNodes)
            {
                newChildNode = destDoc.CreateElement(childNode.Name);
                CopyNode(childNode, ref newChildNode, destDoc);
                destNode.AppendChild(newChildNode);
            }
        }

        //添加控件矩形信息
        public XmlNode FillGaugeRect(System.Xml.XmlDocument xmlDoc, System.Drawing.Rectangle gaugeRect)
        {
            XmlElement rectNode = null;
            try
            {
                rectNode = xmlDoc.CreateElement("Rectangle");
                if (rectNode != null)
                {
                    // Example: a rectangle at (10, 20) of size 100 by 50 gives x="10" y="20"
                    // width="100" height="50".
                    rectNode.SetAttribute("x", gaugeRect.X.ToString());
                    rectNode.SetAttribute("y", gaugeRect.Y.ToString());
                    rectNode.SetAttribute("width", gaugeRect.Width.ToString());
                    rectNode.SetAttribute("height", gaugeRect.Height.ToString());
                }
            }
            catch (XmlException e)
            {
                System.Console.WriteLine("FillGaugeRect失败 {0}", e.Message);
            }
            return rectNode;
        }
    }
}
