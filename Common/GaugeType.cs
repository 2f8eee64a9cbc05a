namespace ControlMoudle
{
    /// <summary>
    /// Values 0-15 are arc gauges and 16-31 linear gauges (GaugeBase.IsArcGauge/IsLinerGauge test
    /// value >> 4). 001's toolbox and node tree spell the same types their own way; each spelling
    /// shares its GT_* value.
    /// </summary>
    public enum GaugeType
    {
        GT_FULLGAUGE = 0, GT_THREEOFFOURGAUGE = 1, GT_HARFGAUGE = 2,
        GT_LEFT_ONEOFFOURGAUGE = 3, GT_RIGHT_ONEOFFOURGAUGE = 4, GT_WIDEGAUGE = 5,
        GT_HORZLINE = 16, GT_VERTLINE = 17, GT_CIRCLE = 18,
        GT_DIGITAL = 32, GT_STRINGLABLE = 33,
        // 001 ToolBoxForm
        FullGauge = GT_FULLGAUGE, TheeFourthGauge = GT_THREEOFFOURGAUGE, HalfGauge = GT_HARFGAUGE,
        LeftUpQuarterGauge = GT_LEFT_ONEOFFOURGAUGE, RightUpQuarterGauge = GT_RIGHT_ONEOFFOURGAUGE, WideGauge = GT_WIDEGAUGE,
        HorzLine = GT_HORZLINE, VertLine = GT_VERTLINE, DigtalCtrl = GT_DIGITAL, LabelString = GT_STRINGLABLE,
        // 001 NodeTreeForm
        FULLGAUGE = GT_FULLGAUGE, POINT_3OF4GAUGE = GT_THREEOFFOURGAUGE, HALFGAUGE = GT_HARFGAUGE,
        POINT_1OF4LEFTGAUGE = GT_LEFT_ONEOFFOURGAUGE, POINT_1OF4RIGHTGAUGE = GT_RIGHT_ONEOFFOURGAUGE, WIDEGAUGE = GT_WIDEGAUGE,
        HORZCOMPONENT = GT_HORZLINE, VERTCOMPONENT = GT_VERTLINE, NUMERICALCOMPONENT = GT_DIGITAL, LABELCOMPONENT = GT_STRINGLABLE,
    }

    public enum ComponentType
    {
        CT_SCALE = 0, CT_BACKGROUND = 1, CT_NEEDLE = 2, CT_SPINDLECAP = 3, CT_EFFECTLAYER = 4, CT_LEVEL = 5,
    }
}
