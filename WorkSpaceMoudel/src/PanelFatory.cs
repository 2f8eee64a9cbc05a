using Common;

namespace WorkSpaceMoudel
{
    /// <summary>
    /// Builds the workspace panels the main program shows as documents.
    /// </summary>
    public static class PanelFatory
    {
        public static IChildPanel CreateCtrlPanel(string name)
        {
            return new CtrlPanel(name);
        }

        public static IChildPanel CreateDataPanel(string name)
        {
            return new DataPanel(name);
        }
    }
}
