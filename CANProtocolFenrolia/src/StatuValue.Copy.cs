/*
 * Holds a named value type: a remark plus a SortedList mapping uint keys to description text. It
 * converts to and from a "ValueType" XML element whose children are "KVPair" elements. Because the
 * list is sorted, keys are written to XML in ascending order.
 */
using System;
using System.Collections;
using System.Xml;

namespace CANProtocolFenrolia
{
    public class StatuValue 
    {
        private string _name = "";
        private string _remark = "";
        private  SortedList _valueList = new SortedList();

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
        public SortedList ValueList
        {
            get { return _valueList; }
        }
        public int StatusCount
        {
            get { return _valueList.Count; }
        }

        public StatuValue(string newName)
        {
            _name = newName;
        }


        public uint GetCopyKey(uint key)
        {
            // Returns the first free key at or above the given one. Example: with keys 3 and 4
            // present, GetCopyKey(3) returns 5, while a key that is already free comes back
            // unchanged.
            uint newKey = key;
            while (_valueList.IndexOfKey(newKey) != -1)
            {
                newKey++;
            }
            return newKey;
        }

        public string GetXml(XmlNode nodeRoot)
        {
            // With no parent, a fresh node from Utility.CreateXmlNode is used and its whole
            // OuterXml is returned. With a parent, only the appended ValueType element's OuterXml
            // is returned.
            XmlNode nodeOldRoot = nodeRoot;
            if (nodeRoot == null)
            {
                Utility.CreateXmlNode(ref nodeRoot);
            }

            XmlElement root = nodeRoot.OwnerDocument.CreateElement("ValueType");
            root.SetAttribute("Name", _name);
            root.SetAttribute("Remark", _remark);
            nodeRoot.AppendChild(root);

            // 寫入狀態值
            foreach (uint key in _valueList.Keys)
            {
                GetStatueXml(key, root);
            }

            if (nodeOldRoot == null)
            {
                return nodeRoot.OuterXml;
            }
            else
            {
                return root.OuterXml;
            }
        }
        // 從指定的XML中讀取一個數值類型的描述
        public bool SetXml(XmlNode nodeStat)
        {
            if (nodeStat == null || nodeStat.Name != "ValueType")
            {
                return false;
            }
            _name = nodeStat.Attributes["Name"].Value;
            _remark = nodeStat.Attributes["Remark"].Value;
            // The list is cleared first, so loading replaces all states. Child nodes that are not
            // KVPair elements add nothing, because SetStatueXml returns false for them.
            _valueList.Clear();
            foreach (XmlNode node in nodeStat.ChildNodes)
            {
                SetStatueXml(node);
            }
            return true;
        }

        // 將一個狀態值轉換成XML描述
        public string GetStatueXml(uint key, XmlNode nodeValueType)
        {
            // A key that is absent gives null from the SortedList indexer, so nothing is written
            // and an empty string is returned.
            if (_valueList[key] == null)
            {
                return "";
            }
            XmlNode nodeOldRoot = nodeValueType;

            if (nodeValueType == null)
            {
                Utility.CreateXmlNode(ref nodeValueType);
            }

            XmlElement newNode = nodeValueType.OwnerDocument.CreateElement("KVPair");
            newNode.SetAttribute("Key", key.ToString());
            newNode.SetAttribute("Desc", _valueList[key].ToString());
            nodeValueType.AppendChild(newNode);

            if (nodeOldRoot == null)
            {
                return nodeValueType.OuterXml;
            }
            else
            {
                return newNode.OuterXml;
            }
        }
        // 從指定的XML中讀取一個狀態值
        public bool SetStatueXml(XmlNode nodePair)
        {
            if (nodePair == null || nodePair.Name != "KVPair")
            {
                return false;
            }
            uint key = Convert.ToUInt32(nodePair.Attributes["Key"].Value);
            string desc = nodePair.Attributes["Desc"].Value;
            // SortedList.Add throws on a duplicate key, so two KVPair elements with the same Key
            // in one ValueType stop the load. Key must parse as an unsigned 32-bit number.
            _valueList.Add(key, desc);
            return true;
        }
    }
}
