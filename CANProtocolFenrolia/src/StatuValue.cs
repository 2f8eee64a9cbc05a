/*
 * Holds a named set of status values, a SortedList mapping uint keys to descriptions plus a name
 * and remark, and converts it to and from XML. GetXml writes a ValueType element and calls
 * GetStatueXml for each key in ascending key order, appending one KVPair child per entry. SetXml
 * clears the list and passes each child node to SetStatueXml. GetCopyKey finds the first unused
 * key at or above a given one.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Collections;

namespace CANProtocolFenrolia
{
    public class StatuValue
    {
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        /// <summary>
        /// Exposes the live list, so callers add or remove entries directly. Keys must be uint,
        /// because GetXml casts each key to uint.
        /// </summary>
        public SortedList ValueList
        {
            get{return _valueList;}
        }

        public int StatusCount
        {
            get { return _valueList.Count; }
        }

        private string _name = "";
        private string _remark = "";
        private SortedList _valueList = new SortedList();

        public StatuValue(string newName)
        {
            _name = newName;
        }

        /// <summary>
        /// 拷贝键，如果有重复则后缀加1
        /// </summary>
        /// <param name="key">要拷贝的key</param>
        /// <returns>拷贝后得到的key</returns>
        public uint GetCopyKey(uint key)
        {
            uint retKey =key;
            // Walks upward until a free key is found. For example, with keys 5, 6 and 7 present, 5
            // yields 8, while 9 yields 9 unchanged.
            for (; _valueList.IndexOfKey(retKey) != -1; ++retKey ) ;
            return retKey;
        }

        public string GetXml(XmlNode nodeRoot)
        {
            XmlNode nodeOri = nodeRoot;
            // With no parent, a node from Utility.CreateXmlNode hosts the element and the whole
            // host's XML is returned. With a parent, the element is appended to it and only the
            // element's own XML is returned.
            if (nodeRoot == null)
            {
                Utility.CreateXmlNode(ref nodeRoot);
            }
            XmlElement element = nodeRoot.OwnerDocument.CreateElement("ValueType");
            element.SetAttribute("Name", _name);
            element.SetAttribute("Remark", _remark);
            nodeRoot.AppendChild(element);
            foreach (uint key in _valueList.Keys)
            {
                this.GetStatueXml(key, element);
            }
            if (nodeOri == null)
            {
                return nodeRoot.OuterXml;
            }
            else
            {
                return element.OuterXml;
            }
        }

        public bool SetXml(XmlNode nodeStat)
        {
            if (nodeStat == null || nodeStat.Name != "ValueType")
            {
                return false;
            }
            // The list is cleared only after both attributes are read, so a node lacking them
            // throws and leaves the list untouched.
            _name = nodeStat.Attributes["Name"].Value;
            _remark = nodeStat.Attributes["Remark"].Value;
            _valueList.Clear();
            // Children that are not KVPair elements, such as comments, are skipped because
            // SetStatueXml returns false for them.
            foreach (XmlNode nodeKV in nodeStat.ChildNodes)
            {
                this.SetStatueXml(nodeKV);
            }
            return true;
        }

        public string GetStatueXml(UInt32 key, XmlNode nodeValueType)//nodeValue节点下写该条数据，文件origo下包含ValueType节点，valueType节点下有KVPair节点，每个KVPair节点记录一条数据
        {
            // A missing key returns an empty string and writes nothing. The lookup uses a boxed
            // uint, so it matches only keys stored as uint.
            if (_valueList[key] == null)
            {
                return "";
            }
            XmlNode nodeOri = nodeValueType;
            if (nodeValueType == null)
            {
                Utility.CreateXmlNode(ref nodeValueType);
            }
            XmlElement xmlKV = nodeValueType.OwnerDocument.CreateElement("KVPair");
            xmlKV.SetAttribute("Key", key.ToString());
            xmlKV.SetAttribute("Desc", _valueList[key].ToString());

            nodeValueType.AppendChild(xmlKV);
            if (nodeOri == null)
            {
                return nodeValueType.OuterXml;
            }
            else
            {
                return xmlKV.OuterXml;
            }
        }

        public bool SetStatueXml(XmlNode nodePair)
        {
            if (nodePair == null || nodePair.Name != "KVPair")
            {
                return false;
            }
            // Key must parse as an unsigned 32-bit number or Convert throws. A key already in the
            // list makes SortedList.Add throw, so duplicate KVPair keys in one ValueType stop the
            // load partway.
            UInt32 key = Convert.ToUInt32(nodePair.Attributes["Key"].Value);
            string value = nodePair.Attributes["Desc"].Value;
            _valueList.Add(key, value);
            return true;
        }
    }
}
