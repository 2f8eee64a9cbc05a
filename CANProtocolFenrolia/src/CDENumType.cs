/*
 * Shared enums, a struct and a delegate used across the CAN protocol editor for frame kinds, flag
 * placement, tree node kinds, bit order and clipboard data kinds.
 */
namespace CANProtocolFenrolia
{
    //消息頭幀的存放格式
    public enum FrameFormat { ALL, DATA_FRAME, ROMATE_FRAME }
    //消息頭的幀類型
    public enum FrameType { ALL, STAND_FRAME, EXTEND_FRAME }
    // FLAG的存放位置
    public enum FlagDataPos { FDP_FRAME_ID, FDP_FRAME_DATA }
    // 布局視圖的存儲結構
    public struct LAYOUTVIEW_INFO
    {
        public uint totalLen;
        public uint avalLen;
    }

    // 樹節點的類型
    public enum NodeType
    {
        NODE_NONE,
        NODE_ROOT_MESSAGE,
        NODE_ROOT_VALUETYPE,
        NODE_MESSAGE,
        NODE_SINGLE,
        NODE_VALUETYPE,
        NODE_ROOT_MERGRE,
        NODE_MERGRE,
    }

    // 數據的比特排列順序
    public enum BitSeqType
    {
        HIGHTBIT_IN_FRONT = 0,
        LOWBIT_IN_FRONT = 1,
    }

    // 數據的存儲格式
    public enum DataType
    {
        /// <summary>
        /// CutPanel packs these values as an int into the shared clipboard header, so renumbering
        /// them changes what other running instances read back.
        /// </summary>
        DATA_NONE = 0,
        DATA_MESSAGE = 1,
        DATA_SINGLE = 2,
        DATA_FLAG = 3,
        DATA_VALUETYPE = 4,
        DATA_STAT = 5,
    }



    // 當FLAG移動位置時得調用的回調函數
    public delegate void SugPosModifiedCallBack(uint sugID, uint startBit);
}
