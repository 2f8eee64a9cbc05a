/*
 * Stores one flag segment of a CAN message: its name, whether it lies in the frame ID or the data,
 * its start bit, its width and its value. Each object takes a process-wide ID from a static
 * counter at construction. GetXml writes these fields as XML attributes and SetXml reads them
 * back, but the ID is not saved, so a reloaded segment gets a new ID.
 */
using System;
using System.Xml;

namespace CANProtocolFenrolia
{
	public class FlagSugment
	{
		public FlagSugment()
		{
			// IDs count up from 0 in creation order across all instances; nothing resets the
			// counter.
			_uID = _uIndex ++;
		}

		// 返回对应的XMl节点字符串
		public string GetXml(XmlNode nodeMsg)
		{
            XmlNode temp = nodeMsg;
            if (nodeMsg == null)
            {
                // With no parent, the element goes under a new temporary root, and the whole
                // root's XML is returned instead of just the element.
                Utility.CreateXmlNode(ref nodeMsg);
            }
			XmlElement nodeItem = nodeMsg.OwnerDocument.CreateElement("FlagSugment");
			nodeItem.SetAttribute("Name", _name);
			nodeItem.SetAttribute("FlagDataPos", Utility.EnumToStr(_flagDataPos));
			nodeItem.SetAttribute("StartBit", _startBit.ToString());
			nodeItem.SetAttribute("DataLen", _dataLen.ToString());
			nodeItem.SetAttribute("Value", _value.ToString());
			nodeMsg.AppendChild(nodeItem);
			
            if (temp == null)
            {
                return nodeMsg.OuterXml;
            }
			return nodeItem.OuterXml;
		}

		// 从Xmlnode配置信息
		public bool SetXml(XmlNode nodeFlag)
		{
			if (nodeFlag == null || nodeFlag.Name != "FlagSugment")
			{
				return false;
			}

			// A missing attribute makes the .Value read throw; fields read before it have already
			// been overwritten.
			_name = nodeFlag.Attributes["Name"].Value;
			_flagDataPos = Utility.StrToFlagDataPos(nodeFlag.Attributes["FlagDataPos"].Value);
			_startBit = Convert.ToInt32(nodeFlag.Attributes["StartBit"].Value);
            _dataLen = Convert.ToInt32(nodeFlag.Attributes["DataLen"].Value);
			_value = Convert.ToUInt64(nodeFlag.Attributes["Value"].Value);
			return true;
		}
		#region 成员变量
		private static uint _uIndex = 0;
		private uint _uID;
		private string _name = "";
        private FlagDataPos _flagDataPos;
		private int _startBit = 0;
		private int _dataLen = 8;
		private ulong _value = 0;
		#endregion
	
		#region 属性

        public uint ID
        {
            get
            {
                return _uID;
            }
        }

		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		public FlagDataPos LayoutInID//区段起始计算位置 0：在ID中 1：在data中
		{
			get
			{
				return _flagDataPos;
			}
			set
			{
				_flagDataPos = value;
			}
		}

		public int StartBit
		{
			get
			{
				return _startBit;
			}
			set
			{
				_startBit = value;
			}
		}

		public int DataLen
		{
			get
			{
				return _dataLen;
			}
			set
			{
				_dataLen = value;
			}
		}

		public ulong Value
		{
			get 
			{
				return _value; 
			}
			set 
			{
				_value = value; 
			}
		}
		#endregion
	}
}
