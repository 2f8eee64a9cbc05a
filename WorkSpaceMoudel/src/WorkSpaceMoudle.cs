/*
 * Declares the form layout modes and the callback signatures shared across the workspace module.
 */
using Common;

namespace WorkSpaceMoudel
{
    /// <summary>
    /// CtrlPanel stores these as integers in the saved LayoutType attribute, so changing a value
    /// breaks reading existing files.
    /// </summary>
    public enum LayoutType
    {
        LAYOUT_AUTO = 0,
        LAYOUT_ALIGTOGIRD = 1,
        LAYOUT_CUSTOM = 2,
    }

    #region 坐标点Tips回调函数
    public delegate string PopTipMagFormCallBack(string tipsXml, ref uint uSelID);
    #endregion


    #region 添加元素回调函数
    public delegate void AddElementCallBack();
    #endregion

    #region 删除元素回调函数
    public delegate void DeleteElementCallBack(uint id);
    #endregion


    #region 选中控件回调函数
    public delegate void FocusCallBack();
    #endregion

    #region 实时时间回调函数
    public delegate void SyncTimeCallBack(double dTime);
    #endregion
}
