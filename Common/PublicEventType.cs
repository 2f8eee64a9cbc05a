namespace Common
{
    /// <summary>
    /// The parts name the same events differently (001, 005 and 006 each have their own set). A
    /// name joined below to another part's name shares its value, so the event reaches the other
    /// part's handler. Joined names are only ever case labels in different switches.
    /// </summary>
    public enum PublicEventType
    {
        // 001 CANCustomAnalyse
        SetGirdWide, FileSave, DBCFileGet, DBCFileSet, FileIsNewForSave, SetLayoutType,
        ControlCutNotice, ControlCopyNotice, ControlPasteNotice, ControlDelelteNotice, CtrlUndoNotice, CtrlRedoNotice,
        UpdateData, FormCapture, PropertyChange, MouseDownForProperty, MouseUpForRelayout, FileModifyForSave,
        GetConfigPath, RemoveFormEventPublisher, SetDbcAnalyser, UploadSyncTime, CreateDataPanel,
        SELECT_HarmCTRLPROPERTY, SELECT_HarmCTRLVIEW, NEWMESSAGE, CLOSEMESSAGE, CLEAROHTERNODES, ADDCTRLNODE,
        MouseMove, DrawCtrlCmd, MouseInWndRange,
        // 005 PropertyPanel
        SelectObjectChanged, CanBusServerMsg_UpdateDataSourceList, ModifyDataValue, MouseModifyProperGridValue,
        SelectDataChanging, ShowDataWindow, MouseModifyProperty,
        // 006 WorkSpaceMoudel, without a counterpart elsewhere
        PT_REQ_UPDATE_CUR_GAUGE, PT_REQ_DATA_MANAGER_GET_CTRL_TABLE, PT_REQ_GOTO_GAUGE,
        MSG_ADDELEMENT, MSG_CANDARP, MSG_SHOWLINEINPANEL, MSG_SETPANELREMARK, MSG_OPENDATAPANEL, MSG_GETDBCVALUEBYNAME,
        Single_Chart_Delete_Element, modify_aftereffectdata_Del, select_gauge,
        HMIPageListWhithoutCurHMIPage,

        // 006 names joined to the same event under another name (explicit values only from here on)
        PT_REQ_WINDOW_PAINING = MouseMove,
        PT_NOTIFY_HAVE_FOUCE_WINDOW = MouseInWndRange,
        PT_REQ_ADD_GAUGE = DrawCtrlCmd,
        PT_REQ_CUT_CUR_GAUGE = ControlCutNotice,
        PT_REQ_COPY_CUR_GAUGE = ControlCopyNotice,
        PT_REQ_PASTE_CUR_GAUGE = ControlPasteNotice,
        PT_REQ_DELETE_CUR_GAUGE = ControlDelelteNotice,
        PT_REQ_UNDO_CUR_GAUGE = CtrlUndoNotice,
        PT_REQ_REDO_CUR_GAUGE = CtrlRedoNotice,
        PT_MODIFY_GIRD_WIDE = SetGirdWide,
        PT_MODIFY_LAYOUT_TYPE = SetLayoutType,
        PT_REQ_IF_NEED_SAVE_FILE = FileIsNewForSave,
        PT_NOTIFY_FILE_SAVED = FileSave,
        PT_REQ_TREE_UP_DATA = CLEAROHTERNODES,
        PT_NOTIFY_TREE_CALL_BACK = ADDCTRLNODE,
        PT_REQ_TREE_SELECT_NODE = SELECT_HarmCTRLPROPERTY,
        MSG_DISPLAYCONTENT = SELECT_HarmCTRLVIEW,
        ctrlpanel_selectgaugechanged = NEWMESSAGE,
        ctrlpanel_active = MouseUpForRelayout,
        Single_Chart_Get_Focus = MouseUpForRelayout,
        Single_Chart_Content_Change = FileModifyForSave,
        Single_Chart_Sync_Time = UploadSyncTime,
        GetSelCurve = CreateDataPanel,
        show_gaugeproperty = PropertyChange,
        display_gaugeproperty = MouseDownForProperty,
        showselectedgaugeproperty = SelectObjectChanged,
        update_gaugeproperty = MouseModifyProperGridValue,
        PT_NOTIFY_PROPERTY_CHANGED = MouseModifyProperty,
        modify_property = SelectDataChanging,
        modify_data = SelectDataChanging,
        PT_NOTIFY_CONNECT_TO_CTRL = ModifyDataValue,
        PT_REQ_IFCAN_DRAPED_SINGLE = MSG_CANDARP,
        PT_NTY_CTRL_REMARK_CHANGE = MSG_SETPANELREMARK,
        modify_data_HMIDlg = MSG_SHOWLINEINPANEL,
        Single_Chart_Add_Element = MSG_GETDBCVALUEBYNAME,
    }
}
