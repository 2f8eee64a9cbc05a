namespace CANCustomAnalyse
{
    /// <summary>
    /// How NodeTreeForm groups the gauges: by type, by name (flat), or by panel.
    /// </summary>
    public enum NodeShowType
    {
        SHOWTYPE_TYPE, SHOWTYPE_NAME, SHOWTYPE_PANEL,
    }
}
