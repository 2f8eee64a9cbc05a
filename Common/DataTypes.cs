using System.Collections;

namespace Common
{
    public enum TButtonState
    {
        Pressed, NotPressed, Disable,
        BS_Click = Pressed, BS_NoActive = Disable,
    }

    public enum LineType
    {
        POINTONLY, LINEONLY, COMMON,
        LT_Line = LINEONLY,
    }

    public enum TipType
    {
        TIP_NOTIP, TIP_DATAPOINT, TIP_REFERENCELINE,
        TT_NoTip = TIP_NOTIP,
    }

    public enum ChildFormType
    {
        FT_REPORT, FT_TOOLBOX, FT_NODETREE,
    }

    /// <summary>
    /// A property edit: the property's name, its new value and the edited objects (PropertyBase or
    /// gaugeNameValuePair).
    /// </summary>
    public class PropertyChangeParam
    {
        public string propertyName = "";
        public object newValue;
        public ArrayList proObjList;
    }

    public struct gaugeNameValuePair
    {
        public string gaugeName;
        public object oldValue;
    }

    /// <summary>
    /// Scaling of a signal's raw value: physical = raw * lfFactor + lfOffset, within lfMin..lfMax.
    /// </summary>
    public struct DbcFactor
    {
        public double lfFactor;
        public double lfOffset;
        public double lfMin;
        public double lfMax;
    }

    /// <summary>
    /// A CAN signal: its NUL-terminated name, its scaling and its latest value at lfTime.
    /// </summary>
    public struct DbcVariant
    {
        public char[] strName;
        public DbcFactor factor;
        public double lfValue;
        public double lfTime;
        public void Init()
        {
            // A new struct has a null name; Init must run before the name is copied in.
            strName = new char[32];
        }
    }

    public struct DataStruct
    {
        public char[] strLiteralValue;
    }

    /// <summary>
    /// A gauge's input: the numeric value, and a literal text in sourdata (leading '\0' = none).
    /// </summary>
    public struct DataStructEx
    {
        public double data;
        public DataStruct sourdata;
    }

    /// <summary>
    /// Answer to "can a signal be dropped at this point": the first panel that says yes wins.
    /// </summary>
    public struct ResultCanDrap
    {
        public bool bCanDrap;
        public object objContener;
    }

    public struct CtrlDataInfo
    {
        public string panelName;
        public string ctrlName;
        public string dataName;
    }
}
