/*
 * Supplies the event-id strings that tracking calls record under. They are public const string
 * fields of one static class, grouped by region for each window, element or feature. There is no
 * logic, state or call order here: a caller only names a field. Each value is a compile-time
 * constant, so C# copies the text into every call site, including call sites in other assemblies,
 * and those keep the old text until they are rebuilt. Values are made of segments joined by
 * underscores, most starting with "Editing_" or "Display_". Most identifiers are the value with
 * its underscores removed.
 */
namespace Sytazo.EasiQuiz.Business
{
    /// <summary>
    /// HallMonitor漫游埋点事件Id。存放HallMonitor漫游（及部分埋点）上传时依据的EventId（非常重要，不得随意修改），
    /// 作为本地记录时的KEY。
    /// </summary>
    public static class EventIds
    {
        #region 事件名

        #region 设置获取路径
        // 获取SettingsPath出错
        public const string GetSettingsPathIsNull = "GetSettings_PathIsNull";
        #endregion

        #region 切换状态启动前完成
        // ToolbarItems.Count = 0
        public const string ToolbarItemsCountIsZero = "ToolbarItems_CountIsZero";
        #endregion

        #region 事件上报
        /// <summary>
        /// Unlike most fields, the value carries a leading "en5_" segment ahead of the text the
        /// identifier is built from. Removing underscores from the value does not give back the
        /// identifier, and a search for the identifier text as a string finds the value only as a
        /// substring. It is the only value in the class that starts with "en5_", so a prefix filter
        /// on that segment selects exactly this key.
        /// </summary>
        public const string enAppIsNullWhenReportEvent = "en5_enAppIsNullWhenReportEvent";
        #endregion

        #region 登录弹出窗口
        /// <summary>
        /// This value puts the "ActiveUser" segment first and "All" second, the reverse of the two
        /// keys below, where "ActiveUser" comes last. It is the only value in the class that starts
        /// with "ActiveUser_". A prefix match on "ActiveUser" therefore finds this key but not
        /// "Editing_ActiveUser" or "Display_ActiveUser"; catching all three takes a substring
        /// match.
        /// </summary>
        public const string ActiveUserAll = "ActiveUser_All";
        /// <summary>
        /// This key and the next share the "_ActiveUser" ending and differ only in the leading
        /// "Editing_" or "Display_" segment. Code that wants one count for both must compare
        /// against both constants or test the ending. A test on "Editing_" alone also matches every
        /// other editing-window key in this class.
        /// </summary>
        public const string EditingActiveUser = "Editing_ActiveUser";
        /// <summary>
        /// This key sits beside "Editing_ActiveUser" with only the first segment changed. Under a
        /// plain prefix filter on "Display_", this entry falls among the many display-state keys
        /// further down rather than next to its editing twin, so reports that group by leading
        /// segment split the pair.
        /// </summary>
        public const string DisplayActiveUser = "Display_ActiveUser";
        /// <summary>
        /// "Display_Login_" is also the start of the login-window keys further down (Window_Close,
        /// Window_Open, Window_Live, the Account_ family, QuickConnectionLogin and the QRCode_
        /// family). A prefix test on "Display_Login_" therefore matches this key together with all
        /// of those, and isolating it takes an equality test against this constant.
        /// </summary>
        public const string DisplayLoginSucceed = "Display_Login_Succeed";
        #endregion

        #region 应用启动与退出统计
        /// <summary>
        /// Start, close and live keys share the "Software_" segment. A prefix filter on "Software_"
        /// also matches the two "Software_Channel_" keys declared lower in this region, so five
        /// values in total answer to it, not three.
        /// </summary>
        public const string SoftwareStart = "Software_Start";
        /// <summary>
        /// This is the closing counterpart to "Software_Start". The two differ only in the last
        /// segment, so pairing start and close records means comparing the full strings, not a
        /// shared prefix.
        /// </summary>
        public const string SoftwareClose = "Software_Close";
        /// <summary>
        /// This key completes the "Software_" trio of start, close and live. The same three
        /// suffixes appear again under the "Cloud_" prefix in the next region. A suffix test on
        /// "_Live" therefore matches both "Software_Live" and "Cloud_Live", and
        /// "Editing_Login_Window_Live", "Editing_Cloud_Window_Live" and "Display_Login_Window_Live"
        /// end the same way.
        /// </summary>
        public const string SoftwareLive = "Software_Live";
        /// <summary>
        /// This value has its own "Fix_" leading segment; no other value in the class starts with
        /// it. It does not answer to the "Software_" prefix used by its neighbours in the same
        /// region, so region membership and prefix grouping disagree here.
        /// </summary>
        public const string FixCourseware = "Fix_Courseware";
        /// <summary>
        /// The value is a single word with no underscore. An equality test is needed: an ends-with
        /// test on "Undo" also matches "Display_Toolbar_Tools_General_InBoard_Undo" and
        /// "Display_Toolbar_Tools_Subject_Paint_Undo". The comparison is ordinal and
        /// case-sensitive, so "undo" would not match either.
        /// </summary>
        public const string Undo = "Undo";
        /// <summary>
        /// Like "Undo", this value has no segment separator. Of the values visible here, only this
        /// one and "Undo" have no underscore at all. Code that splits keys on "_" to find a leading
        /// category gets the whole word back for these two.
        /// </summary>
        public const string Redo = "Redo";
        /// <summary>
        /// 检测到互动应用插件安装（检测到插件正在安装）
        /// </summary>
        public const string SoftwareChannelInstall = "Software_Channel_Install";
        /// <summary>
        /// 互动应用插件安装成功（插件安装后注册成功）
        /// </summary>
        public const string SoftwareChannelRegister = "Software_Channel_Register";
        #endregion

        #region 云服务启动与退出统计
        /// <summary>
        /// These three keys mirror "Software_Start", "Software_Close" and "Software_Live" with
        /// "Cloud_" in place of "Software_". A prefix filter on "Cloud_" matches these three and
        /// also "Cloud_List_Open_Cancel", declared in the cloud-service region. It does not match
        /// the many "Editing_Cloud_" or "Display_Cloud_" keys, whose first segment differs.
        /// </summary>
        public const string CloudStart = "Cloud_Start";
        /// <summary>
        /// This value differs from "Cloud_Start" only in its last segment. Because it is a const,
        /// the string "Cloud_Close" is written straight into each calling method at compile time,
        /// so renaming the field changes nothing recorded, while changing the text changes every
        /// rebuilt caller at once.
        /// </summary>
        public const string CloudClose = "Cloud_Close";
        /// <summary>
        /// This value completes the cloud trio. It shares the "_Live" ending with "Software_Live"
        /// and with the login and cloud window keys that end in "_Live", so grouping by the last
        /// segment mixes these different sources together.
        /// </summary>
        public const string CloudLive = "Cloud_Live";
        #endregion

        #region HallMonitor 场景类
        /// <summary>
        /// 互动领课端启动（本地数据也上传）
        /// </summary>
        public const string PerformanceSoftwareLaunch = "Performance_SoftwareLaunch";
        #endregion

        #region 编辑状态窗口操作
        /// <summary>
        /// 点击编辑状态最小化按钮（接口：Editing_Window_Minimize）
        /// </summary>
        public const string EditingWindowMinimize = "Editing_Window_Minimize";
        /// <summary>
        /// 点击编辑状态窗口最大化按钮（接口：Editing_Window_Maximized）
        /// </summary>
        public const string EditingWindowMaximized = "Editing_Window_Maximized";
        /// <summary>
        /// 点击编辑状态窗口还原按钮（接口：Editing_Window_Normal）
        /// </summary>
        public const string EditingWindowNormal = "Editing_Window_Normal";
        /// <summary>
        /// 点击编辑状态关闭按钮（接口：Editing_Window_Close）
        /// </summary>
        public const string EditingWindowClose = "Editing_Window_Close";
        /// <summary>
        /// 点击编辑状态菜单按钮（接口：Editing_Window_Menu）
        /// </summary>
        public const string EditingWindowMenu = "Editing_Window_Menu";
        /// <summary>
        /// 点击编辑状态菜单-新建课件按钮（接口：Editing_Window_Menu_New）
        /// </summary>
        public const string EditingWindowMenuNew = "Editing_Window_Menu_New";
        /// <summary>
        /// 点击编辑状态菜单-导入课件按钮（接口：Editing_Window_Menu_Import）
        /// </summary>
        public const string EditingWindowMenuImport = "Editing_Window_Menu_Import";
        /// <summary>
        /// 点击编辑状态菜单-导入课件-导入PPT按钮（接口：Editing_Window_Menu_Import_PPT_Fail）
        /// </summary>
        public const string EditingWindowMenuImportPPTFail = "Editing_Window_Menu_Import_PPT_Fail";
        /// <summary>
        /// 点击编辑状态菜单-导出课件按钮（接口：Editing_Window_Menu_Export）
        /// </summary>
        public const string EditingWindowMenuExport = "Editing_Window_Menu_Export";
        /// <summary>
        /// 点击编辑状态菜单-设置按钮（接口：Editing_Window_Menu_Setting）
        /// </summary>
        public const string EditingWindowMenuSetting = "Editing_Window_Menu_Setting";
        /// <summary>
        /// 点击编辑状态菜单-帮助-关于（接口：Editing_Menu_Help_About）
        /// </summary>
        public const string EditingMenuHelpAbout = "Editing_Menu_Help_About";
        /// <summary>
        /// 点击编辑状态菜单-帮助-反馈建议（接口：Editing_Menu_Help_Feedback）
        /// </summary>
        public const string EditingMenuHelpFeedback = "Editing_Menu_Help_Feedback";
        /// <summary>
        /// 点击编辑状态菜单-帮助-查看帮助（接口：Editing_Menu_Help_Instruction）
        /// </summary>
        public const string EditingMenuHelpInstruction = "Editing_Menu_Help_Instruction";
        /// <summary>
        /// 点击编辑状态菜单-帮助-更新日志（接口：Editing_Menu_Help_UpdateInfo）
        /// </summary>
        public const string EditingMenuHelpUpdateLog = "Editing_Menu_Help_UpdateInfo";
        /// <summary>
        /// Unlike its neighbours, this field has no summary comment. Its identifier and value also
        /// spell the last segment differently: the identifier ends in "Colleage" and the value ends
        /// in "College". A text search for "College" in calling code finds no reference to this
        /// field, and a search for "Colleage" never matches a recorded key.
        /// </summary>
        public const string EditingMenuHelpColleage = "Editing_Menu_Help_College";
        /// <summary>
        /// 点击编辑显示-进入云端（接口：Editing_Window_Cloud）
        /// </summary>
        public const string EditingWindowCloud = "Editing_Window_Cloud";
        /// <summary>
        /// 点击编辑显示-同步云端（接口：Editing_Window_Sync）
        /// </summary>
        public const string EditingWindowSync = "Editing_Window_Sync";
        /// <summary>
        /// 进入编辑显示-打开通用面板（接口：Editing_PropertyPanel_Checked）
        /// </summary>
        public const string EditingPropertyPanelChecked = "Editing_PropertyPanel_Checked";
        /// <summary>
        /// 进入编辑显示-打开动画面板（接口：Editing_AnimationPanel_Checked）
        /// </summary>
        public const string EditingAnimationPanelChecked = "Editing_AnimationPanel_Checked";

        #endregion

        #region 编辑状态幻灯片相关（侧栏图片预览及编辑区页面）
        /// <summary>
        /// "Editing_SlideManager_NewSlide" does not start with "Editing_Slide_": after
        /// "Editing_Slide" the next character is "M", not "_". A prefix filter on "Editing_Slide_"
        /// therefore picks up the seven keys that follow in this region but misses this first one.
        /// Matching on "Editing_Slide" without the trailing underscore catches all eight.
        /// </summary>
        public const string EditingSlideManagerNewSlide = "Editing_SlideManager_NewSlide";
        /// <summary>
        /// This value and the six below it share the "Editing_Slide_" prefix. A worked match:
        /// "Editing_Slide_Ratio".StartsWith("Editing_Slide_") is true, while the same test on
        /// "Editing_SlideManager_NewSlide" is false.
        /// </summary>
        public const string EditingSlideRatio = "Editing_Slide_Ratio";
        /// <summary>
        /// This value shares "Editing_Slide_" with its region. "Editing_Slide_Scale" and
        /// "Editing_Slide_Ratio" have the same length, so code that buckets keys by length alone
        /// cannot tell them apart.
        /// </summary>
        public const string EditingSlideScale = "Editing_Slide_Scale";
        /// <summary>
        /// Other layout keys elsewhere, such as "Editing_Play_Custom_Layout" and the mind-map
        /// "Editing_Element_Mind_Attribute_Layout", also end in "_Layout". Only an equality test or
        /// the "Editing_Slide_" prefix keeps this slide-level key apart from them.
        /// </summary>
        public const string EditingSlideLayout = "Editing_Slide_Layout";
        /// <summary>
        /// "Editing_ClassicalWorkSlide_Background" and
        /// "Editing_Element_SubTool_ClassicalWorks_Attribute_Background" also end in "_Background",
        /// but neither starts with "Editing_Slide_". A prefix filter for slide keys keeps this one
        /// and leaves those out.
        /// </summary>
        public const string EditingSlideBackground = "Editing_Slide_Background";
        /// <summary>
        /// This value shares the "Editing_Slide_" prefix with its neighbours. Because it is a
        /// const, it can be used directly as a case label in a switch over recorded keys, which a
        /// static readonly string could not.
        /// </summary>
        public const string EditingSlideMoreImage = "Editing_Slide_MoreImage";
        /// <summary>
        /// The segment order here is "ApplyToAll". The page-transition key further down uses
        /// "AllApply" ("Editing_Animation_Page_Transition_AllApply"). A substring search for one
        /// wording does not find the other.
        /// </summary>
        public const string EditingSlideApplyToAll = "Editing_Slide_ApplyToAll";
        /// <summary>
        /// The slide-level local image choice is recorded under "Editing_Slide_", which keeps it
        /// apart from "Editing_Element_ContextMenu_LocalSelect". That key uses "LocalSelect" rather
        /// than "SelectLocalImage", so no shared substring ties the two together.
        /// </summary>
        public const string EditingSlideSelectLocalImage = "Editing_Slide_SelectLocalImage";

        #endregion

        #region 编辑播放相关
        /// <summary>
        /// 进入编辑显示-播放课件（接口：Editing_Play_Start）
        /// </summary>
        public const string EditingPlayStart = "Editing_Play_Start";
        /// <summary>
        /// 进入编辑-播放课件-自定义播放（接口：Editing_Play_Custom）
        /// </summary>
        public const string EditingPlayCustom = "Editing_Play_Custom";
        /// <summary>
        /// 进入编辑-播放课件-自定义播放-布局设置（接口：Editing_Play_Custom_Layout）
        /// </summary>
        public const string EditingPlayCustomLayout = "Editing_Play_Custom_Layout";
        /// <summary>
        ///  进入编辑-播放课件-自定义播放-配置互动工具（接口：Editing_Play_Custom_ConfigureTool）
        /// </summary>
        public const string EditingPlayCustomConfigureTool = "Editing_Play_Custom_ConfigureTool";
        #endregion

        #region 编辑元素排列相关
        /// <summary>
        /// 编辑-排列-次序
        /// </summary>
        public const string EditingArrangeOrder = "Editing_Arrange_Order";
        /// <summary>
        /// 编辑-排列-旋转
        /// </summary>
        public const string EditingArrangeRotate = "Format_Arrange_Rotate";
        /// <summary>
        /// 编辑-排列-翻转
        /// </summary>
        public const string EditingArrangeFlip = "Format_Arrange_Flip";
        /// <summary>
        /// 编辑-排列-对齐
        /// </summary>
        public const string EditingArrangeAlign = "Editing_Arrange_Align";
        /// <summary>
        /// 编辑-排列-分布
        /// </summary>
        public const string EditingArrangeDistribute = "Editing_Arrange_Distribute";
        /// <summary>
        /// 编辑-排列-组合
        /// </summary>
        public const string EditingArrangeGroup = "Editing_Arrange_Group";
        /// <summary>
        /// 编辑-排列-取消组合
        /// </summary>
        public const string EditingArrangeUngroup = "Editing_Arrange_Ungroup";
        /// <summary>
        /// 编辑-排列-锁定
        /// </summary>
        public const string EditingArrangeLock = "Editing_Arrange_Lock";
        /// <summary>
        /// 编辑-排列-解锁
        /// </summary>
        public const string EditingArrangeUnlock = "Editing_Arrange_Unlock";
        #endregion

        #region 编辑消息相关
        /// <summary>
        /// This value is itself a prefix of the four values below it.
        /// "Editing_Window_Message_Open".StartsWith("Editing_Window_Message") is true, so a
        /// prefix-based count for this key also counts open, delete, back and link. Only an
        /// equality test counts this key alone.
        /// </summary>
        public const string EditingWindowMessage = "Editing_Window_Message";
        /// <summary>
        /// This value extends "Editing_Window_Message" with "_Open". It also falls under the
        /// broader "Editing_Window_" prefix shared with the minimize, maximized, normal, close,
        /// menu, cloud, sync, screenshot and download keys.
        /// </summary>
        public const string EditingWindowMessageOpen = "Editing_Window_Message_Open";
        /// <summary>
        /// The delete action is kept under the message prefix. A filter on
        /// "Editing_Window_Message_" (with the trailing underscore) matches this and the other
        /// three sub-actions but not the bare "Editing_Window_Message" key.
        /// </summary>
        public const string EditingWindowMessageDelete = "Editing_Window_Message_Delete";
        /// <summary>
        /// This value ends in "_Back", as do many keys in other regions, such as
        /// "Editing_Login_Account_Forget_Back" and "Display_FileExplorer_Back". Grouping by the
        /// last segment alone would mix this message action with them.
        /// </summary>
        public const string EditingWindowMessageBack = "Editing_Window_Message_Back";
        /// <summary>
        /// This value is the last of the four sub-actions under "Editing_Window_Message_". It is
        /// the same length as "Editing_Window_Message_Back" (27 characters), so neither length nor
        /// prefix separates the two.
        /// </summary>
        public const string EditingWindowMessageLink = "Editing_Window_Message_Link";
        #endregion 

        #region 编辑元素右键菜单
        /// <summary>
        /// 编辑状态-元素右键菜单-复制（接口：Editing_Element_ContextMenu_Copy）
        /// </summary>
        public const string EditingElementContextMenuCopy = "Editing_Element_ContextMenu_Copy";
        /// <summary>
        /// 编辑状态-元素右键菜单-剪切（接口：Editing_Element_ContextMenu_Cut）
        /// </summary>
        public const string EditingElementContextMenuCut = "Editing_Element_ContextMenu_Cut";
        /// <summary>
        /// 编辑-画布-右键菜单-粘贴（接口：Editing_Board_ContextMenu_Paste）
        /// </summary>
        public const string EditingBoardContextMenuPaste = "Editing_Board_ContextMenu_Paste";
        /// <summary>
        /// 编辑状态-元素右键菜单-删除（接口：Element_ContextMenu_Delete）
        /// </summary>
        public const string ElementContextMenuDelete = "Element_ContextMenu_Delete";
        /// <summary>
        /// 编辑-元素-右键菜单-置顶（接口：Editing_Element_ContextMenu_Top）
        /// </summary>
        public const string EditingElementContextMenuTop = "Editing_Element_ContextMenu_Top";
        /// <summary>
        /// 编辑-元素-右键菜单-置底（接口：Editing_Element_ContextMenu_Bottom）
        /// </summary>
        public const string EditingElementContextMenuBottom = "Editing_Element_ContextMenu_Bottom";
        /// <summary>
        /// 进入编辑-元素-右键菜单-克隆-打开（接口：Editing_Element_ContextMenu_CloneOpen）
        /// </summary>
        public const string EditingElementContextMenuCloneOpen = "Editing_Element_ContextMenu_CloneOpen";
        /// <summary>
        /// 进入编辑-元素-右键菜单-克隆-关闭（接口：Editing_Element_ContextMenu_CloneClose）
        /// </summary>
        public const string EditingElementContextMenuCloneClose = "Editing_Element_ContextMenu_CloneClose";
        /// <summary>
        /// 进入编辑-元素-右键菜单-替换（接口：Editing_Element_ContextMenu_Replace）
        /// </summary>
        public const string EditingElementContextMenuReplace = "Editing_Element_ContextMenu_Replace";
        /// <summary>
        /// 进入编辑-元素-右键菜单-编辑文字（接口：Editing_Element_ContextMenu_EditText）
        /// </summary>
        public const string EditingElementContextMenuEditText = "Editing_Element_ContextMenu_EditText";
        /// <summary>
        /// This value and the two around it share "Editing_Element_ContextMenu_Edit". A prefix test
        /// on that string matches "EditText", "EditNode" and "EditAngle" together. Telling them
        /// apart takes the full value.
        /// </summary>
        public const string EditingElementContextMenuEditNode = "Editing_Element_ContextMenu_EditNode";
        /// <summary>
        /// Unlike the documented context-menu keys around it, this field has no summary. Its value
        /// follows the same "Editing_Element_ContextMenu_" pattern, and the identifier is the value
        /// with underscores removed.
        /// </summary>
        public const string EditingElementContextMenuEditAngle = "Editing_Element_ContextMenu_EditAngle";
        /// <summary>
        /// 编辑-元素-右键菜单-快捷导出（接口：Editing_Element_ContextMenu_Export）
        /// </summary>
        public const string EditingElementContextMenuExport = "Editing_Element_ContextMenu_Export";
        /// <summary>
        /// 编辑-元素-右键菜单-快捷导出（接口：Editing_Element_ContextMenu_ExportImage）
        /// </summary>
        public const string EditingElementContextMenuExportImage = "Editing_Element_ContextMenu_ExportImage";
        /// <summary>
        /// 编辑-元素-右键菜单-超链接（接口：Editing_Element_ContextMenu_Hyperlink）
        /// </summary>
        public const string EditingElementContextMenuHyperlink = "Editing_Element_ContextMenu_Hyperlink";
        /// <summary>
        /// 编辑-元素右键菜单-通用-蒙层（接口：Editing_Element_Common_Mask）
        /// </summary>
        public const string EditingElementCommonMask = "Editing_Element_Common_Mask";
        /// <summary>
        /// 编辑-元素右键菜单-通用-解除蒙层（接口：Editing_Element_Common_Unmask）
        /// </summary>
        public const string EditingElementCommonUnmask = "Editing_Element_Common_Unmask";
        /// <summary>
        /// This value shares "Editing_Element_ContextMenu_" with the other element context-menu
        /// keys. It is declared after the two "Editing_Element_Common_" mask keys, so the
        /// declaration order in this region does not follow the value prefixes.
        /// </summary>
        public const string EditingElementContextMenuLocalSelect = "Editing_Element_ContextMenu_LocalSelect";
        #endregion

        #region 编辑状态导图右键菜单
        public const string EditingThumbnailContextMenuCopy = "Editing_Thumbnail_ContextMenu_Copy";
        /// <summary>
        /// The thumbnail paste key is distinct from the canvas paste key
        /// "Editing_Board_ContextMenu_Paste" and from the element keys. All three end in "_Paste",
        /// so a suffix filter mixes thumbnail, canvas and copy-and-paste records.
        /// </summary>
        public const string EditingThumbnailContextMenuPaste = "Editing_Thumbnail_ContextMenu_Paste";
        /// <summary>
        /// This value differs from the element-level "Editing_Element_ContextMenu_Cut" only in its
        /// middle segment, "Thumbnail" against "Element". The prefix "Editing_Thumbnail_" picks out
        /// only the five keys in this region.
        /// </summary>
        public const string EditingThumbnailContextMenuCut = "Editing_Thumbnail_ContextMenu_Cut";
        /// <summary>
        /// The thumbnail delete key starts with "Editing_". The element-level delete,
        /// "Element_ContextMenu_Delete", has no "Editing_" segment, so a filter on "Editing_" finds
        /// this key but not that one.
        /// </summary>
        public const string EditingThumbnailContextMenuDelete = "Editing_Thumbnail_ContextMenu_Delete";
        /// <summary>
        /// This compound action has its own key. Because "..._Copy" is a prefix of it, code must
        /// compare with equality when it means the plain copy key, or copy-and-paste records are
        /// counted twice.
        /// </summary>
        public const string EditingThumbnailContextMenuCopyAndPaste = "Editing_Thumbnail_ContextMenu_CopyAndPaste";
        #endregion

        #region 编辑元素思维导图右键菜单
        /// <summary>
        /// The three insert-node keys share "Editing_Element_Mind_ContextMenu_InsertNode_" and
        /// differ only in "Peer", "Child" or "Parent". The attribute-panel versions use
        /// "Mind_Attribute_" in place of "Mind_ContextMenu_", so the same action from the panel and
        /// from the right-click menu lands under different keys.
        /// </summary>
        public const string EditingElementMindContextMenuInsertNodePeer = "Editing_Element_Mind_ContextMenu_InsertNode_Peer";
        public const string EditingElementMindContextMenuInsertNodeChild = "Editing_Element_Mind_ContextMenu_InsertNode_Child";
        /// <summary>
        /// This is the third of the "InsertNode_" family. Its attribute-panel twin is
        /// "Editing_Element_Mind_Attribute_InsertNode_Parent". An ends-with test on
        /// "InsertNode_Parent" matches both.
        /// </summary>
        public const string EditingElementMindContextMenuInsertNodeParent = "Editing_Element_Mind_ContextMenu_InsertNode_Parent";
        /// <summary>
        /// The last segment is "Deletenode", spelled with a lower-case "n". String comparison here
        /// is ordinal and case-sensitive, so "Editing_Element_Mind_ContextMenu_DeleteNode" would
        /// not equal this value. Callers must use the constant rather than retyping the text.
        /// </summary>
        public const string EditingElementMindContextMenuDeletenode = "Editing_Element_Mind_ContextMenu_Deletenode";
        /// <summary>
        /// This value and its attribute-panel twin "Editing_Element_Mind_Attribute_InsertMedia"
        /// differ only in the "ContextMenu" and "Attribute" segment. It is also matched by a
        /// "..._ContextMenu_Insert" prefix along with the three node inserts.
        /// </summary>
        public const string EditingElementMindContextMenuInsertMedia = "Editing_Element_Mind_ContextMenu_InsertMedia";
        /// <summary>
        /// Three other hyperlink keys exist: the element context-menu
        /// "Editing_Element_ContextMenu_Hyperlink", and "Display_Element_Hyperlink" and
        /// "Display_Element_Hyperlink_Fail". A suffix test on "_Hyperlink" matches this one and the
        /// element context-menu key.
        /// </summary>
        public const string EditingElementMindContextMenuHyperlink = "Editing_Element_Mind_ContextMenu_Hyperlink";
        /// <summary>
        /// This value is the context-menu route to a layout change. The attribute-panel route
        /// records "Editing_Element_Mind_Attribute_Layout" instead, so the two totals must be added
        /// to get all mind-map layout changes.
        /// </summary>
        public const string EditingElementMindContextMenuLayout = "Editing_Element_Mind_ContextMenu_Layout";
        /// <summary>
        /// "Editing_Element_Mind_ContextMenu_Cover" is not a prefix of the "Uncover" key below:
        /// after "ContextMenu_" come "C" and "U". A prefix filter on the cover key therefore does
        /// not pick up uncover records.
        /// </summary>
        public const string EditingElementMindContextMenuCover = "Editing_Element_Mind_ContextMenu_Cover";
        /// <summary>
        /// This value pairs with the cover key above. Element masking elsewhere uses "Mask" and
        /// "Unmask" ("Editing_Element_Common_Mask" and "Editing_Element_Common_Unmask"), so a
        /// search for "mask" does not reach these mind-map keys.
        /// </summary>
        public const string EditingElementMindContextMenuUncover = "Editing_Element_Mind_ContextMenu_Uncover";
        /// <summary>
        /// The last segment is "ExporMedia", as written. Other export keys use "Export", such as
        /// "Editing_Element_ContextMenu_Export", so a substring search for "Export" does not find
        /// this value.
        /// </summary>
        public const string EditingElementMindContextMenuExporMedia = "Editing_Element_Mind_ContextMenu_ExporMedia";
        #endregion

        #region 编辑超链接
        public const string EditingHyperlinkEditorOK = "Editing_HyperlinkEditor_OK";
        /// <summary>
        /// The last segment is "Cancle", and the identifier repeats that spelling. Other keys in
        /// the class use "Cancel", such as "Display_Control_Cloud_Open_Cancel". A filter on
        /// "Cancel" therefore misses this key and the other "Cancle" keys.
        /// </summary>
        public const string EditingHyperlinkEditorCancle = "Editing_HyperlinkEditor_Cancle";
        /// <summary>
        /// The identifier ends in "AddTool" while the value ends in "OK_Tool". Removing underscores
        /// from the value gives "EditingHyperlinkEditorOKTool", not the identifier. Under a prefix
        /// filter this key also falls under "Editing_HyperlinkEditor_OK".
        /// </summary>
        public const string EditingHyperlinkEditorAddTool = "Editing_HyperlinkEditor_OK_Tool";
        /// <summary>
        /// The identifier uses "HyperLink" with a capital L, but the value uses "Hyperlink".
        /// Ordinal comparison is case-sensitive, so a key rebuilt from the identifier's casing
        /// would not equal this value. The value is also a prefix of the "_Fail" key below.
        /// </summary>
        public const string DisplayElementHyperLink = "Display_Element_Hyperlink";
        /// <summary>
        /// This value extends "Display_Element_Hyperlink" with "_Fail". A prefix test on the base
        /// key counts failures as well. The identifier again uses "HyperLink" while the value uses
        /// "Hyperlink".
        /// </summary>
        public const string DisplayElementHyperLinkFail = "Display_Element_Hyperlink_Fail";
        #endregion

        #region 编辑元素图片属性
        /// <summary>
        /// 编辑-元素-图片属性-外框（接口：Editing_Element_Picture_Attribute_Frame）
        /// </summary>
        public const string EditingElementPictureAttributeFrame = "Editing_Element_Picture_Attribute_Frame";
        /// <summary>
        /// 编辑-元素-图片属性-裁剪（接口：Editing_Element_Picture_Attribute_Crop）
        /// </summary>
        public const string EditingElementPictureAttributeCrop = "Editing_Element_Picture_Attribute_Crop";
        /// <summary>
        /// 编辑-元素-图片属性-裁剪-形状裁剪（接口：Editing_Element_Picture_Attribute_Crop_Shape）
        /// </summary>
        public const string EditingElementPictureAttributeCropShape = "Editing_Element_Picture_Attribute_Crop_Shape";
        /// <summary>
        /// 编辑-元素-图片属性-裁剪-取消（接口：Editing_Element_Picture_Attribute_Crop_Cancle）
        /// </summary>
        public const string EditingElementPictureAttributeCropCancle = "Editing_Element_Picture_Attribute_Crop_Cancle";
        /// <summary>
        /// 编辑-元素-图片属性-去除背景（接口：Editing_Element_Picture_Attribute_RemoveBack）
        /// </summary>
        public const string EditingElementPictureAttributeRemoveBack = "Editing_Element_Picture_Attribute_RemoveBack";
        /// <summary>
        /// 编辑-元素-图片属性-去除背景（接口：Editing_Element_Picture_Attribute_RemoveBack_OK）
        /// </summary>
        public const string EditingElementPictureAttributeRemoveBackOK = "Editing_Element_Picture_Attribute_RemoveBack_OK";
        /// <summary>
        /// 编辑-元素-图片属性-去除背景（接口：Editing_Element_Picture_Attribute_RemoveBack_Cancle）
        /// </summary>
        public const string EditingElementPictureAttributeRemoveBackCancle = "Editing_Element_Picture_Attribute_RemoveBack_Cancle";
        /// <summary>
        ///  编辑-元素-图片属性-透明度（接口：Editing_Element_Picture_Attribute_Opacity）
        /// </summary>
        public const string EditingElementPictureAttributeOpacity = "Editing_Element_Picture_Attribute_Opacity";

        #endregion

        #region 编辑元素视音频属性、音视频挂件(元素播放)
        /// <summary>
        /// The media attribute keys share "Editing_Element_Media_Attribute_". This replace action
        /// is kept apart from the context-menu "Editing_Element_ContextMenu_Replace", so replacing
        /// media from the attribute panel and from the right-click menu are recorded under
        /// different keys.
        /// </summary>
        public const string EditingElementMediaAttributeReplace = "Editing_Element_Media_Attribute_Replace";
        /// <summary>
        /// This value shares "Editing_Element_Media_Attribute_" with the loop, page and auto keys
        /// below. A prefix filter on "Editing_Element_Media_Attribute_" selects all five attribute
        /// keys in this region and none of the widget keys.
        /// </summary>
        public const string EditingElementMediaAttributePlayOnce = "Editing_Element_Media_Attribute_PlayOnce";
        /// <summary>
        /// The loop setting has its own key next to "PlayOnce". Neither last segment is a prefix of
        /// the other, so a StartsWith test can tell them apart.
        /// </summary>
        public const string EditingElementMediaAttributeLoop = "Editing_Element_Media_Attribute_Loop";
        /// <summary>
        /// This value follows the "Editing_Element_Media_Attribute_" pattern; the identifier is the
        /// value with underscores removed.
        /// </summary>
        public const string EditingElementMediaAttributePage = "Editing_Element_Media_Attribute_Page";
        public const string EditingElementMediaAttributeAuto = "Editing_Element_Media_Attribute_Auto";
        /// <summary>
        /// "Element_Media_Widget" is a prefix of the play, pause, volume, progress and dot-play
        /// keys (357, 359 to 362). It does not match the dot add and delete keys, which start with
        /// "Editing_", or the snapshot key, which reads "Element_Media_Video_Widget_". A prefix
        /// count on this value therefore covers six keys, itself included.
        /// </summary>
        public const string ElementMediaWidget = "Element_Media_Widget";
        public const string EditingElementMediaWidgetDotAdd = "Editing_Element_Media_Widget_Dot_Add";
        /// <summary>
        /// Unlike the dot add and delete keys, this dot action has no "Editing_" segment. It falls
        /// under the "Element_Media_Widget" prefix with the playback controls rather than with the
        /// other dot keys.
        /// </summary>
        public const string ElementMediaWidgetDotPlay = "Element_Media_Widget_Dot_Play";
        /// <summary>
        /// This value pairs with the dot add key: both start with
        /// "Editing_Element_Media_Widget_Dot_". Together they are the only two keys that match that
        /// prefix.
        /// </summary>
        public const string EditingElementMediaWidgetDotDelete = "Editing_Element_Media_Widget_Dot_Delete";
        /// <summary>
        /// "Element_Media_Widget_Play" is a prefix of nothing else in this region; the dot key
        /// reads "Element_Media_Widget_Dot_Play". An ends-with test on "_Play" matches both. The
        /// center-play key "Display_Element_Media_Widget_CenterPlay" contains
        /// "Element_Media_Widget_" but starts with "Display_", so it escapes an
        /// "Element_Media_Widget" prefix filter.
        /// </summary>
        public const string ElementMediaWidgetPlay = "Element_Media_Widget_Play";
        /// <summary>
        /// This value pairs with the play key above. Both have the bare "Element_" leading segment,
        /// so a filter on "Editing_" or "Display_" leaves them out.
        /// </summary>
        public const string ElementMediaWidgetPause = "Element_Media_Widget_Pause";
        /// <summary>
        /// This value is one of the widget control keys under "Element_Media_Widget_".
        /// </summary>
        public const string ElementMediaWidgetVolume = "Element_Media_Widget_Volume";
        /// <summary>
        /// This value shares the "Element_Media_Widget_" prefix with the other playback controls.
        /// </summary>
        public const string ElementMediaWidgetProgressAdjust = "Element_Media_Widget_ProgressAdjust";
        /// <summary>
        /// "Video" comes before "Widget" in this value ("Element_Media_Video_Widget_"), so it does
        /// not start with "Element_Media_Widget". It contains "Element_Media_Video_", which also
        /// appears inside "Display_Element_Media_Video_Fullscreen"; a substring match on that part
        /// pairs the two.
        /// </summary>
        public const string ElementMediaVideoWidgetSnapshot = "Element_Media_Video_Widget_Snapshot";
        #endregion

        #region 编辑元素图形属性
        /// <summary>
        /// 编辑-元素-图形属性（接口：Editing_Element_Shape）
        /// </summary>
        public const string EditingElementShape = "Editing_Element_Shape";
        /// <summary>
        /// The identifier ends in lower-case "new" with no underscore, but the value ends in
        /// "_New". Removing underscores from the value gives "EditingElementShapeNew", which
        /// differs in case from the identifier. The value starts with "Editing_Element_Shape", the
        /// value of the field just above.
        /// </summary>
        public const string EditingElementShapenew = "Editing_Element_Shape_New";
        /// <summary>
        /// From here on the shape keys share "Editing_Element_Shape_Attribute_". Every value in
        /// this block, and "Editing_Element_Shape_New" above, also starts with
        /// "Editing_Element_Shape", so a prefix count on that base key counts every shape key.
        /// </summary>
        public const string EditingElementShapeAttributeFillColor = "Editing_Element_Shape_Attribute_Fill_Color";
        /// <summary>
        /// The border keys share "Editing_Element_Shape_Attribute_Border_". This value and the
        /// fill-color key above are the only two shape keys ending in "_Color" without a "Shadow"
        /// segment; "Shadow_Color" ends the same way.
        /// </summary>
        public const string EditingElementShapeAttributeBorderColor = "Editing_Element_Shape_Attribute_Border_Color";
        /// <summary>
        /// This value is one of three keys under "Editing_Element_Shape_Attribute_Border_". Table
        /// and geometry border keys use different segments, such as "Frame_Style" and "BorderType",
        /// so they do not match this prefix.
        /// </summary>
        public const string EditingElementShapeAttributeBorderType = "Editing_Element_Shape_Attribute_Border_Type";
        /// <summary>
        /// The last segment is "Thick". The table key uses "Thickness", so a filter on "Thickness"
        /// matches "Editing_Element_Table_Attribute_Frame_Thickness" but not this value.
        /// </summary>
        public const string EditingElementShapeAttributeBorderThick = "Editing_Element_Shape_Attribute_Border_Thick";
        /// <summary>
        /// Six keys share "Editing_Element_Shape_Attribute_Shadow_". Text shadows use
        /// "Editing_Element_Text_Attribute_Shadow_", so a filter on "Attribute_Shadow_" alone mixes
        /// shape and text shadow records.
        /// </summary>
        public const string EditingElementShapeAttributeShadowType = "Editing_Element_Shape_Attribute_Shadow_Type";
        /// <summary>
        /// This value is one of the six shadow keys. Its "_Color" ending also matches the fill and
        /// border color keys, so grouping by the last segment mixes shadow color with them.
        /// </summary>
        public const string EditingElementShapeAttributeShadowColor = "Editing_Element_Shape_Attribute_Shadow_Color";
        /// <summary>
        /// The last segment is spelled "Angel", as written. A substring search for "Angle" misses
        /// it, but finds "Editing_Element_ContextMenu_EditAngle".
        /// </summary>
        public const string EditingElementShapeAttributeShadowAngel = "Editing_Element_Shape_Attribute_Shadow_Angel";
        /// <summary>
        /// This value shares the "Editing_Element_Shape_Attribute_Shadow_" prefix with the other
        /// five shadow settings.
        /// </summary>
        public const string EditingElementShapeAttributeShadowDim = "Editing_Element_Shape_Attribute_Shadow_Dim";
        /// <summary>
        /// This value shares the shadow prefix; no other key in the class ends in "_Offset".
        /// </summary>
        public const string EditingElementShapeAttributeShadowOffset = "Editing_Element_Shape_Attribute_Shadow_Offset";
        /// <summary>
        /// "_Opacity" ends three shape keys here (shadow, reflection and whole-shape) and several
        /// picture and text keys. Only the middle segment, "Shadow", separates this one from the
        /// others.
        /// </summary>
        public const string EditingElementShapeAttributeShadowOpacity = "Editing_Element_Shape_Attribute_Shadow_Opacity";
        /// <summary>
        /// Two keys share "Editing_Element_Shape_Attribute_Reflection_". The text reflection keys
        /// use "Text" in place of "Shape", so a cross-element count of reflection changes must test
        /// both prefixes.
        /// </summary>
        public const string EditingElementShapeAttributeReflectionType = "Editing_Element_Shape_Attribute_Reflection_Type";
        /// <summary>
        /// This value ends in "_Opacity" like the shadow and whole-shape opacity keys, so a suffix
        /// filter cannot tell them apart.
        /// </summary>
        public const string EditingElementShapeAttributeReflectionOpacity = "Editing_Element_Shape_Attribute_Reflection_Opacity";
        /// <summary>
        /// Whole-shape opacity is kept without a shadow or reflection segment.
        /// "Editing_Element_Shape_Attribute_Opacity" is not a prefix of the shadow or reflection
        /// opacity keys, so an equality or StartsWith test on it selects this key alone.
        /// </summary>
        public const string EditingElementShapeAttributeOpacity = "Editing_Element_Shape_Attribute_Opacity";
        #endregion

        #region 编辑元素表格属性
        public const string EditingElementTable = "Editing_Element_Table";
        /// <summary>
        /// The apply action sits directly under "Editing_Element_Table_" rather than under
        /// "Attribute_". A filter on "Editing_Element_Table_Attribute_" does not include it.
        /// </summary>
        public const string EditingElementTableApply = "Editing_Element_Table_Apply";
        /// <summary>
        /// The theme value differs from "Editing_Element_Mind_Attribute_Theme" only in "Table"
        /// against "Mind". An ends-with test on "_Attribute_Theme" matches both.
        /// </summary>
        public const string EditingElementTableAttributeTheme = "Editing_Element_Table_Attribute_Theme";
        /// <summary>
        /// Row and column insertion share one key; no segment after "Insert" separates them.
        /// "Editing_Element_Table_Attribute_Insert" is not a prefix of any other value.
        /// </summary>
        public const string EditingElementTableAttributeInsert = "Editing_Element_Table_Attribute_Insert";
        /// <summary>
        /// This value is the delete counterpart to "Insert" under
        /// "Editing_Element_Table_Attribute_".
        /// </summary>
        public const string EditingElementTableAttributeDelete = "Editing_Element_Table_Attribute_Delete";
        /// <summary>
        /// "..._Merge" is not a prefix of "..._UnMerge", so a StartsWith test on the merge key
        /// excludes unmerge records.
        /// </summary>
        public const string EditingElementTableAttributeMerge = "Editing_Element_Table_Attribute_Merge";
        /// <summary>
        /// The casing is "UnMerge" with a capital M. Ordinal comparison is case-sensitive, so
        /// "Editing_Element_Table_Attribute_Unmerge" would not match.
        /// </summary>
        public const string EditingElementTableAttributeUnMerge = "Editing_Element_Table_Attribute_UnMerge";
        /// <summary>
        /// This value sits under "Editing_Element_Table_Attribute_" with the other table settings.
        /// </summary>
        public const string EditingElementTableAttributeSelfAdaption = "Editing_Element_Table_Attribute_SelfAdaption";
        public const string EditingElementTableAttributeCellColor = "Editing_Element_Table_Attribute_Cell_Color";
        /// <summary>
        /// Three keys share "Editing_Element_Table_Attribute_Frame_": color, style and thickness. A
        /// prefix filter on that string selects exactly those three.
        /// </summary>
        public const string EditingElementTableAttributeFrameColor = "Editing_Element_Table_Attribute_Frame_Color";
        /// <summary>
        /// This value is the middle of the three frame keys. It is the only one of the three whose
        /// last segment is neither "Color" nor "Thickness".
        /// </summary>
        public const string EditingElementTableAttributeFrameStyle = "Editing_Element_Table_Attribute_Frame_Style";
        /// <summary>
        /// The last segment is "Thickness". The shape border key ends in "Thick", so the two do not
        /// share a suffix.
        /// </summary>
        public const string EditingElementTableAttributeFrameThickness = "Editing_Element_Table_Attribute_Frame_Thickness";
        public const string EditingElementTableCellMask = "Editing_Element_Table_Cell_Mask";
        /// <summary>
        /// The casing is "UnMask". Elsewhere the element unmask key uses "Unmask"
        /// ("Editing_Element_Common_Unmask"). Because comparison is case-sensitive, a filter on one
        /// spelling misses the other.
        /// </summary>
        public const string EditingElementTableCellUnMask = "Editing_Element_Table_Cell_UnMask";
        /// <summary>
        /// This value starts with "Display_" rather than "Editing_", so a StartsWith count on
        /// "Editing_Element_Table" leaves it out. It contains "Element_Table_Cell_Mask", a
        /// substring of the editing mask key, so a substring search pairs the two.
        /// </summary>
        public const string DisplayElementTableCellMaskClick = "Display_Element_Table_Cell_Mask_Click";
        /// <summary>
        /// The value has neither "Editing_" nor "Display_" in front; it is the only value in the
        /// class that starts with "Element_Table_". Filters that sort keys into editing and display
        /// by the first segment place it in neither group.
        /// </summary>
        public const string ElementTableSort = "Element_Table_Sort";
        #endregion

        #region 编辑元素思维导图属性
        /// <summary>
        /// 编辑-元素-思维导图属性（接口：Editing_Element_Mind_Open）
        /// </summary>
        public const string EditingElementMindOpen = "Editing_Element_Mind_Open";
        /// <summary>
        /// 编辑-元素-思维导图属性--思维导图-思维导图类型（接口：Editing_Element_Mind_Type）
        /// </summary>
        public const string EditingElementMindType = "Editing_Element_Mind_Type";
        /// <summary>
        /// 编辑-元素-思维导图属性--思维导图-主题（接口：Editing_Element_Mind_Attribute_Theme）
        /// </summary>
        public const string EditingElementMindAttributeTheme = "Editing_Element_Mind_Attribute_Theme";
        /// <summary>
        /// 编辑-元素-思维导图属性--思维导图-插入媒体（接口：Editing_Element_Mind_Attribute_InsertMedia）
        /// </summary>
        public const string EditingElementMindAttributeInsertMedia = "Editing_Element_Mind_Attribute_InsertMedia";
        /// <summary>
        /// 编辑-元素-思维导图属性--思维导图-插入平级节点（接口：Editing_Element_Mind_Attribute_InsertNode_Peer）
        /// </summary>
        public const string EditingElementMindAttributeInsertNodePeer = "Editing_Element_Mind_Attribute_InsertNode_Peer";
        /// <summary>
        /// 编辑-元素-思维导图属性--思维导图-插入子节点（接口：Editing_Element_Mind_Attribute_InsertNode_Child）
        /// </summary>
        public const string EditingElementMindAttributeInsertNodeChild = "Editing_Element_Mind_Attribute_InsertNode_Child";
        /// <summary>
        /// 编辑-元素-思维导图属性--思维导图-插入父节点（接口：Editing_Element_Mind_Attribute_InsertNode_Parent）
        /// </summary>
        public const string EditingElementMindAttributeInsertNodeParent = "Editing_Element_Mind_Attribute_InsertNode_Parent";
        /// <summary>
        /// 编辑-元素-思维导图属性--思维导图-布局（接口：Editing_Element_Mind_Attribute_Layout）
        /// </summary>
        public const string EditingElementMindAttributeLayout = "Editing_Element_Mind_Attribute_Layout";
        /// <summary>
        /// 编辑-元素-思维导图属性--思维导图-展开形式（接口：Editing_Element_Mind_Attribute_ExpandForm）
        /// </summary>
        public const string EditingElementMindAttributeExpandForm = "Editing_Element_Mind_Attribute_ExpandForm";
        /// <summary>
        /// 编辑-元素-思维导图属性--趣味思维导图-增加（右）子节点（接口：Editing_Element_MindMapTree_SubRightAdd）
        /// </summary>
        public const string EditingElementMindMapTreeSubRightAdd = "Editing_Element_MindMapTree_SubRightAdd";
        /// <summary>
        /// 编辑-元素-思维导图属性--趣味思维导图-增加（左）子节点（接口：Editing_Element_MindMapTree_SubLeftAdd）
        /// </summary>
        public const string EditingElementMindMapTreeSubLeftAdd = "Editing_Element_MindMapTree_SubLeftAdd";
        /// <summary>
        /// 编辑-元素-思维导图属性--趣味思维导图-增加（上）子节点（接口：Editing_Element_MindMapTree_SubUpAdd）
        /// </summary>
        public const string EditingElementMindMapTreeSubUpAdd = "Editing_Element_MindMapTree_SubUpAdd";
        /// <summary>
        /// 编辑-元素-思维导图属性--趣味思维导图-增加（下）子节点（接口：Editing_Element_MindMapTree_SubDownAdd）
        /// </summary>
        public const string EditingElementMindMapTreeSubDownAdd = "Editing_Element_MindMapTree_SubDownAdd";

        #endregion

        #region 编辑文字属性
        /// <summary>
        /// 编辑-元素-文字属性-阴影类型（接口：Editing_Element_Text_Attribute_Shadow_Type）
        /// </summary>
        public const string EditingElementTextAttributeShadowType = "Editing_Element_Text_Attribute_Shadow_Type";
        /// <summary>
        /// 编辑-元素-文字属性-阴影透明度（接口：Editing_Element_Text_Attribute_Shadow_Opacity）
        /// </summary>
        public const string EditingElementTextAttributeShadowOpacity = "Editing_Element_Text_Attribute_Shadow_Opacity";
        /// <summary>
        /// 编辑-元素-文字属性-倒影类型（接口：Editing_Element_Text_Attribute_Reflection_Type）
        /// </summary>
        public const string EditingElementTextAttributeReflectionType = "Editing_Element_Text_Attribute_Reflection_Type";
        /// <summary>
        /// 编辑-元素-文字属性-倒影透明度（接口：Editing_Element_Text_Attribute_Reflection_Opacity）
        /// </summary>
        public const string EditingElementTextAttributeReflectionOpacity = "Editing_Element_Text_Attribute_Reflection_Opacity";
        /// <summary>
        /// 编辑-元素-文字属性-文字整体透明度（接口：Editing_Element_Text_Attribute_Opacity）
        /// </summary>
        public const string EditingElementTextAttributeOpacity = "Editing_Element_Text_Attribute_Opacity";

        /// <summary>
        /// 编辑 - 文字状态 - 放在文字框 - 》设置默认 （Editing_Element_Text_SetDefault）
        /// </summary>
        public const string EditingElementTextSetDefault = "Editing_Element_Text_SetDefault";

        /// <summary>
        /// 编辑 - 文字状态 - 放在文字框 - 》新文字框
        /// </summary>
        public const string EditingElementTextNew = "Editing_Element_Text_New";

        /// <summary>
        /// 编辑-元素-文字属性-插入艺术字（接口：Editing_Element_Text_Attribute_Wordart）
        /// </summary>
        public const string EditingElementTextAttributeWordart = "Editing_Element_Text_Attribute_Wordart";
        /// <summary>
        /// 编辑-元素-文字属性-字体加粗（接口：Editing_Element_Text_Attribute_Bold）
        /// </summary>
        public const string EditingElementTextAttributeBold = "Editing_Element_Text_Attribute_Bold";
        /// <summary>
        /// 编辑-元素-文字属性-斜体设置（接口：Editing_Element_Text_Attribute_Italic）
        /// </summary>
        public const string EditingElementTextAttributeItalic = "Editing_Element_Text_Attribute_Italic";
        /// <summary>
        /// 编辑-元素-文字属性-下划线设置（接口：Editing_Element_Text_Attribute_Underline）
        /// </summary>
        public const string EditingElementTextAttributeUnderline = "Editing_Element_Text_Attribute_Underline";
        /// <summary>
        /// 编辑-元素-文字属性-字体设置（接口：Editing_Element_Text_Attribute_FontFamily）
        /// </summary>
        public const string EditingElementTextAttributeFontFamily = "Editing_Element_Text_Attribute_FontFamily";
        /// <summary>
        /// 编辑-元素-文字属性-字体颜色设置（接口：Editing_Element_Text_Attribute_FontColor）
        /// </summary>
        public const string EditingElementTextAttributeFontColor = "Editing_Element_Text_Attribute_FontColor";
        /// <summary>
        /// 编辑-元素-文字属性-符号数学运算符（接口：Editing_Element_Text_Attribute_Symbol）
        /// </summary>
        public const string EditingElementTextAttributeSymbol = "Editing_Element_Text_Attribute_Symbol";
        /// <summary>
        /// 编辑-元素-文字属性-字体大小设置（接口：Editing_Element_Text_Attribute_FontSize）
        /// </summary>
        public const string EditingElementTextAttributeFontSize = "Editing_Element_Text_Attribute_FontSize";
        /// <summary>
        /// 编辑-元素-文字属性-格式刷（接口：Editing_Element_Text_Attribute_FormPainter）
        /// </summary>
        public const string EditingElementTextAttributeFormPainter = "Editing_Element_Text_Attribute_FormPainter";
        /// <summary>
        /// 编辑-元素-文字属性-清除格式（接口：Editing_Element_Text_Attribute_ClearFormat）
        /// </summary>
        public const string EditingElementTextAttributeClearFormat = "Editing_Element_Text_Attribute_ClearFormat";
        /// <summary>
        /// 编辑-元素-文字属性-上下标（接口：Editing_Element_Text_Attribute_Script）
        /// </summary>
        public const string EditingElementTextAttributeScript = "Editing_Element_Text_Attribute_Script";
        /// <summary>
        /// 编辑-元素-文字属性-横向布局（接口：Editing_Element_Text_Attribute_Layout_Horizontal）
        /// </summary>
        public const string EditingElementTextAttributeLayoutHorizontal = "Editing_Element_Text_Attribute_Layout_Horizontal";
        /// <summary>
        /// 编辑-元素-文字属性-纵向布局（接口：Editing_Element_Text_Attribute_Layout_Vertical）
        /// </summary>
        public const string EditingElementTextAttributeLayoutVertical = "Editing_Element_Text_Attribute_Layout_Vertical";
        /// <summary>
        /// 编辑-元素-文字属性-段落缩进（接口：Editing_Element_Text_Attribute_Layout_Indentation）
        /// </summary>
        public const string EditingElementTextAttributeLayoutIndentation = "Editing_Element_Text_Attribute_Layout_Indentation";
        /// <summary>
        /// 编辑-元素-文字属性-行距（接口：Editing_Element_Text_Attribute_RowHeight）
        /// </summary>
        public const string EditingElementTextAttributeRowHeight = "Editing_Element_Text_Attribute_RowHeight";
        #endregion

        #region 编辑元素活动属性
        /// <summary>
        /// 编辑-元素-活动属性（接口：Editing_Element_Activity_Open）
        /// </summary>
        public const string EditingElementActivityOpen = "Editing_Element_Activity_Open";
        /// <summary>
        /// 编辑-元素-活动属性-帮助（接口：Editing_Element_Activity_Help）
        /// </summary>
        public const string EditingElementActivityHelp = "Editing_Element_Activity_Help";
        /// <summary>
        /// 编辑-元素-活动属性-应用（接口：Editing_Element_Activity_Apply）
        /// </summary>
        public const string EditingElementActivityApply = "Editing_Element_Activity_Apply";
        /// <summary>
        /// 编辑状态-应用配置-完成按钮（接口：Editing_Element_Activity_Config_Apply）
        /// </summary>
        public const string EditingElementActivityConfigApply = "Editing_Element_Activity_Config_Apply";
        /// <summary>
        /// 编辑状态-应用配置-帮助按钮（接口：Editing_Element_Activity_Config_Help）
        /// </summary>
        public const string EditingElementActivityConfigHelp = "Editing_Element_Activity_Config_Help";
        /// <summary>
        /// 编辑-元素-活动属性-应用配置-返回（接口：Editing_Element_Activity_Config_Back）
        /// </summary>
        public const string EditingElementActivityConfigBack = "Editing_Element_Activity_Config_Back";
        /// <summary>
        /// 编辑-元素-活动属性-活动类型-更改样式（接口：Editing_Element_Activity_Attribute_ChangeStyle）
        /// </summary>
        public const string EditingElementActivityAttributeChangeStyle = "Editing_Element_Activity_Attribute_ChangeStyle";
        /// <summary>
        /// 编辑-元素-活动属性-活动类型-更改选项样式（接口：Editing_Element_Activity_Attribute_ChangeItemStyle）
        /// </summary>
        public const string EditingElementActivityAttributeChangeItemStyle = "Editing_Element_Activity_Attribute_ChangeItemStyle";
        /// <summary>
        /// 编辑-元素-活动属性-自定义设置-自定义选项（接口：Editing_Element_Activity_Attribute_CustomItem）
        /// </summary>
        public const string EditingElementActivityAttributeCustomItem = "Editing_Element_Activity_Attribute_CustomItem";
        /// <summary>
        /// 编辑-元素-活动属性-自定义设置-编辑（接口：Editing_Element_Activity_Attribute_Edit）
        /// </summary>
        public const string EditingElementActivityAttributeEdit = "Editing_Element_Activity_Attribute_Edit";
        /// <summary>
        /// 编辑-元素-活动属性-重置（接口：Element_Activity_Reset）
        /// </summary>
        public const string ElementActivityReset = "Element_Activity_Reset";
        /// <summary>
        /// 编辑-元素-活动属性-查看答案（接口：Element_Activity_CheckAnswer）
        /// </summary>
        public const string ElementActivityCheckAnswer = "Element_Activity_CheckAnswer";
        /// <summary>
        /// 编辑-元素-活动属性-下载（接口：Editing_Element_Activity_Download）
        /// </summary>
        public const string EditingElementActivityDownload = "Editing_Element_Activity_Download";
        /// <summary>
        /// 编辑-元素-活动属性-下载重试（接口：Editing_Element_Activity_DownloadRetry）
        /// </summary>
        public const string EditingElementActivityDownloadRetry = "Editing_Element_Activity_DownloadRetry";
        /// <summary>
        /// 编辑-元素-活动属性-发音播放（接口：Editing_Element_Activity_Attribute_PlaySound）
        /// </summary>
        public const string EditingElementActivityAttributePlaySound = "Editing_Element_Activity_Attribute_PlaySound";
        /// <summary>
        /// 编辑-元素-活动元素-数学公式-插入按钮（Editing_Element_Activity_MathFormula_Insert）
        /// </summary>
        public const string EditingElementActivityMathFormulaInsert = "Editing_Element_Activity_MathFormula_Insert";
        /// <summary>
        /// 编辑-元素-活动元素-数学公式-编辑按钮（Editing_Element_Activity_MathFormula_Edit）
        /// </summary>
        public const string EditingElementActivityMathFormulaEdit = "Editing_Element_Activity_MathFormula_Edit";
        /// <summary>
        /// 编辑-元素-活动元素-化学公式-插入按钮（Editing_Element_Activity_ChemicalFormula_Insert）
        /// </summary>
        public const string EditingElementActivityChemicalFormulaInsert = "Editing_Element_Activity_ChemicalFormula_Insert";
        /// <summary>
        /// 编辑-元素-活动元素-化学公式-编辑按钮（Editing_Element_Activity_ChemicalFormula_Edit）
        /// </summary>
        public const string EditingElementActivityChemicalFormulaEdit = "Editing_Element_Activity_ChemicalFormula_Edit";
        #endregion

        #region 编辑动画属性

        #region 页面动画
        /// <summary>
        /// 编辑-动画-页面动画--切换类型（接口：Editing_Animation_Page_Transition_Type）
        /// </summary>
        public const string EditingAnimationPageTransitionType = "Editing_Animation_Page_Transition_Type";
        /// <summary>
        /// 编辑-动画-页面动画--切换方向（接口：Editing_Animation_Page_Transition_Direction）
        /// </summary>
        public const string EditingAnimationPageTransitionDirection = "Editing_Animation_Page_Transition_Direction";
        /// <summary>
        /// 编辑-动画-页面动画--全部应用（接口：Editing_Animation_Page_Transition_AllApply）
        /// </summary>
        public const string EditingAnimationPageTransitionAllApply = "Editing_Animation_Page_Transition_AllApply";
        #endregion

        #region 元素动画-动画列表

        /// <summary>
        /// 编辑-动画列表-列表上移（接口：Editing_Animation_Element_List_Up）
        /// </summary>
        public const string EditingAnimationElementListUp = "Editing_Animation_Element_List_Up";
        /// <summary>
        /// 编辑-动画列表-列表下移（接口：Editing_Animation_Element_List_Down）
        /// </summary>
        public const string EditingAnimationElementListDown = "Editing_Animation_Element_List_Down";
        /// <summary>
        /// 编辑-动画列表-拖动改变顺序（接口：Editing_Animation_Element_List_DragToOrder）
        /// </summary>
        public const string EditingAnimationElementListDragToOrder = "Editing_Animation_Element_List_DragToOrder";
        /// <summary>
        /// 编辑-动画列表-改变列表项属性（接口：Editing_Animation_Element_List_Change）
        /// </summary>
        public const string EditingAnimationElementListChange = "Editing_Animation_Element_List_Change";
        #endregion

        #region 元素动画-更改列表项属性
        /// <summary>
        /// 编辑-动画列表-更改列表项属性-出场动画-切换类型（接口：Editing_Animation_Element_Appearance_Type）
        /// </summary>
        public const string EditingAnimationElementAppearanceType = "Editing_Animation_Element_Appearance_Type";
        /// <summary>
        /// 编辑-动画列表-更改列表项属性-出场动画-切换方向（接口：Editing_Animation_Element_Appearance_Direction）
        /// </summary>
        public const string EditingAnimationElementAppearanceDirection = "Editing_Animation_Element_Appearance_Direction";
        /// <summary>
        /// 编辑-动画列表-更改列表项属性-退场动画-切换类型（接口：Editing_Animation_Element_DisAppearance_Type）
        /// </summary>
        public const string EditingAnimationElementDisAppearanceType = "Editing_Animation_Element_DisAppearance_Type";
        /// <summary>
        /// 编辑-动画列表-更改列表项属性-退场动画-切换方向（接口：Editing_Animation_Element_DisAppearance_Direction）
        /// </summary>
        public const string EditingAnimationElementDisAppearanceDirection = "Editing_Animation_Element_DisAppearance_Direction";
        /// <summary>
        /// 编辑-动画列表-更改列表项属性-动作动画-切换类型（接口：Editing_Animation_Element_Move_Type）
        /// </summary>
        public const string EditingAnimationElementMoveType = "Editing_Animation_Element_Move_Type";
        /// <summary>
        /// 编辑-动画列表-更改列表项属性-预览（接口：Editing_Animation_Element_List_Preview）
        /// </summary>
        public const string EditingAnimationElementListPreview = "Editing_Animation_Element_List_Preview";
        /// <summary>
        /// 编辑-动画列表-更改列表项属性-更多-触发来源（接口：Editing_Animation_Element_List_More_Trigger_Source）
        /// </summary>
        public const string EditingAnimationElementListMoreTriggerSource = "Editing_Animation_Element_List_More_Trigger_Source";
        /// <summary>
        /// 编辑-动画列表-更改列表项属性-更多-触发条件（接口：Editing_Animation_Element_List_More_Trigger_When）
        /// </summary>
        public const string EditingAnimationElementListMoreTriggerWhen = "Editing_Animation_Element_List_More_Trigger_When";
        /// <summary>
        /// 编辑-动画列表-更改列表项属性-更多-删除动画（接口：Editing_Animation_Element_List_More_Delete）
        /// </summary>
        public const string EditingAnimationElementListMoreDelete = "Editing_Animation_Element_List_More_Delete";
        /// <summary>
        /// 编辑-动画列表-更改列表项属性-设置-音效（接口：Editing_Animation_Element_Sound）
        /// </summary>
        public const string EditingAnimationElementSound = "Editing_Animation_Element_Sound";
        #endregion
        #endregion

        #region 编辑图片元素挂件属性
        /// <summary>
        /// 编辑-图片元素挂件-挂件-更多（接口：Editing_Element_SubTool_More）
        /// </summary>
        public const string EditingElementSubToolMore = "Editing_Element_SubTool_More";
        #endregion

        #region 编辑语文属性
        #region 语文活动音字——笔画辨认、手写汉字

        /// <summary>
        /// 语文活动音字——笔画辨认、手写汉字（挂件-选择汉字）（接口：Element_SubTool_Hanzi）
        /// </summary>
        public const string ElementSubToolHanzi = "Element_SubTool_Hanzi";
        /// <summary>
        /// 语文活动音字——笔画辨认（挂件-笔划高亮）（接口：Element_SubTool_Hanzi_StrokeHighlight）
        /// </summary>
        public const string ElementSubToolHanziStrokeHighlight = "Element_SubTool_Hanzi_StrokeHighlight";

        /// <summary>
        /// 语文活动音字——手写汉字（挂件-手写）（接口：Element_SubTool_Hanzi_HandWrite）
        /// </summary>
        public const string ElementSubToolHanziHandWrite = "Element_SubTool_Hanzi_HandWrite";
        /// <summary>
        /// 语文活动音字——手写汉字（挂件-手写-选择汉字）（接口：Element_SubTool_Hanzi_HandWrite_SelectHanzi）
        /// </summary>
        public const string ElementSubToolHanziHandWriteSelectHanzi = "Element_SubTool_Hanzi_HandWrite_SelectHanzi";
        /// <summary>
        /// 语文活动音字——手写汉字（挂件-手写-清除结果）（接口：Element_SubTool_Hanzi_HandWrite_ClearResult）
        /// </summary>
        public const string ElementSubToolHanziHandWriteClearResult = "Element_SubTool_Hanzi_HandWrite_ClearResult";
        /// <summary>
        /// 语文活动音字——手写汉字（挂件-手写-继续书写）（接口：Element_SubTool_Hanzi_Continue）
        /// </summary>
        public const string ElementSubToolHanziContinue = "Element_SubTool_Hanzi_Continue";

        /// <summary>
        /// 语文活动音字——笔画辨认、手写汉字（挂件-拆解部首）（接口：Element_SubTool_Hanzi_Step）
        /// </summary>
        public const string ElementSubToolHanziStep = "Element_SubTool_Hanzi_Step";
        /// <summary>
        /// 语文活动音字——笔画辨认、手写汉字（挂件-发音）（接口：Element_SubTool_Hanzi_Pronounce）
        /// </summary>
        public const string ElementSubToolHanziPronounce = "Element_SubTool_Hanzi_Pronounce";
        /// <summary>
        /// 语文活动音字——笔画辨认、手写汉字（挂件-释义）（接口：Element_SubTool_Hanzi_Notation）
        /// </summary>
        public const string ElementSubToolHanziNotation = "Element_SubTool_Hanzi_Notation";
        /// <summary>
        /// 语文活动音字——笔画辨认、手写汉字（挂件-意见反馈）（接口：Element_SubTool_Hanzi_Feedback）
        /// </summary>
        public const string ElementSubToolHanziFeedback = "Element_SubTool_Hanzi_Feedback";

        #endregion

        #region 语文活动音字-拼音

        /// <summary>
        /// 语文活动音字——拼音（挂件）（接口：Element_SubTool_Pinyin）
        /// </summary>
        public const string ElementSubToolPinyin = "Element_SubTool_Pinyin";

        /// <summary>
        /// 语文活动音字——拼音（挂件-拼音笔顺）（接口：Element_SubTool_Pinyin_Stroke）
        /// </summary>
        public const string ElementSubToolPinyinStroke = "Element_SubTool_Pinyin_Stroke";

        /// <summary>
        /// 语文活动音字——拼音（挂件-拼音声调）（接口：Element_SubTool_Pinyin_Tone）
        /// </summary>
        public const string ElementSubToolPinyinTone = "Element_SubTool_Pinyin_Tone";
        /// <summary>
        /// 语文活动音字——拼音（手写挂件-拼音声调-发音）（接口：Element_SubTool_Pinyin_Tone_Pronunce）
        /// </summary>
        public const string ElementSubToolPinyinTonePronunce = "Element_SubTool_Pinyin_Tone_Pronunce";
        /// <summary>
        /// 语文活动音字——拼音（手写挂件-拼音声调-释义）（接口：Element_SubTool_Pinyin_Tone_Notation）
        /// </summary>
        public const string ElementSubToolPinyinTonenotation = "Element_SubTool_Pinyin_Tone_Notation";

        #endregion
        #endregion

        #region 编辑英语属性
        #region 英语活动  词典
        /// <summary>
        /// 英语活动  词典 （单词辨认挂件-单词检查）（接口值：Element_SubTool_ECdict）
        /// </summary>
        public const string ElementSubToolECdict = "Element_SubTool_ECdict";

        /// <summary>
        /// 英语活动  词典 （单词辨认挂件-查询）（接口值：Element_SubTool_ECdict_Search）
        /// </summary>
        public const string ElementSubToolECdictSearch = "Element_SubTool_ECdict_Search";
        /// <summary>
        /// 英语活动  词典 （单词辨认挂件-意见反馈）（接口值：Element_SubTool_ECdict_Feedback）
        /// </summary>
        public const string ElementSubToolECdictFeedback = "Element_SubTool_ECdict_Feedback";
        /// <summary>
        /// 英语活动  词典 （单词辨认挂件-退格）（接口值：Element_SubTool_ECdict_Backspace）
        /// </summary>
        public const string ElementSubToolECdictBackspace = "Element_SubTool_ECdict_Backspace";

        /// <summary>
        /// 英语活动  词典 （单词辨认挂件-关闭）（接口值：Element_SubTool_ECdict_Close）
        /// </summary>
        public const string ElementSubToolECdictClose = "Element_SubTool_ECdict_Close";

        /// <summary>
        /// 英语活动  词典 （单词辨认挂件-发音）（接口值：Element_SubTool_ECdict_Pronounce）
        /// </summary>
        public const string ElementSubToolECdictPronounce = "Element_SubTool_ECdict_Pronounce";

        /// <summary>
        /// 英语活动  词典 （单词辨认挂件-释义卡片）（接口值：Element_SubTool_ECdict_Card）
        /// </summary>
        public const string ElementSubToolECdictCard = "Element_SubTool_ECdict_Card";

        /// <summary>
        /// 英语活动  词典 （单词辨认挂件-释义卡片-发音）（接口值：Element_SubTool_ECdict_Card_Pronunce）
        /// </summary>
        public const string ElementSubToolECdictCardPronunce = "Element_SubTool_ECdict_Card_Pronunce";

        /// <summary>
        /// 英语活动  词典 （单词辨认挂件-释义卡片-拓展）（接口值：Element_SubTool_ECdict_Card_Expand）
        /// </summary>
        public const string ElementSubToolECdictCardExpand = "Element_SubTool_ECdict_Card_Expand";

        #endregion 
        #endregion
        #region 编辑科学属性
        #region 化学方程式

        /// <summary>
        /// 化学方程式挂件（接口值：Element_SubTool_ChemEquation）
        /// </summary>
        public const string ElementSubToolChemEquation = "Element_SubTool_ChemEquation";
        /// <summary>
        /// 化学方程式挂件-颜色设定（接口值：Element_SubTool_ChemEquation_Color）
        /// </summary>
        public const string ElementSubToolChemEquationColor = "Element_SubTool_ChemEquation_Color";
        /// <summary>
        /// 化学方程式挂件-符号搜索（接口值：Element_SubTool_ChemEquation_Symbol）
        /// </summary>
        public const string ElementSubToolChemEquationSymbol = "Element_SubTool_ChemEquation_Symbol";
        /// <summary>
        /// 化学方程式挂件-插入（接口值：Element_SubTool_ChemEquation_Insert）
        /// </summary>
        public const string ElementSubToolChemEquationInsert = "Element_SubTool_ChemEquation_Insert";
        /// <summary>
        /// 化学方程式挂件-编辑（接口值：Element_SubTool_ChemEquation_Edit）
        /// </summary>
        public const string ElementSubToolChemEquationEdit = "Element_SubTool_ChemEquation_Edit";
        /// <summary>
        /// 化学方程式挂件（点击预览信息以式，取式）（接口值：Element_SubTool_ChemEquation_Preview_Selected）
        /// </summary>
        public const string ElementSubToolChemEquationPreviewSelected = "Element_SubTool_ChemEquation_Preview_Selected";
        /// <summary>
        /// 化学方程式挂件-手写（接口值：Display_Element_Subtool_ChemEquation_HandWriting ）
        /// </summary>
        public const string DisplayElementSubtoolChemEquationHandWriting = "Display_Element_Subtool_ChemEquation_HandWriting";
        /// <summary>
        /// 化学方程式挂件-手写-识别（接口值：Display_Element_Subtool_ChemEquation_HandWriting_Recognize ）
        /// </summary>
        public const string DisplayElementSubtoolChemEquationHandWritingRecognize = "Display_Element_Subtool_ChemEquation_HandWriting_Recognize";
        /// <summary>
        /// 化学方程式挂件-手写-点击手写按钮中的选取（接口值：Display_Element_Subtool_ChemEquation_HandWriting_Recognize_Choose）
        /// </summary>
        public const string DisplayElementSubtoolChemEquationHandWritingRecognizeChoose = "Display_Element_Subtool_ChemEquation_HandWriting_Recognize_Choose";

        #endregion
        #region 英语活动  词典

        /// <summary>
        /// 单词辨认挂件-手写-按键切换（接口值：Element_SubTool_engline ）
        /// </summary>
        public const string ElementSubToolengline = "Element_SubTool_engline";

        /// <summary>
        /// 单词辨认挂件-手写-按键切换 手写模式下 创建新的textbox前上报埋点 （接口值： Display_Element_RuledPaper_NewLine ）
        /// </summary>
        public const string DisplayElementRuledPaperNewLine = "Display_Element_RuledPaper_NewLine";

        /// <summary>
        /// 单词辨认挂件-手写-按键切换-文字换行 （接口值：Display_Element_RuledPaper_CutLine）
        /// </summary>
        public const string DisplayElementRuledPaperCutLine = "Display_Element_RuledPaper_CutLine";
        #endregion

        #region 3D星球

        /// <summary>
        /// 日地月三维挂件- 3D星球挂件 （接口值：Element_SubTool_Planet ）
        /// </summary>
        public const string ElementSubToolPlanet = "Element_SubTool_Planet";
        /// <summary>
        /// 日地月三维挂件- 3D星球挂件-切换 （接口值：Element_SubTool_Planet_Type ）
        /// </summary>
        public const string ElementSubToolPlanetType = "Element_SubTool_Planet_Type";
        /// <summary>
        /// 日地月三维挂件- 3D星球挂件-地球-地图选取 （接口值：Element_SubTool_Planet_Earth_Map ）
        /// </summary>
        public const string ElementSubToolPlanetEarthMap = "Element_SubTool_Planet_Earth_Map";

        /// <summary>
        /// 日地月三维挂件- 3D星球挂件-标记 （接口值：Element_SubTool_Planet_Edit_Mark ）
        /// </summary>
        public const string ElementSubToolPlanetEditMark = "Element_SubTool_Planet_Edit_Mark";

        /// <summary>
        /// 日地月三维挂件- 3D星球挂件-2D/3D模式切换 （接口值：Element_SubTool_Planet_Earth_Edit_2D3D ）
        /// </summary>
        public const string ElementSubToolPlanetEarthEdit2D3D = "Element_SubTool_Planet_Earth_Edit_2D3D";

        /// <summary>
        /// 日地月三维挂件- 3D星球挂件-缩放 （接口值：Element_SubTool_Planet_Edit_Zoom ）
        /// </summary>
        public const string ElementSubToolPlanetEditZoom = "Element_SubTool_Planet_Edit_Zoom";

        /// <summary>
        /// 日地月三维挂件- 3D星球挂件-重置 （接口值：Editing_Element_SubTool_Planet_Edit_Reset ）
        /// </summary>
        public const string ElementSubToolPlanetEditReset = "Editing_Element_SubTool_Planet_Edit_Reset";

        #region 日月选择页面

        /// <summary>
        /// 日地月三维挂件- 3D星球挂件-日月选择页面-上传 （接口值：Editing_Element_SubTool_Planet_Earth_Edit_Upload ）
        /// </summary>
        public const string EditingElementSubToolPlanetEditUpload = "Editing_Element_SubTool_Planet_Earth_Edit_Upload";
        #endregion
        #endregion
        #region  几何图形
        /// <summary>
        /// 编辑-几何图形（Editing_Element_SubTool_Geometry）
        /// </summary>
        public const string EditingElementSubToolGeometry = "Editing_Element_SubTool_Geometry";
        /// <summary>
        /// 编辑-几何图形-类型（Editing_Element_SubTool_Geometry_Type）
        /// </summary>
        public const string EditingElementSubToolGeometryType = "Editing_Element_SubTool_Geometry_Type";
        /// <summary>
        /// 展示-几何图形-类型（Display_Element_SubTool_Geometry_Type）
        /// </summary>
        public const string DisplayElementSubToolGeometryType = "Display_Element_SubTool_Geometry_Type";
        /// <summary>
        /// 编辑-几何图形-平面-属性-边框颜色（Editing_Element_SubTool_Geometry_Plane_Attribute_BorderColor）
        /// </summary>
        public const string EditingElementSubToolGeometryPlaneAttributeBorderColor = "Editing_Element_SubTool_Geometry_Plane_Attribute_BorderColor";
        /// <summary>
        /// 编辑-几何图形-平面-属性-填充颜色（Editing_Element_SubTool_Geometry_Plane_Attribute_FillColor）
        /// </summary>
        public const string EditingElementSubToolGeometryPlaneAttributeFillColor = "Editing_Element_SubTool_Geometry_Plane_Attribute_FillColor";
        /// <summary>
        /// 编辑-几何图形-平面-属性-边框类型（Editing_Element_SubTool_Geometry_Plane_Attribute_BorderType）
        /// </summary>
        public const string EditingElementSubToolGeometryPlaneAttributeBorderType = "Editing_Element_SubTool_Geometry_Plane_Attribute_BorderType";
        /// <summary>
        /// 编辑-几何图形-平面-属性-粗细（Editing_Element_SubTool_Geometry_Plane_Attribute_Thick）
        /// </summary>
        public const string EditingElementSubToolGeometryPlaneAttributeThick = "Editing_Element_SubTool_Geometry_Plane_Attribute_Thick";
        /// <summary>
        /// 编辑-几何图形-平面-属性-辅助线（Editing_Element_SubTool_Geometry_Plane_Subline）
        /// </summary>
        public const string EditingElementSubToolGeometryPlaneSubline = "Editing_Element_SubTool_Geometry_Plane_Subline";
        /// <summary>
        /// 编辑状态-元素挂件-立体几何-方位调整（接口：Element_SubTool_Geometry_3D_Adjust）
        /// </summary>
        public const string ElementSubToolGeometry3DAdjust = "Element_SubTool_Geometry_3D_Adjust";
        /// <summary>
        /// 编辑状态-元素挂件-立体几何-旋转方向（接口：Element_SubTool_Geometry_3D_Rotate）
        /// </summary>
        public const string ElementSubToolGeometry3DRotate = "Element_SubTool_Geometry_3D_Rotate";
        /// <summary>
        /// 编辑状态-元素挂件-立体几何-属性-填充颜色（接口：Element_SubTool_Geometry_3D_Attribute_FillColor）
        /// </summary>
        public const string ElementSubToolGeometry3DAttributeFillColor = "Element_SubTool_Geometry_3D_Attribute_FillColor";
        /// <summary>
        /// 编辑-几何图形-立体-属性-粗细（接口：Editing_Element_SubTool_Geometry_3D_Attribute_Thick）
        /// </summary>
        public const string EditingElementSubToolGeometry3DAttributeThick = "Editing_Element_SubTool_Geometry_3D_Attribute_Thick";
        /// <summary>
        /// 编辑-几何图形-立体-属性-边框颜色（接口：Editing_Element_SubTool_Geometry_3D_Attribute_BorderColor）
        /// </summary>
        public const string EditingElementSubToolGeometry3DAttributeBorderColor = "Editing_Element_SubTool_Geometry_3D_Attribute_BorderColor";
        #endregion

        #region 函数图形
        /// <summary>
        /// 编辑-函数图形（接口：Editing_Element_SubTool_Function）
        /// </summary>
        public const string EditingElementSubToolFunction = "Editing_Element_SubTool_Function";
        /// <summary>
        /// 编辑-函数图形-类型（接口：Element_SubTool_Function_Type）
        /// </summary>
        public const string ElementSubToolFunctionType = "Element_SubTool_Function_Type";
        /// <summary>
        /// 编辑-函数图形-缩放（Element_SubTool_Function_Zoom）
        /// </summary>
        public const string ElementSubToolFunctionZoom = "Element_SubTool_Function_Zoom";
        /// <summary>
        /// 编辑-函数图形-列表编辑（Element_SubTool_Function_Expression_Edit）
        /// </summary>
        public const string ElementSubToolFunctionExpressionEdit = "Element_SubTool_Function_Expression_Edit";
        /// <summary>
        /// 编辑-函数图形-列表删除（Element_SubTool_Function_Expression_Delete）
        /// </summary>
        public const string ElementSubToolFunctionExpressionDelete = "Element_SubTool_Function_Expression_Delete";
        /// <summary>
        /// 编辑-函数图形-无法解析（Element_SubTool_Function_Fail ）
        /// </summary>
        public const string ElementSubToolFunctionFail = "Element_SubTool_Function_Fail";
        /// <summary>
        /// 编辑-函数图形-数量（Element_SubTool_Function_Expression_Count）
        /// </summary>
        public const string ElementSubToolFunctionExpressionCount = "Element_SubTool_Function_Expression_Count";
        /// <summary>
        /// 编辑-函数图形-插入表达式（接口：Element_SubTool_Function_Insert）
        /// </summary>
        public const string ElementSubToolFunctionInsert = "Element_SubTool_Function_Insert";
        /// <summary>
        /// 编辑-函数图形-编辑表达式（接口：Element_SubTool_Function_Edit）
        /// </summary>
        public const string ElementSubToolFunctionEdit = "Element_SubTool_Function_Edit";
        /// <summary>
        /// 编辑-函数图形-收起函数挂件（接口：Element_SubTool_Function_CloseWindow）
        /// </summary>
        public const string ElementSubToolFunctionCloseWindow = "Element_SubTool_Function_CloseWindow";
        /// <summary>
        /// 编辑-函数图形-键盘（接口：Element_SubTool_Function_Keyboard）
        /// </summary>
        public const string ElementSubToolFunctionKeyboard = "Element_SubTool_Function_Keyboard";
        /// <summary>
        /// 编辑-函数图形-键盘-按键（接口：Element_SubTool_Function_Keyboard_Key）
        /// </summary>
        public const string ElementSubToolFunctionKeyboardKey = "Element_SubTool_Function_Keyboard_Key";
        /// <summary>
        /// 编辑-函数图形-新建（接口：Element_SubTool_Function_New）
        /// </summary>
        public const string ElementSubToolFunctionNew = "Element_SubTool_Function_New";
        /// <summary>
        /// 编辑-函数图形-坐标系-移动（接口：Element_SubTool_Function_Coordinate_Move）
        /// </summary>
        public const string ElementSubToolFunctionCoordinateMove = "Element_SubTool_Function_Coordinate_Move";
        /// <summary>
        /// 编辑-函数图形-坐标系-重置（接口：Element_SubTool_Function_Coordinate_Reset）
        /// </summary>
        public const string ElementSubToolFunctionCoordinateReset = "Element_SubTool_Function_Coordinate_Reset";
        /// <summary>
        /// 编辑-函数图形-坐标系-网格（接口：Element_SubTool_Function_Coordinate_Grid）
        /// </summary>
        public const string ElementSubToolFunctionCoordinateGrid = "Element_SubTool_Function_Coordinate_Grid";
        /// <summary>
        /// 编辑-函数图形-坐标系-放大（接口：Element_SubTool_Function_Coordinate_ZoomIn）
        /// </summary>
        public const string ElementSubToolFunctionCoordinateZoomIn = "Element_SubTool_Function_Coordinate_ZoomIn";
        /// <summary>
        /// 编辑-函数图形-坐标系-缩小（接口：Element_SubTool_Function_Coordinate_ZoomOut）
        /// </summary>
        public const string ElementSubToolFunctionCoordinateZoomOut = "Element_SubTool_Function_Coordinate_ZoomOut";
        /// <summary>
        /// 编辑-函数图形-坐标系-图像（接口：Element_SubTool_Function_Coordinate_Graph）
        /// </summary>
        public const string ElementSubToolFunctionCoordinateGraph = "Element_SubTool_Function_Coordinate_Graph";
        /// <summary>
        /// 编辑-函数图形-坐标系-坐标点（接口：Element_SubTool_Function_Coordinate_Dot）
        /// </summary>
        public const string ElementSubToolFunctionCoordinateDot = "Element_SubTool_Function_Coordinate_Dot";

        #endregion

        #region 公式挂件

        /// <summary>
        /// 编辑-数学-打开公式挂件（接口：Editing_Element_SubTool_Formula_Open）
        /// </summary>
        public const string EditingElementSubToolFormulaOpen = "Editing_Element_SubTool_Formula_Open";

        /// <summary>
        /// 编辑-数学-公式挂件-改变颜色（接口：Editing_Element_SubTool_Formula_Color）
        /// </summary>
        public const string EditingElementSubToolFormulaColor = "Editing_Element_SubTool_Formula_Color";

        /// <summary>
        /// 编辑-数学-公式挂件-更多符号（接口：Editing_Element_SubTool_Formula_More）
        /// </summary>
        public const string EditingElementSubToolFormulaMore = "Editing_Element_SubTool_Formula_More";

        /// <summary>
        /// 编辑-数学-公式挂件-历史记录（接口：Editing_Element_SubTool_Formula_History）
        /// </summary>
        public const string EditingElementSubToolFormulaHistory = "Editing_Element_SubTool_Formula_History";

        /// <summary>
        /// 编辑-数学-公式挂件-应用历史记录（接口：Editing_Element_SubTool_Formula_History_Apply）
        /// </summary>
        public const string EditingElementSubToolFormulaHistoryApply = "Editing_Element_SubTool_Formula_History_Apply";
        
        /// <summary>
        /// 编辑-数学-公式挂件-删除历史记录（接口：Editing_Element_SubTool_Formula_History_Delete）
        /// </summary>
        public const string EditingElementSubToolFormulaHistoryDelete = "Editing_Element_SubTool_Formula_History_Delete";

        /// <summary>
        /// 编辑-数学-公式挂件-符号搜索（接口：Editing_Element_SubTool_Formula_Symbol）
        /// </summary>
        public const string EditingElementSubToolFormulaSymbol = "Editing_Element_SubTool_Formula_Symbol";

        /// <summary>
        /// 编辑-数学-公式挂件-插入公式（接口：Editing_Element_SubTool_Formula_Insert）
        /// </summary>
        public const string EditingElementSubToolFormulaInsert = "Editing_Element_SubTool_Formula_Insert";

        /// <summary>
        /// 编辑-数学-公式挂件-编辑公式（接口：Editing_Element_SubTool_Formula_Edit）
        /// </summary>
        public const string EditingElementSubToolFormulaEdit = "Editing_Element_SubTool_Formula_Edit";

        #endregion
        #endregion
        #region 编辑古诗词
        /// <summary>
        /// 编辑-页面-古诗词-背景换图-换横图（Editing_ClassicalWorkSlide_Background）
        /// </summary>
        public const string EditClassicalWorkSlideBackground = "Editing_ClassicalWorkSlide_Background";
        /// <summary>
        /// 编辑-古诗词—文字属性-文字大小-三种状态（接口：Editing_Element_Text_Attribute_FontSize）
        /// </summary>
        public const string ElementClassicalWorkTextAttributeFontSize = "Editing_Element_Text_Attribute_FontSize";
        /// <summary>
        /// 编辑-元素挂件-古诗词 （接口：Element_SubTool_ClassicalWorks）
        /// </summary>
        public const string ElementSubToolClassicalWorks = "Element_SubTool_ClassicalWorks";
        /// <summary>
        /// 编辑-元素挂件-古诗词-下载音频开关 （接口：Editing_Element_SubTool_ClassicalWorks_DownloadAudio）
        /// </summary>
        public const string EditingElementSubToolClassicalWorksDownloadAudio = "Editing_Element_SubTool_ClassicalWorks_DownloadAudio";
        /// <summary>
        /// 编辑-元素挂件-古诗词-年级切换 （接口：Element_SubTool_ClassicalWorks_Grades）
        /// </summary>
        public const string ElementSubToolClassicalWorksGrades = "Element_SubTool_ClassicalWorks_Grades";
        /// <summary>
        /// 编辑-元素挂件-古诗词-作者列表 （接口：Element_SubTool_ClassicalWorks_Authors）
        /// </summary>
        public const string ElementSubToolClassicalWorksAuthors = "Element_SubTool_ClassicalWorks_Authors";
        /// <summary>
        /// 编辑-元素挂件-古诗词-作者列表--输入作者名展示作者作品列表 （接口：Element_SubTool_ClassicalWorks_Authors_Works）
        /// </summary>
        public const string ElementSubToolClassicalWorksAuthorsWorks = "Element_SubTool_ClassicalWorks_Authors_Works";
        /// <summary>
        /// 编辑-元素挂件-古诗词-输入关键字检索 （接口：Element_SubTool_ClassicalWorks_Search）
        /// </summary>
        public const string ElementSubToolClassicalWorksSearch = "Element_SubTool_ClassicalWorks_Search";
        /// <summary>
        /// 编辑-元素挂件-古诗词-输入关键字检索结果列表 （接口：Element_SubTool_ClassicalWorks_Search_Result）
        /// </summary>
        public const string ElementSubToolClassicalWorksSearchResult = "Element_SubTool_ClassicalWorks_Search_Result";
        /// <summary>
        /// 编辑-元素挂件-古诗词-输入关键字检索无结果 （接口：Element_SubTool_ClassicalWorks_Search_Fail）
        /// </summary>
        public const string ElementSubToolClassicalWorksSearchFail = "Element_SubTool_ClassicalWorks_Search_Fail";
        /// <summary>
        /// 编辑-元素-古诗词挂件-下载音频-年级选择 （接口值：Editing_Element_SubTool_ClassicalWorks_DownloadAudio_Grades）
        /// </summary>
        public const string EditingElementSubToolClassicalWorksDownloadAudioGrades = "Editing_Element_SubTool_ClassicalWorks_DownloadAudio_Grades";
        /// <summary>
        /// 编辑-元素挂件-古诗词-应用到当前幻灯片（接口：Element_SubTool_ClassicalWorks_Apply）
        /// </summary>
        public const string ElementSubToolClassicalWorksApply = "Element_SubTool_ClassicalWorks_Apply";
        /// <summary>
        /// 编辑-元素挂件-古诗词-更换背景图片（Editing_Element_SubTool_ClassicalWorks_Attribute_Background） 
        /// </summary>
        public const string EditingElementSubToolClassicalWorksAttributeBackground = "Editing_Element_SubTool_ClassicalWorks_Attribute_Background";
        /// <summary>
        /// 编辑-元素挂件-古诗词-添加标注（接口：Editing_Element_SubTool_ClassicalWorks_Attribute_Mark）
        /// </summary>
        public const string EditingElementSubToolClassicalWorksAttributeMark = "Editing_Element_SubTool_ClassicalWorks_Attribute_Mark";
        /// <summary>
        /// 编辑-元素挂件-古诗词-删除标注（接口：Editing_Element_SubTool_ClassicalWorks_Attribute_RemoveMark）
        /// </summary>
        public const string EditingElementSubToolClassicalWorksAttributeRemoveMark = "Editing_Element_SubTool_ClassicalWorks_Attribute_RemoveMark";
        /// <summary>
        /// 编辑-元素挂件-古诗词-添加旁注（接口：Editing_Element_SubTool_ClassicalWorks_Attribute_Annotate）
        /// </summary>
        public const string EditingElementSubToolClassicalWorksAttributeAnnotate = "Editing_Element_SubTool_ClassicalWorks_Attribute_Annotate";
        /// <summary>
        /// 编辑-元素挂件-古诗词-删除旁注（接口：Editing_Element_SubTool_ClassicalWorks_Attribute_RemoveAnnotate）
        /// </summary>
        public const string EditingElementSubToolClassicalWorksAttributeRemoveAnnotate = "Editing_Element_SubTool_ClassicalWorks_Attribute_RemoveAnnotate";
        /// <summary>
        /// 编辑-元素挂件-古诗词-标注字词-点击（接口：Element_SubTool_ClassicalWorks_Attribute_Annotate_Click）
        /// </summary>
        public const string ElementSubToolClassicalWorksAttributeAnnotateClick = "Element_SubTool_ClassicalWorks_Attribute_Annotate_Click";
        /// <summary>
        /// 编辑-元素挂件-古诗词-应用-下载 （接口：Element_SubTool_ClassicalWorks_Apply_Download）
        /// </summary>
        public const string ElementSubToolClassicalWorksApplyDownload = "Element_SubTool_ClassicalWorks_Apply_Download";
        /// <summary>
        /// 编辑-元素挂件-古诗词-音频开关 （接口：Element_SubTool_ClassicalWorks_Audio）
        /// </summary>
        public const string ElementSubToolClassicalWorksAudio = "Element_SubTool_ClassicalWorks_Audio";
        /// <summary>
        /// 编辑-元素挂件-古诗词-翻译开关 （接口：Element_SubTool_ClassicalWorks_Translate）
        /// </summary>
        public const string ElementSubToolClassicalWorksTranslate = "Element_SubTool_ClassicalWorks_Translate";
        /// <summary>
        /// 编辑-元素挂件-古诗词-文段（接口：Element_SubTool_ClassicalWorks_Text）
        /// </summary>
        public const string ElementSubToolClassicalWorksText = "Element_SubTool_ClassicalWorks_Text";
        /// <summary>
        /// 编辑-元素挂件-古诗词-标题（接口：Element_SubTool_ClassicalWorks_Title）
        /// </summary>
        public const string ElementSubToolClassicalWorksTitle = "Element_SubTool_ClassicalWorks_Title";
        /// <summary>
        /// 编辑-元素挂件-古诗词-作者（接口：Element_SubTool_ClassicalWorks_Author）
        /// </summary>
        public const string ElementSubToolClassicalWorksAuthor = "Element_SubTool_ClassicalWorks_Author";
        /// <summary>
        /// 编辑-元素挂件-古诗词-标题-百科（接口：Element_SubTool_ClassicalWorks_Title_Baike）
        /// </summary>
        public const string ElementSubToolClassicalWorksTitleBaike = "Element_SubTool_ClassicalWorks_Title_Baike";
        /// <summary>
        /// 编辑-元素挂件-古诗词-作者-百科（接口：Element_SubTool_ClassicalWorks_Author_Baike）
        /// </summary>
        public const string ElementSubToolClassicalWorksAuthorBaike = "Element_SubTool_ClassicalWorks_Author_Baike";
        /// <summary>
        /// 编辑-元素挂件-古诗词-翻译-全屏（接口：Element_SubTool_ClassicalWorks_Translate_Fullscreen）
        /// </summary>
        public const string ElementSubToolClassicalWorksTranslateFullscreen = "Element_SubTool_ClassicalWorks_Translate_Fullscreen";
        #endregion

        #region 显示状态右上角控制栏
        /// <summary>
        /// 显示-右上角控制栏-活动-使用方法（接口：Display_Control_Active_How）
        /// </summary>
        public const string DisplayControlActiveHow = "Display_Control_Active_How";
        /// <summary>
        /// 显示-右上角控制栏-活动-进入活动（接口：Display_Control_Active_Active）
        /// </summary>
        public const string DisplayControlActiveActive = "Display_Control_Active_Active";
        /// <summary>
        /// 显示-右上角控制栏-菜单-保存图片（接口：Display_Control_Menu_SavePic）
        /// </summary>
        public const string DisplayControlMenuSavePic = "Display_Control_Menu_SavePic";

        /// <summary>
        /// Unlike its neighbours, this field has no summary. The value shares
        /// "Display_Control_Menu_" with SavePic, the Help_ keys, Banner_Active, BackToEditing and
        /// Exit, so a prefix filter on "Display_Control_Menu_" selects all eight.
        /// </summary>
        public const string DisplayControlMenuClassEvaluation = "Display_Control_Menu_ClassEvaluation";
        /// <summary>
        /// 显示-右上角控制栏-菜单-帮助-活动帮助（接口：Display_Control_Menu_Help_Active）
        /// </summary>
        public const string DisplayControlMenuHelpActive = "Display_Control_Menu_Help_Active";
        /// <summary>
        /// 显示-右上角控制栏-菜单-帮助-活动介绍（接口：Display_Control_Menu_Banner_Active）
        /// </summary>
        public const string DisplayControlMenuBannerActive = "Display_Control_Menu_Banner_Active";
        /// <summary>
        /// 显示-右上角控制栏-菜单-帮助-关于（接口：Display_Control_Menu_Help_About）
        /// </summary>
        public const string DisplayControlMenuHelpAbout = "Display_Control_Menu_Help_About";
        /// <summary>
        /// 显示-右上角控制栏-菜单-帮助-查看帮助（接口：Display_Control_Menu_Help_Instruction）
        /// </summary>
        public const string DisplayControlMenuHelpInstruction = "Display_Control_Menu_Help_Instruction";
        /// <summary>
        /// 显示-右上角控制栏-菜单-编辑（接口：Display_Control_Menu_BackToEditing）
        /// </summary>
        public const string DisplayControlMenuBackToEditing = "Display_Control_Menu_BackToEditing";
        /// <summary>
        /// 显示-右上角控制栏-菜单-退出（接口：Display_Control_Menu_Exit）
        /// </summary>
        public const string DisplayControlMenuExit = "Display_Control_Menu_Exit";
        /// <summary>
        /// 显示-右上角控制栏-桌面模式（接口：Display_Control_DesktopMode）
        /// </summary>
        public const string DisplayControlDesktopMode = "Display_Control_DesktopMode";
        /// <summary>
        /// 显示-右上角控制栏-云端（接口：Display_Control_Cloud）
        /// </summary>
        public const string DisplayControlCloud = "Display_Control_Cloud";
        #endregion

        #region 显示状态侧边栏页面跳转
        /// <summary>
        /// 显示-页面跳转-侧栏（接口：Display_Page_Sidebar）
        /// </summary>
        public const string DisplayPageSidebar = "Display_Page_Sidebar";
        /// <summary>
        /// 显示-页面跳转-添加新幻灯片页（接口：Display_Page_AddSlide）
        /// </summary>
        public const string DisplayPageAddSlide = "Display_Page_AddSlide";
        /// <summary>
        /// 显示-页面跳转-侧栏-页面切换（接口：Display_Page_Sidebar_Choosepage）
        /// </summary>
        public const string DisplayPageSidebarChoosepage = "Display_Page_Sidebar_Choosepage";
        /// <summary>
        /// 显示-页面跳转-下翻页（接口：Display_Page_NextPage）
        /// </summary>
        public const string DisplayPagenextPage = "Display_Page_NextPage";
        /// <summary>
        /// 显示-页面跳转-上翻页（接口：Display_Page_PreviousPage）
        /// </summary>
        public const string DisplayPagePreviousPage = "Display_Page_PreviousPage";
        #endregion

        #region 显示状态桌面模式导航栏（接口在显示右上角控制栏中列出）
        /// <summary>
        /// 显示状态-桌面模式-返回（接口：Display_Control_DeskMode_BackToDisplay）
        /// </summary>
        public const string DisplayControlDeskModeBackToDisplay = "Display_Control_DeskMode_BackToDisplay";

        /// <summary>
        /// 显示状态-桌面模式-桌面画笔-选择（接口：Display_Control_DeskMode_Write_Select）
        /// </summary>
        public const string DisplayControlDeskModeWriteSelect = "Display_Control_DeskMode_Write_Select";

        /// <summary>
        /// 显示状态-桌面模式-桌面画笔-画笔（接口：Display_Control_DeskMode_Write_Pen ）
        /// </summary>
        public const string DisplayControlDeskModeWritePen = "Display_Control_DeskMode_Write_Pen";
        /// <summary>
        /// 显示状态-桌面模式-桌面画笔-橡皮擦（接口：Display_Control_DeskMode_Write_Eraser ）
        /// </summary>
        public const string DisplayControlDeskModeWriteEraser = "Display_Control_DeskMode_Write_Eraser";
        /// <summary>
        /// 显示状态-桌面模式-桌面画笔-颜色（接口：Display_Control_DeskMode_Write_Color ）
        /// </summary>
        public const string DisplayControlDeskModeWriteColor = "Display_Control_DeskMode_Write_Color";
        /// <summary>
        /// 显示状态-桌面模式-桌面画笔-清除（接口：Display_Control_DeskMode_Write_Clear ）
        /// </summary>
        public const string DisplayControlDeskModeWriteClear = "Display_Control_DeskMode_Write_Clear";

        /// <summary>
        /// 显示状态-桌面模式-侧栏工具栏（接口：Display_Control_DeskMode_Toolbar ）
        /// </summary>
        public const string DisplayControlDeskModeToolbar = "Display_Control_DeskMode_Toolbar";
        #endregion

        #region 显示状态云端窗口

        /// <summary>
        /// 显示-云端云服务-关闭（接口：Display_Control_Cloud_Close）
        /// </summary>
        public const string DisplayControlCloudClose = "Display_Control_Cloud_Close";
        /// <summary>
        /// 显示-云端云服务-退出登录（接口：Display_Control_Cloud_Logout）
        /// </summary>
        public const string DisplayControlCloudLogout = "Display_Control_Cloud_Logout";

        /// <summary>
        /// 接口值：显示-云端-打开帐户中心（接口：Display_Control_Cloud_AccountCenter）
        /// </summary>
        public const string DisplayControlCloudAccountCenter = "Display_Control_Cloud_AccountCenter"; 

        /// <summary>
        /// 显示-云端服务-课件-打开（接口：Display_Control_Cloud_Courseware_Open）
        /// </summary>
        public const string DisplayControlCloudCoursewareOpen = "Display_Control_Cloud_Courseware_Open";

        /// <summary>
        /// 显示-云端云服务-打开-取消（接口：Display_Control_Cloud_Open_Cancel）
        /// </summary>
        public const string DisplayControlCloudOpenCancel = "Display_Control_Cloud_Open_Cancel";
        #endregion

        #region 显示状态挂件
        /// <summary>
        /// 显示-元素挂件（接口：Display_Element_SubTool_Function）
        /// </summary>
        public const string DisplayElementSubToolFunction = "Display_Element_SubTool_Function";
        #endregion

        #region 显示状态互动工具栏盘主页-trytry挂件

        #region 基础工具集

        /// <summary>
        /// 方案一埋点接口
        /// 显示-互动工具栏-话筒/翻页器/教师小助手等功能（接口：Display_ToolBar_Tools）
        /// </summary>
        public const string DisplayToolBarTools = "Display_ToolBar_Tools";

        /// <summary>
        /// 显示-互动工具栏-话筒/翻页器/教师小助手等功能（接口：Display_Toolbar_Popup）
        /// </summary>
        public const string DisplayToolbarPopup = "Display_Toolbar_Popup";

        /// <summary>
        /// 显示-互动工具栏-画笔/橡皮擦（接口：Display_ToolBar_Mode）
        /// </summary>
        public const string DisplayToolBarMode = "Display_ToolBar_Mode";

        /// <summary>
        /// 显示-互动工具栏-点击颜色选择弹出取色面板（接口：Display_Toolbar_Write_Pen_ColorWindow）
        /// </summary>
        public const string DisplayToolbarWritePenColorWindow = "Display_Toolbar_Write_Pen_ColorWindow";

        /// <summary>
        /// 显示-互动工具栏-点击颜色色块设置颜色（接口：Display_Toolbar_Write_Pen_Color）
        /// </summary>
        public const string DisplayToolbarWritePenColor = "Display_Toolbar_Write_Pen_Color";

        /// <summary>
        /// 显示-互动工具栏-设置粗细（接口：Display_Toolbar_Write_Pen_Thickness）
        /// </summary>
        public const string DisplayToolbarWritePenThickness = "Display_Toolbar_Write_Pen_Thickness";

        /// <summary>
        /// 显示-互动工具栏-点击长虚线（接口：Display_Toolbar_Write_Pen_Pattern）
        /// </summary>
        public const string DisplayToolbarWritePenPattern = "Display_Toolbar_Write_Pen_Pattern";

        /// <summary>
        /// 显示-互动工具栏-橡皮擦-清空（接口：Display_Toolbar_Write_Eraser_Clear）
        /// </summary>
        public const string DisplayToolbarWriteEraserClear = "Display_Toolbar_Write_Eraser_Clear";


        /// <summary>
        /// 显示-元素-视音频挂件-全屏（接口：Display_Element_Media_Video_Fullscreen ）
        /// </summary>
        public const string DisplayElementMediaVideoFullscreen = "Display_Element_Media_Video_Fullscreen";
        /// <summary>
        /// 点击“更多”图标弹出更多工具栏（接口：Display_Toolbar_More）
        /// </summary>
        public const string DisplayToolbarMore = "Display_Toolbar_More";

        /// <summary>
        /// 点击“更多”图标弹出更多工具栏>>定时器挂件里可点击函数(DISPLAY_TOOLBAR_MORE_GENERAL_TIMER)(接口：Display_Toolbar_Tools_General_Timer)
        /// </summary>
        public const string DisplayToolbarToolsGeneralTimer = "Display_Toolbar_Tools_General_Timer";

        /// <summary>
        /// 关闭定时器挂件(接口：Display_Toolbar_Tools_General_Timer_Close)
        /// </summary>
        public const string DisplayToolbarToolsGeneralTimerClose = "Display_Toolbar_Tools_General_Timer_Close";
        /// <summary>
        /// 重置定时器(接口：Display_Toolbar_Tools_General_Timer_Reset)
        /// </summary>
        public const string DisplayToolbarToolsGeneralTimerReset = "Display_Toolbar_Tools_General_Timer_Reset";
        /// <summary>
        /// 开始定时器(接口：Display_Toolbar_Tools_General_Timer_Start)
        /// </summary>
        public const string DisplayToolbarToolsGeneralTimerStart = "Display_Toolbar_Tools_General_Timer_Start";
        /// <summary>
        /// 自设时间定时器(接口：Display_Toolbar_Tools_General_Timer_TimeSet)
        /// </summary>
        public const string DisplayToolbarToolsGeneralTimerTimeSet = "Display_Toolbar_Tools_General_Timer_TimeSet";
        /// <summary>
        /// 全屏状态定时器(接口：Display_Toolbar_Tools_General_Timer_Full)
        /// </summary>
        public const string DisplayToolbarToolsGeneralTimerFull = "Display_Toolbar_Tools_General_Timer_Full";
        /// <summary>
        /// 暂停计时定时器(接口：Display_Toolbar_Tools_General_Timer_Pause)
        /// </summary>
        public const string DisplayToolbarToolsGeneralTimerPause = "Display_Toolbar_Tools_General_Timer_Pause";

        /// <summary>
        /// “点击“更多”图标弹出更多工具栏>>白板挂件 (DISPLAY_TOOLBAR_MORE_GENERAL_INBOARD)(接口：Display_Toolbar_Tools_General_InBoard)
        /// </summary>
        public const string DisplayToolbarToolsGeneralInBoard = "Display_Toolbar_Tools_General_InBoard";

        /// <summary>
        /// 白板挂件中打开课件(接口：Display_Toolbar_Tools_General_InBoard_Open)
        /// </summary>
        public const string DisplayToolbarToolsGeneralInBoardOpen = "Display_Toolbar_Tools_General_InBoard_Open";
        /// <summary>
        /// 关闭白板挂件(接口：Display_Toolbar_Tools_General_InBoard_Close)
        /// </summary>
        public const string DisplayToolbarToolsGeneralInBoardClose = "Display_Toolbar_Tools_General_InBoard_Close";
        /// <summary>
        /// 白板挂件中保存课件(接口：Display_Toolbar_Tools_General_InBoard_Save)
        /// </summary>
        public const string DisplayToolbarToolsGeneralInBoardSave = "Display_Toolbar_Tools_General_InBoard_Save";
        /// <summary>
        /// 白板挂件中元素属性-取色板(接口：Display_Toolbar_Tools_General_InBoard_Element_ColorPlate)
        /// </summary>
        public const string DisplayToolbarToolsGeneralInBoardElementColorPlate = "Display_Toolbar_Tools_General_InBoard_Element_ColorPlate";
        /// <summary>
        /// 白板挂件中元素属性-复制元素(接口：Display_Toolbar_Tools_General_InBoard_Element_Clone)
        /// </summary>
        public const string DisplayToolbarToolsGeneralInBoardElementClone = "Display_Toolbar_Tools_General_InBoard_Element_Clone";
        /// <summary>
        /// 白板挂件中元素属性-删除元素(接口：Display_Toolbar_Tools_General_InBoard_Element_Delete)
        /// </summary>
        public const string DisplayToolbarToolsGeneralInBoardElementDelete = "Display_Toolbar_Tools_General_InBoard_Element_Delete";
        /// <summary>
        /// 白板挂件中图库弹出(接口：Display_Toolbar_Tools_General_InBoard_Pushup)
        /// </summary>
        public const string DisplayToolbarToolsGeneralInBoardPushup = "Display_Toolbar_Tools_General_InBoard_Pushup";
        /// <summary>
        /// 白板挂件中添加幻灯片(接口：Display_Toolbar_Tools_General_InBoard_AddPage)
        /// </summary>
        public const string DisplayToolbarToolsGeneralInBoardAddPage = "Display_Toolbar_Tools_General_InBoard_AddPage";
        /// <summary>
        /// 白板挂件中切换幻灯片(接口：Display_Toolbar_Tools_General_InBoard_TurnPage)
        /// </summary>
        public const string DisplayToolbarToolsGeneralInBoardTurnPage = "Display_Toolbar_Tools_General_InBoard_TurnPage";
        /// <summary>
        /// 选中的颜色设置(接口：Display_Toolbar_Tools_General_InBoard_Color)
        /// </summary>
        public const string DisplayToolbarToolsGeneralInBoardColor = "Display_Toolbar_Tools_General_InBoard_Color";
        /// <summary>
        /// 白板挂件中切橡皮擦(接口：Display_Toolbar_Tools_General_InBoard_Eraser)
        /// </summary>
        public const string DisplayToolbarToolsGeneralInBoardEraser = "Display_Toolbar_Tools_General_InBoard_Eraser";
        /// <summary>
        /// 白板挂件中清屏(接口：Display_Toolbar_Tools_General_InBoard_Clear)
        /// </summary>
        public const string DisplayToolbarToolsGeneralInBoardClear = "Display_Toolbar_Tools_General_InBoard_Clear";
        /// <summary>
        /// 白板挂件中撤销(接口：Display_Toolbar_Tools_General_InBoard_Undo)
        /// </summary>
        public const string DisplayToolbarToolsGeneralInBoardUndo = "Display_Toolbar_Tools_General_InBoard_Undo";

        /// <summary>
        /// “点击“更多”图标弹出更多工具栏>>放大镜挂件 (DISPLAY_TOOLBAR_MORE_GENERAL_MAGNIFY)(接口：Display_Toolbar_Tools_General_Magnify)
        /// </summary>
        public const string DisplayToolbarToolsGeneralMagnify = "Display_Toolbar_Tools_General_Magnify";

        /// <summary>
        /// 关闭放大镜(接口：Display_Toolbar_Tools_General_Magnify_Close)
        /// </summary>
        public const string DisplayToolbarToolsGeneralMagnifyClose = "Display_Toolbar_Tools_General_Magnify_Close";
        /// <summary>
        /// 放大镜聚光(接口：Display_Toolbar_Tools_General_Magnify_Light)
        /// </summary>
        public const string DisplayToolbarToolsGeneralMagnifyLight = "Display_Toolbar_Tools_General_Magnify_Light";

        /// <summary>
        /// “点击“更多”图标弹出更多工具栏>>几何图形挂件 (DISPLAY_TOOLBAR_MORE_GENERAL_SHAPE)(接口：Display_Toolbar_Tools_General_Shape_Select)
        /// </summary>
        public const string DisplayToolbarToolsGeneralShapeSelect = "Display_Toolbar_Tools_General_Shape_Select";

        /// <summary>
        /// 选中的几何图形描边颜色(接口：Display_Toolbar_Tools_General_Shape_Stroke)
        /// </summary>
        public const string DisplayToolbarToolsGeneralShapeStroke = "Display_Toolbar_Tools_General_Shape_Stroke";
        /// <summary>
        /// 选中的几何图形填充颜色(接口：Display_Toolbar_Tools_General_Shape_Fill)
        /// </summary>
        public const string DisplayToolbarToolsGeneralShapeFill = "Display_Toolbar_Tools_General_Shape_Fill";
        /// <summary>
        /// “点击“更多”图标弹出更多工具栏>>油漆桶挂件中选定颜色 (DISPLAY_TOOLBAR_MORE_GENERAL_PAINTBUCKET) (接口：Display_Toolbar_Tools_General_PaintBucket_ColorSelect)
        /// </summary>
        public const string DisplayToolbarToolsGeneralPaintBucketColorSelect = "Display_Toolbar_Tools_General_PaintBucket_ColorSelect";
        /// <summary>
        /// “点击“更多”图标弹出更多工具栏>>截图挂件(DISPLAY_TOOLBAR_MORE_GENERAL_SCREENSHOT)(接口：Display_Toolbar_Tools_General_Screenshot)
        /// </summary>
        public const string DisplayToolbarToolsGeneralScreenshot = "Display_Toolbar_Tools_General_Screenshot";
        /// <summary>
        /// 截图挂件中关闭挂件(接口：Display_Toolbar_Tools_General_Screenshot_Close)
        /// </summary>
        public const string DisplayToolbarToolsGeneralScreenshotClose = "Display_Toolbar_Tools_General_Screenshot_Close";
        /// <summary>
        /// 截图挂件中截图桌面(接口：Display_Toolbar_Tools_General_Screenshot_Desktop)
        /// </summary>
        public const string DisplayToolbarToolsGeneralScreenshotDesktop = "Display_Toolbar_Tools_General_Screenshot_Desktop";
        /// <summary>
        /// 截图挂件中保存类型(接口：Display_Toolbar_Tools_General_Screenshot_Type)
        /// </summary>
        public const string DisplayToolbarToolsGeneralScreenshotType = "Display_Toolbar_Tools_General_Screenshot_Type";
        /// <summary>
        /// 截图挂件中桌面模式返回(接口：Display_Toolbar_Tools_General_Screenshot_Desktop_BacktoDisplay)
        /// </summary>
        public const string DisplayToolbarToolsGeneralScreenshotDesktopBacktoDisplay = "Display_Toolbar_Tools_General_Screenshot_Desktop_BacktoDisplay";
        /// <summary>
        /// 截图挂件中截图确认(接口：Display_Toolbar_Tools_General_Screenshot_OK)
        /// </summary>
        public const string DisplayToolbarToolsGeneralScreenshotOK = "Display_Toolbar_Tools_General_Screenshot_OK";
        /// <summary>
        /// 截图挂件中取消截图(接口：Display_Toolbar_Tools_General_Screenshot_Cancel)
        /// </summary>
        public const string DisplayToolbarToolsGeneralScreenshotCancel = "Display_Toolbar_Tools_General_Screenshot_Cancel";

        /// <summary>
        /// 编辑-插入截屏图片(接口：Editing_Window_ScreenShot)
        /// </summary>
        public const string EditingWindowScreenshot = "Editing_Window_ScreenShot";
        /// <summary>
        /// 编辑-插入截屏图片间距-快捷键-tab(接口：Editing_Window_ScreenShot_Tab)
        /// </summary>
        public const string EditingWindowScreenshotTab = "Editing_Window_ScreenShot_Tab";
        /// <summary>
        /// 编辑-插入截屏-拖动选中完成截图(接口：Editing_Window_ScreenShot_Drag)
        /// </summary>
        public const string EditingWindowScreenshotDrag = "Editing_Window_ScreenShot_Drag";
        /// <summary>
        /// 编辑-插入截屏-拖动截图-快捷键-Enter(接口：Editing_Window_ScreenShot_Done)
        /// </summary>
        public const string EditingWindowScreenshotDone = "Editing_Window_ScreenShot_Done";
        /// <summary>
        /// 编辑-插入截屏-拖动截图-快捷键-Esc(接口：Editing_Window_ScreenShot_Cancle)
        /// </summary>
        public const string EditingWindowScreenshotCancle = "Editing_Window_ScreenShot_Cancle";

        #region 增加课堂表现挂件相关HallMonitor上报

        /// <summary>
        /// “点击“更多”图标弹出更多工具栏>>课堂表现挂件(Display_Pares_Camera)
        /// </summary>
        public const string DisplayParesCamera = "Display_Pares_Camera";

        /// <summary>
        /// 拍照片(接口：Display_Pares_Camera_Photos)
        /// </summary>
        public const string DisplayParesCameraPhoto = "Display_Pares_Camera_Photos";

        /// <summary>
        /// 课堂表现挂件-无线连接(接口：Display_Pares_Link)
        /// </summary>
        public const string DisplayParesLink = "Display_Pares_Link";

        /// <summary>
        /// 课堂表现挂件-无线连接-前往连接wifi(接口：Display_Pares_Link_WIFI)
        /// </summary>
        public const string DisplayParesLinkWIFI = "Display_Pares_Link_WIFI";

        /// <summary>
        /// 课堂表现挂件-无线连接-已连接(接口：Display_Pares_Link_Connect)
        /// </summary>
        public const string DisplayParesLinkConnect = "Display_Pares_Link_Connect";

        /// <summary>
        /// 课堂表现挂件-无线连接-已连接模式关闭按钮(接口：Display_Pares_Link_Connect_Close)
        /// </summary>
        public const string DisplayParesLinkConnectClose = "Display_Pares_Link_Connect_Close";

        /// <summary>
        /// 课堂表现挂件-点击选择响应器类型(接口：Display_Pares_Responser)
        /// </summary>
        public const string DisplayParesResponser = "Display_Pares_Responser";

        /// <summary>
        /// 课堂表现挂件-抢答器-单人抢答模式(接口：Display_Pares_Responser_Choose_Single)
        /// </summary>
        public const string DisplayParesResponserChooseSingle = "Display_Pares_Responser_Choose_Single";

        /// <summary>
        /// 课堂表现挂件-抢答器-单人抢答查看群组学生(接口：Display_Pares_Responser_Choose_Single_Result)
        /// </summary>
        public const string DisplayParesResponserChooseSingleResult = "Display_Pares_Responser_Choose_Single_Result";

        /// <summary>
        /// 课堂表现挂件-抢答器-查看答案按钮（Display_Pares_Responser_Choose_Answer）
        /// </summary>
        public const string DisplayParesResponserChooseAnswer = "Display_Pares_Responser_Choose_Answer";

        /// <summary>
        /// 课堂表现挂件-抢答器-多人抢答模式(接口：Display_Pares_Responser_Choose_Multiple)
        /// </summary>
        public const string DisplayParesResponserChooseMultiple = "Display_Pares_Responser_Choose_Multiple";

        /// <summary>
        /// 课堂表现挂件-抢答器-多人抢答结果模式(接口：Display_Pares_Responser_Choose_Multiple_Result)
        /// </summary>
        public const string DisplayParesResponserChooseMultipleResult = "Display_Pares_Responser_Choose_Multiple_Result";

        /// <summary>
        /// 抢答器-单选-判断模式(接口：Display_Pares_Responser_Choose_TF)
        /// </summary>
        public const string DisplayParesResponserChooseTF = "Display_Pares_Responser_Choose_TF";

        /// <summary>
        /// 抢答器-单选-判断模式结果模式(接口：Display_Pares_Responser_Choose_TF_Result)
        /// </summary>
        public const string DisplayParesResponserChooseTFResult = "Display_Pares_Responser_Choose_TF_Result";

        /// <summary>
        /// 课堂表现挂件-抢答器-开始(接口：Display_Pares_Responser_Choose_StartAnswer)
        /// </summary>
        public const string DisplayParesResponserChooseStartAnswer = "Display_Pares_Responser_Choose_StartAnswer";

        /// <summary>
        /// 课堂表现挂件-抢答器-未答学生数量(接口：Display_Pares_Responser_Choose_UndoneNumber)
        /// </summary>
        public const string DisplayParesResponserChooseUndoneNumber = "Display_Pares_Responser_Choose_UndoneNumber";

        /// <summary>
        /// 课堂表现挂件-抢答器-学生详情(接口：Display_Pares_Responser_Choose_Detail)
        /// </summary>
        public const string DisplayParesResponserChooseDetail = "Display_Pares_Responser_Choose_Detail";

        /// <summary>
        /// 课堂表现挂件-抢答器-显示进行中显示未完成用户(接口：Display_Pares_Responser_Choose_Detail_Undone)
        /// </summary>
        public const string DisplayParesResponserChooseDetailUndone = "Display_Pares_Responser_Choose_Detail_Undone";

        /// <summary>
        /// 课堂表现挂件-抢答器-显示进行中显示全部答对人员(接口：Display_Pares_Responser_Choose_Detail_RightMember)
        /// </summary>
        public const string DisplayParesResponserChooseDetailRightMember = "Display_Pares_Responser_Choose_Detail_RightMember";

        /// <summary>
        /// 课堂表现挂件-抢答器-随机点名(接口：Display_Pares_Responser_Buzzer)
        /// </summary>
        public const string DisplayParesResponserBuzzer = "Display_Pares_Responser_Buzzer";

        /// <summary>
        /// 课堂表现挂件-抢答器-随机点名-开始(接口：Display_Pares_Responser_Buzzer_Start)
        /// </summary>
        public const string DisplayParesResponserBuzzerStart = "Display_Pares_Responser_Buzzer_Start";

        /// <summary>
        /// 课堂表现挂件-抢答器-随机点名再次抽取(接口：Display_Pares_Responser_Buzzer_Again)
        /// </summary>
        public const string DisplayParesResponserBuzzerAgain = "Display_Pares_Responser_Buzzer_Again";

        /// <summary>
        /// 课堂表现挂件-抢答器-随机点名-随机点名关闭(接口：Display_Pares_Responser_Buzzer_Close)
        /// </summary>
        public const string DisplayParesResponserBuzzerClose = "Display_Pares_Responser_Buzzer_Close";

        /// <summary>
        /// 课堂表现挂件-抢答器-评价切屏选择(接口：Display_Pares_Responser_Select)
        /// </summary>
        public const string DisplayParesResponserSelect = "Display_Pares_Responser_Select";

        /// <summary>
        /// 课堂表现挂件-抢答器-评价切屏选择-开始答题(接口：Display_Pares_Responser_Select_Start)
        /// </summary>
        public const string DisplayParesResponserSelectStart = "Display_Pares_Responser_Select_Start";

        /// <summary>
        /// 课堂表现挂件-抢答器-评价切屏选择-关闭(接口：Display_Pares_Responser_Select_Close)
        /// </summary>
        public const string DisplayParesResponserSelectClose = "Display_Pares_Responser_Select_Close";

        /// <summary>
        /// 课堂表现挂件-抢答器-评价切屏选择-增加(接口：Display_Pares_Responser_Select_Add)
        /// </summary>
        public const string DisplayParesResponserSelectAdd = "Display_Pares_Responser_Select_Add";

        /// <summary>
        /// 课堂表现挂件-抢答器-评价切屏选择-减少(接口：Display_Pares_Responser_Select_Reduce)
        /// </summary>
        public const string DisplayParesResponserSelectReduce = "Display_Pares_Responser_Select_Reduce";

        /// <summary>
        /// 课堂表现挂件-抢答器-评价切屏选择-重置(接口：Display_Pares_Responser_Select_Reset)
        /// </summary>
        public const string DisplayParesResponserSelectReset = "Display_Pares_Responser_Select_Reset";

        /// <summary>
        /// 课堂表现挂件-抢答器-评价切屏选择-切屏重选(接口：Display_Pares_Responser_Select_Again)
        /// </summary>
        public const string DisplayParesResponserSelectAgain = "Display_Pares_Responser_Select_Again";

        /// <summary>
        /// 课堂表现挂件-课堂评价(Display_Pares_Responser_Evaluate)
        /// </summary>
        public const string DisplayParesResponserEvaluate = "Display_Pares_Responser_Evaluate";

        /// <summary>
        /// 课堂表现挂件-进入课堂评价-未参与评价(Display_Pares_Responser_Evaluate_NotInvolve)
        /// </summary>
        public const string DisplayParesResponserEvaluateNotInvolve = "Display_Pares_Responser_Evaluate_NotInvolve";

        /// <summary>
        /// 课堂表现挂件-课堂评价-学生详情(Display_Pares_Responser_Evaluate_Detail)
        /// </summary>
        public const string DisplayParesResponserEvaluateDetail = "Display_Pares_Responser_Evaluate_Detail";

        /// <summary>
        /// 课堂表现挂件-课堂评价-保存后点击返回(Display_Pares_Responser_Evaluate_Back)
        /// </summary>
        public const string DisplayParesResponserEvaluateBack = "Display_Pares_Responser_Evaluate_Back";

        /// <summary>
        /// 课堂表现挂件--保存已完成评价(Display_Pares_Responser_Evaluate_Save)
        /// </summary>
        public const string DisplayParesResponserEvaluateSave = "Display_Pares_Responser_Evaluate_Save";

        /// <summary>
        /// 课堂表现挂件--保存已完成评价--选择保存至本地还是云端(Display_Pares_Responser_Evaluate_Save_Choose)
        /// </summary>
        public const string DisplayParesResponserEvaluateSaveChoose = "Display_Pares_Responser_Evaluate_Save_Choose";

        /// <summary>
        /// 课堂表现挂件--进入课堂评价-说明(Display_Pares_Responser_Evaluate_Explain)
        /// </summary>
        public const string DisplayParesResponserEvaluateExplain = "Display_Pares_Responser_Evaluate_Explain";

        /// <summary>
        /// 课堂表现挂件--进入课堂评价-关闭(Display_Pares_Responser_Evaluate_Close)
        /// </summary>
        public const string DisplayParesResponserEvaluateClose = "Display_Pares_Responser_Evaluate_Close";
        /// <summary>
        /// 课堂挂件--进入课堂评价-检查(Display_Pares_Responser_Check)
        /// </summary>
        public const string DisplayParesResponserCheck = "Display_Pares_Responser_Check";
        /// <summary>
        /// 课堂挂件--进入课堂评价-检查-关闭(Display_Pares_Responser_Check_Close)
        /// </summary>
        public const string DisplayParesResponserCheckClose = "Display_Pares_Responser_Check_Close";

        /// <summary>
        /// ---课堂评价---报表(Display_Pares_Responser_Report)
        /// </summary>
        public const string DisplayParesResponserReport = "Display_Pares_Responser_Report";

        /// <summary>
        /// ---课堂评价---报表--保存本地(Display_Pares_Responser_Report_Save)
        /// </summary>
        public const string DisplayParesResponserReportSave = "Display_Pares_Responser_Report_Save";

        /// <summary>
        /// ---课堂评价---报表--重走全流程(Display_Pares_Responser_Report_Retry)
        /// </summary>
        public const string DisplayParesResponserReportRetry = "Display_Pares_Responser_Report_Retry";

        /// <summary>
        /// ---课堂评价---报表--关闭(Display_Pares_Responser_Report_Close)
        /// </summary>
        public const string DisplayParesResponserReportClose = "Display_Pares_Responser_Report_Close";

        #endregion

        #region 添加手写板挂件HallMonitor上报需求
        #region 手写板挂件
        /// <summary>
        /// 手写板挂件-上拉图标(Display_Toolbar_Tools_Subject_Paint_Pushup)
        /// </summary>
        public const string DisplayToolbarToolsSubjectPaintPushup = "Display_Toolbar_Tools_Subject_Paint_Pushup";
        /// <summary>
        /// 手写板挂件-设置(Display_Toolbar_Tools_Subject_Paint_Setting)
        /// </summary>
        public const string DisplayToolbarToolsSubjectPaintSetting = "Display_Toolbar_Tools_Subject_Paint_Setting";
        /// <summary>
        /// 手写板挂件-保存(Display_Toolbar_Tools_Subject_Paint_Save)
        /// </summary>
        public const string DisplayToolbarToolsSubjectPaintSave = "Display_Toolbar_Tools_Subject_Paint_Save";
        /// <summary>
        /// 手写板挂件-撤销(Display_Toolbar_Tools_Subject_Paint_Undo)
        /// </summary>
        public const string DisplayToolbarToolsSubjectPaintUndo = "Display_Toolbar_Tools_Subject_Paint_Undo";
        /// <summary>
        /// 手写板挂件-选择笔(Display_Toolbar_Tools_Subject_Paint_SelectPen)
        /// </summary>
        public const string DisplayToolbarToolsSubjectPaintSelectPen = "Display_Toolbar_Tools_Subject_Paint_SelectPen";
        /// <summary>
        /// 手写板挂件-切换粗细(Display_Toolbar_Tools_Subject_Paint_PenThickness)
        /// </summary>
        public const string DisplayToolbarToolsSubjectPaintPenThickness = "Display_Toolbar_Tools_Subject_Paint_PenThickness";
        /// <summary>
        /// 手写板挂件-调色板(Display_Toolbar_Tools_Subject_Paint_Palette)
        /// </summary>
        public const string DisplayToolbarToolsSubjectPaintPalette = "Display_Toolbar_Tools_Subject_Paint_Palette";
        /// <summary>
        /// 手写板挂件-取色器按钮(Display_Toolbar_Tools_Subject_Paint_Picker)
        /// </summary>
        public const string DisplayToolbarToolsSubjectPaintPicker = "Display_Toolbar_Tools_Subject_Paint_Picker";
        /// <summary>
        /// 手写板挂件-颜色按钮(Display_Toolbar_Tools_Subject_Paint_Color)
        /// </summary>
        public const string DisplayToolbarToolsSubjectPaintColor = "Display_Toolbar_Tools_Subject_Paint_Color";
        /// <summary>
        /// 手写板挂件-添加页(Display_Toolbar_Tools_Subject_Paint_AddPage)
        /// </summary>
        public const string DisplayToolbarToolsSubjectPaintAddPage = "Display_Toolbar_Tools_Subject_Paint_AddPage";
        /// <summary>
        /// 手写板挂件-切换页(Display_Toolbar_Tools_Subject_Paint_TurnPage)
        /// </summary>
        public const string DisplayToolbarToolsSubjectPaintTurnPage = "Display_Toolbar_Tools_Subject_Paint_TurnPage";
        #endregion
        #endregion

        #region 在编辑状态中添加科学实验室HallMonitor上报需求

        #region 尺规挂件
        /// <summary>
        /// 显示状态-尺规挂件-选中(Display_Element_Subtool_RulerCompass)
        /// </summary>
        public const string DisplayElementSubtoolRulerCompass = "Display_Element_Subtool_RulerCompass";

        /// <summary>
        /// 显示状态-元素挂件-科学工具-点击切换到直尺(Display_Element_Subtool_Mathtool_Ruler)
        /// </summary>
        public const string DisplayElementSubtoolMathtoolRuler = "Display_Element_Subtool_Mathtool_Ruler";
        /// <summary>
        /// 显示状态-元素挂件-科学工具-点击切换到圆规(Display_Element_Subtool_Mathtool_Compass)
        /// </summary>
        public const string DisplayElementSubtoolMathtoolCompass = "Display_Element_Subtool_Mathtool_Compass";

        /// <summary>
        /// 显示状态-元素挂件-科学工具-直尺-开启绘图功能(Display_Element_Subtool_Mathtool_Ruler_Draw)
        /// </summary>
        public const string DisplayElementSubtoolMathtoolRulerDraw = "Display_Element_Subtool_Mathtool_Ruler_Draw";

        /// <summary>
        /// 显示状态-元素挂件-科学工具-圆规-开启绘图功能(Display_Element_Subtool_Mathtool_Compass_Draw)
        /// </summary>
        public const string DisplayElementSubtoolMathtoolCompassDraw = "Display_Element_Subtool_Mathtool_Compass_Draw";
        #endregion
        #endregion
        #endregion
        #endregion

        #region 云端用户体系登录窗口 页面操作
        /// <summary>
        /// 登录窗口-最小化按钮(接口：Editing_Login_Window_Minimize)
        /// </summary>
        public const string EditingLoginWindowMinimize = "Editing_Login_Window_Minimize";
        /// <summary>
        /// 登录窗口-关闭按钮(接口：Editing_Login_Window_Close)
        /// </summary>
        public const string EditingLoginWindowClose = "Editing_Login_Window_Close";
        /// <summary>
        /// 登录窗口-跳转到编辑状态（接口：Editing_Login_Window_Open）
        /// </summary>
        public const string EditingLoginWindowOpen = "Editing_Login_Window_Open";
        /// <summary>
        /// 登录窗口-跳转到直播窗口（接口：Editing_Login_Window_Live）
        /// </summary>
        public const string EditingLoginWindowLive = "Editing_Login_Window_Live";
        /// <summary>
        /// 登录窗口-个性化轮播（接口：Editing_Login_Window_Carousel）
        /// </summary>
        public const string EditingLoginWindowCarousel = "Editing_Login_Window_Carousel";

        /// <summary>
        /// 登录窗口-账号登录-忘记密码（接口：Editing_Login_Account_ForgetPassword）
        /// </summary>
        public const string EditingLoginAccountForgetPassword = "Editing_Login_Account_ForgetPassword";
        /// <summary>
        /// 登录窗口-账号登录-忘记密码-验证码（接口：Editing_Login_Account_Forget_VerifyCode）
        /// </summary>
        public const string EditingLoginAccountForgetVerifyCode = "Editing_Login_Account_Forget_VerifyCode";
        /// <summary>
        /// 登录窗口-账号登录-忘记密码-下一步按钮（接口：Editing_Login_Account_Forget_Next）
        /// </summary>
        public const string EditingLoginAccountForgetNext = "Editing_Login_Account_Forget_Next";
        /// <summary>
        /// 登录窗口-账号登录-忘记密码-重置按钮（接口：Editing_Login_Account_Forget_Reset）
        /// </summary>
        public const string EditingLoginAccountForgetReset = "Editing_Login_Account_Forget_Reset";
        /// <summary>
        /// 登录窗口-账号登录-忘记密码-返回按钮（接口：Editing_Login_Account_Forget_Back）
        /// </summary>
        public const string EditingLoginAccountForgetBack = "Editing_Login_Account_Forget_Back";
        /// <summary>
        /// 登录窗口-账号登录-去注册（接口：Editing_Login_Account_GotoRegister）
        /// </summary>
        public const string EditingLoginAccountGotoRegister = "Editing_Login_Account_GotoRegister";
        /// <summary>
        /// 登录窗口-账号登录-去注册-验证码（接口：Editing_Login_Account_Register_VerifyCode）
        /// </summary>
        public const string EditingLoginAccountRegisterVerifyCode = "Editing_Login_Account_Register_VerifyCode";
        /// <summary>
        /// 登录窗口-账号登录-去注册-返回按钮（接口：Editing_Login_Account_Register_Back）
        /// </summary>
        public const string EditingLoginAccountRegisterBack = "Editing_Login_Account_Register_Back";
        /// <summary>
        /// 登录窗口-账号登录-去注册-重置（接口：Editing_Login_Account_Register_Reset）
        /// </summary>
        public const string EditingLoginAccountRegisterReset = "Editing_Login_Account_Register_Reset";
        /// <summary>
        /// 登录窗口-账号登录-去注册-下一步（接口：Editing_Login_Account_Register_Next）
        /// </summary>
        public const string EditingLoginAccountRegisterNext = "Editing_Login_Account_Register_Next";
        /// <summary>
        /// 登录窗口-账号登录-去注册-提交申请（接口：Editing_Login_Account_Register_Commit）
        /// </summary>
        public const string EditingLoginAccountRegisterCommit = "Editing_Login_Account_Register_Commit";
        /// <summary>
        /// 登录窗口-账号登录-登录按钮（接口：Editing_Login_Account_Login）
        /// </summary>
        public const string EditingLoginAccountLogin = "Editing_Login_Account_Login";
        /// <summary>
        /// 登录窗口-快捷连接登录-登录按钮（接口：Editing_Login_QuickConnectionLogin）
        /// </summary>
        public const string EditingLoginQuickConnectionLogin = "Editing_Login_QuickConnectionLogin";
        /// <summary>
        /// 登录窗口-账号登录-删除账号（接口：Editing_Login_Account_Delete）
        /// </summary>
        public const string EditingLoginAccountDelete = "Editing_Login_Account_Delete";


        /// <summary>
        /// 登录窗口-扫码注册-注册成功（接口：Editing_Login_QRCode_Succeed）
        /// </summary>
        public const string EditingLoginQRCodeSucceed = "Editing_Login_QRCode_Succeed";
        /// <summary>
        /// 登录窗口-扫码注册-Loding（接口：Editing_Login_QRCode_Loding）
        /// </summary>
        public const string EditingLoginQRCodeLoding = "Editing_Login_QRCode_Loding";
        /// <summary>
        /// 登录窗口-扫码注册-返回（接口：Editing_Login_QRCode_Waiting）
        /// </summary>
        public const string EditingLoginQRCodeWaiting = "Editing_Login_QRCode_Waiting";

        /// <summary>
        /// 登录窗口-关闭按钮 （接口：Display_Login_Window_Close）
        /// </summary>
        public const string DisplayLoginWindowClose = "Display_Login_Window_Close";
        /// <summary>
        /// 登录窗口-跳转到编辑状态（接口：Display_Login_Window_Open）
        /// </summary>
        public const string DisplayLoginWindowOpen = "Display_Login_Window_Open";
        /// <summary>
        /// 登录窗口-跳转到直播窗口（接口：Display_Login_Window_Live）
        /// </summary>
        public const string DisplayLoginWindowLive = "Display_Login_Window_Live";
        /// <summary>
        /// 登录窗口-账号登录-扫码注册 （接口：Display_Login_Account_QRRegister）
        /// </summary>
        public const string DisplayLoginAccountQRRegister = "Display_Login_Account_QRRegister";
        /// <summary>
        /// 登录窗口-账号登录-扫码注册-返回（接口：Display_Login_Account_QRRegister_Back）
        /// </summary>
        public const string DisplayLoginAccountQRRegisterBack = "Display_Login_Account_QRRegister_Back";

        /// <summary>
        /// 登录窗口-账号登录-选择已登录账号 （接口：Display_Login_Account_UsbDiskGrid_Back）
        /// </summary>
        public const string DisplayLoginAccountUsbDiskBack = "Display_Login_Account_UsbDiskGrid_Back";
        /// <summary>
        /// 登录窗口-账号登录-登录 （接口：Display_Login_Account_Login）
        /// </summary>
        public const string DisplayLoginAccountLogin = "Display_Login_Account_Login";
        /// <summary>
        /// 登录窗口-账号登录-登录下拉面板打开模式-点击下拉框选择账号（接口：Display_Login_Account_Switch）
        /// </summary>
        public const string DisplayLoginAccountSwitch = "Display_Login_Account_Switch";
        /// <summary>
        /// 登录窗口-账号登录-登录下拉面板打开模式-点击删除按钮（接口：Display_Login_Account_Delete）
        /// </summary>
        public const string DisplayLoginAccountDelete = "Display_Login_Account_Delete";
        /// <summary>
        /// 登录窗口-账号登录-登录-下拉按钮（接口：Display_Login_Account_Choose）
        /// </summary>
        public const string DisplayLoginAccountChoose = "Display_Login_Account_Choose";
        /// <summary>
        /// 登录窗口-账号登录-登录-点击添加账号（接口：Display_Login_Account_Add）
        /// </summary>
        public const string DisplayLoginAccountAdd = "Display_Login_Account_Add";
        /// <summary>
        /// 登录窗口-快捷连接登录（接口：Display_Login_QuickConnectionLogin）
        /// </summary>
        public const string DisplayLoginQuickConnectionLogin = "Display_Login_QuickConnectionLogin";
        /// <summary>
        /// 登录窗口-快捷连接登录-点击图标选择账号登录（接口：Display_Login_QuickConnectionLogin_Choose）
        /// </summary>
        public const string DisplayLoginQuickConnectionLoginChoose = "Display_Login_QuickConnectionLogin_Choose";
        /// <summary>
        /// 登录窗口-扫码注册-注册成功（接口：Display_Login_QRCode_Succeed）
        /// </summary>
        public const string DisplayLoginQRCodeSucceed = "Display_Login_QRCode_Succeed";
        /// <summary>
        /// 登录窗口-扫码注册-Loding（接口：Display_Login_QRCode_Loding）
        /// </summary>
        public const string DisplayLoginQRCodeLoding = "Display_Login_QRCode_Loding";
        /// <summary>
        /// 登录窗口-扫码注册-返回（接口：Display_Login_QRCode_Waiting）
        /// </summary>
        public const string DisplayLoginQRCodeWaiting = "Display_Login_QRCode_Waiting";
        #endregion

        #region Login展示：二维码扫码登录
        /// <summary>
        /// 接口值: Login_QRCode
        /// </summary>
        public const string LoginQRCode = "Login_QRCode";
        /// <summary>
        /// 接口值: Login_QRCode_Loding
        /// </summary>
        public const string LoginQRCodeLoding = "Login_QRCode_Loding";
        /// <summary>
        /// 接口值: Login_QRCode_Refresh
        /// </summary>
        public const string LoginQRCodeRefresh = "Login_QRCode_Refresh";
        /// <summary>
        /// 接口值: Login_QRCode_Waiting
        /// </summary>
        public const string LoginQRCodeWaiting = "Login_QRCode_Waiting";
        /// <summary>
        /// 接口值: Login_QRCode_Waiting_Back
        /// </summary>
        public const string LoginQRCodeWaitingBack = "Login_QRCode_Waiting_Back";
        /// <summary>
        /// 接口值: Login_QRCode_Succeed
        /// </summary>
        public const string LoginQRCodeSucceed = "Login_QRCode_Succeed";
        #endregion

        #region 云端云服务窗口页面操作
        /// <summary>
        /// 编辑-窗口-云端-最小化（接口：Editing_Cloud_Window_Minimize）
        /// </summary>
        public const string EditingCloudWindowMinimize = "Editing_Cloud_Window_Minimize";
        /// <summary>
        /// 编辑-窗口-云端-关闭（接口：Editing_Cloud_Window_Close）
        /// </summary>
        public const string EditingCloudWindowClose = "Editing_Cloud_Window_Close";


        /// <summary>
        /// 编辑-窗口-云端-快连（接口：Editing_Cloud_Window_QuickConnection）
        /// </summary>
        public const string EditingCloudWindowQuickConnection = "Editing_Cloud_Window_QuickConnection";
        /// <summary>
        /// 编辑-窗口-云端-快速连接-制作（接口：Editing_Cloud_Window_QuickConnection_Make）
        /// </summary>
        public const string EditingCloudWindowQuickConnectionMake = "Editing_Cloud_Window_QuickConnection_Make";
        /// <summary>
        /// 编辑-窗口-云端-快连删除（接口：Editing_Cloud_Window_QuickConnection_Delete）
        /// </summary>
        public const string EditingCloudWindowQuickConnectionDelete = "Editing_Cloud_Window_QuickConnection_Delete";
        /// <summary>
        /// 编辑-窗口-云端-快连制作成功-“知道啦”（接口：Editing_Cloud_Window_QuickConnection_Roger）
        /// </summary> 
        public const string EditingCloudWindowQuickConnectionRoger = "Editing_Cloud_Window_QuickConnection_Roger";

        /// <summary>
        /// This field has no summary, unlike the quick-connection keys above it.
        /// "Editing_Cloud_Window_QuickConnection" is a prefix of this value and of the Make, Delete
        /// and Roger values, so a StartsWith count on the base key includes all four sub-actions.
        /// </summary>
        public const string EditingCloudWindowQuickConnectionClose = "Editing_Cloud_Window_QuickConnection_Close";
        /// <summary>
        /// 编辑-窗口-云端-用户中心（接口：Editing_Cloud_Window_UserCenter）
        /// </summary>
        public const string EditingCloudWindowUserCenter = "Editing_Cloud_Window_UserCenter";

        /// <summary>
        /// 编辑-窗口-云端-用户中心-角标（接口：Editing_Cloud_Window_User_Identity）
        /// </summary>
        public const string EditingCloudWindowUserIdentity = "Editing_Cloud_Window_User_Identity";

        /// <summary>
        /// 编辑-窗口-云端-用户中心-账户信息（接口：Editing_Cloud_Window_User_AccountInfo）
        /// </summary>
        public const string EditingCloudWindowUserAccountInfo = "Editing_Cloud_Window_User_AccountInfo";

        /// <summary>
        /// 编辑-窗口-云端-用户中心-退出登录（接口：Editing_Cloud_Window_User_Logout）
        /// </summary>
        public const string EditingCloudWindowUserLogout = "Editing_Cloud_Window_User_Logout";
        /// <summary>
        /// 编辑-窗口-云端-同级创建课堂分享-分享好友（接口：Editing_Cloud_Task_Up_Share）
        /// </summary>
        public const string EditingCloudTaskUpShare = "Editing_Cloud_Task_Up_Share";
        /// <summary>
        /// 编辑-窗口-云端-同级创建课堂分享-保存（接口：Editing_Cloud_Task_Up_Save）
        /// </summary>
        public const string EditingCloudTaskUpSave = "Editing_Cloud_Task_Up_Save";
        /// <summary>
        /// 编辑-窗口-云端-同级创建课堂分享-关闭（接口：Editing_Cloud_Task_Up_Close）
        /// </summary>
        public const string EditingCloudTaskUpClose = "Editing_Cloud_Task_Up_Close";

        /// <summary>
        /// 编辑-窗口-云端-显示等级面板（接口：Editing_Cloud_Window_Level）
        /// </summary>
        public const string EditingCloudWindowLevel = "Editing_Cloud_Window_Level";

        /// <summary>
        /// 编辑-窗口-云端-跳转到编辑状态（接口：Editing_Cloud_Window_Open）
        /// </summary>
        public const string EditingCloudWindowOpen = "Editing_Cloud_Window_Open";

        /// <summary>
        /// 编辑-窗口-云端-跳转到直播窗口（接口：Editing_Cloud_Window_Live）
        /// </summary>
        public const string EditingCloudWindowLive = "Editing_Cloud_Window_Live";
        
        /// <summary>
        /// 编辑-窗口-云端-Tab切换（接口：Editing_Cloud_Window_Tab）
        /// </summary>
        public const string EditingCloudWindowTab = "Editing_Cloud_Window_Tab";

        /// <summary>
        /// 编辑-窗口-云端-新规课件-创建新课件（接口：Editing_Cloud_Create）
        /// </summary>
        public const string EditingCloudCreate = "Editing_Cloud_Create";

        /// <summary>
        /// 编辑-窗口-云端-新规课件-导入PPT（接口：Editing_Cloud_Import_PPT）
        /// </summary>
        public const string EditingCloudImportPPT = "Editing_Cloud_Import_PPT";

        /// <summary>
        /// 编辑-窗口-云端-新规课件-导入PPT（接口：Editing_Cloud_Create_ImportPPT）
        /// </summary>
        public const string EditingCloudCreateImportPPT = "Editing_Cloud_Create_ImportPPT";

        /// <summary>
        /// 编辑-窗口-云端-新规课件-重命名（接口：Editing_Cloud_Create_Rename）
        /// </summary>
        public const string EditingCloudCreateRename = "Editing_Cloud_Create_Rename";

        /// <summary>
        /// 编辑-窗口-云端-新规课件-选择模板（接口：Editing_Cloud_Select_Template）
        /// </summary>
        public const string EditingCloudSelectTemplate = "Editing_Cloud_Select_Template";

        /// <summary>
        /// 编辑-窗口-云端-新规课件-点击返回按钮（接口：Editing_Cloud_Create_Back）
        /// </summary>
        public const string EditingCloudCreateBack = "Editing_Cloud_Create_Back";

        /// <summary>
        /// 编辑-窗口-云端-新规课件-确定新建课件按钮（接口：Editing_Cloud_Create_New）
        /// </summary>
        public const string EditingCloudCreatenew = "Editing_Cloud_Create_New";
        /// <summary>
        /// 编辑-窗口-课件列表加载中（Editing_Cloud_List_Loading）
        /// </summary>
        public const string EditingCloudListLoading = "Editing_Cloud_List_Loading";
        /// <summary>
        /// 编辑-窗口-课件列表加载中-断网中（Editing_Cloud_List_Loading_Error）
        /// </summary>
        public const string EditingCloudListLoadingError = "Editing_Cloud_List_Loading_Error";
        /// <summary>
        /// 编辑-窗口-课件列表-下载课件（接口：Editing_Cloud_List_Download）
        /// </summary>
        public const string EditingCloudListDownload = "Editing_Cloud_List_Download";

        /// <summary>
        /// 编辑-窗口-课件列表-重命名（接口：Editing_Cloud_List_Rename）
        /// </summary>
        public const string EditingCloudListRename = "Editing_Cloud_List_Rename";

        /// <summary>
        /// 编辑-窗口-课件列表-删除（接口：Editing_Cloud_List_Delete）
        /// </summary>
        public const string EditingCloudListDelete = "Editing_Cloud_List_Delete";

        /// <summary>
        /// 编辑-窗口-课件列表-课件打开编辑状态（接口：Editing_Cloud_List_Courseware_Open）
        /// </summary>
        public const string EditingCloudListCoursewareOpen = "Editing_Cloud_List_Courseware_Open";

        /// <summary>
        /// 编辑-窗口-云端-云端任务-加载中（接口：Editing_Cloud_Task_Loading）
        /// </summary>
        public const string EditingCloudTaskLoading = "Editing_Cloud_Task_Loading";

        /// <summary>
        /// 编辑-窗口-云端-教师培训服务-开始培训（接口：Editing_Cloud_Window_Training_Start）
        /// </summary>
        public const string EditingCloudWindowTrainingStart = "Editing_Cloud_Window_Training_Start";

        /// <summary>
        /// 编辑-窗口-云端-教师培训服务-关闭（接口：Editing_Cloud_Window_Training_Close）
        /// </summary>
        public const string EditingCloudWindowTrainingClose = "Editing_Cloud_Window_Training_Close";


        /// <summary>
        /// 基础数据-编辑状态-文件-打开课件（接口：Open_Courseware）
        /// </summary>
        public const string OpenCourseware = "Open_Courseware";

        /// <summary>
        /// 显示-云端云服务-打开-取消（接口：Cloud_List_Open_Cancel）
        /// </summary>
        public const string CloudListOpenCancel = "Cloud_List_Open_Cancel";

        /// <summary>
        /// 云端-课件列表-新建分组（接口值：Display_Cloud_Group_Create）
        /// 云端-课件列表-点击新建分组
        /// </summary>
        public const string DisplayCloudGroupCreate = "Display_Cloud_Group_Create";

        /// <summary>
        /// 云端-课件列表-新建分组（接口值：Editing_Cloud_Group_Create）
        /// 云端-课件列表-点击新建分组
        /// </summary>
        public const string EditingCloudGroupCreate = "Editing_Cloud_Group_Create";

        /// <summary>
        /// 云端-课件列表-重命名分组（接口值：Display_Cloud_Group_Rename）
        /// 云端-课件列表-点击重命名分组
        /// </summary>
        public const string DisplayCloudGroupRename = "Display_Cloud_Group_Rename";

        /// <summary>
        /// 云端-课件列表-重命名分组（接口值：Editing_Cloud_Group_Rename）
        /// 云端-课件列表-点击重命名分组
        /// </summary>
        public const string EditingCloudGroupRename = "Editing_Cloud_Group_Rename";

        /// <summary>
        /// 云端-课件列表-分组-更多（接口值：Display_Cloud_Group_More）
        /// 云端-课件列表-分组-更多
        /// </summary>
        public const string DisplayCloudGroupMore = "Display_Cloud_Group_More";

        /// <summary>
        /// 云端-课件列表-分组-更多（接口值：Editing_Cloud_Group_More）
        /// 云端-课件列表-分组-更多
        /// </summary>
        public const string EditingCloudGroupMore = "Editing_Cloud_Group_More";

        /// <summary>
        /// 云端-课件列表-分组-更多-删除（接口值：Display_Cloud_Group_More_Delete）
        /// 云端-课件列表-分组-更多-删除
        /// </summary>
        public const string DisplayCloudGroupMoreDelete = "Display_Cloud_Group_More_Delete";

        /// <summary>
        /// 云端-课件列表-分组-更多-删除（接口值：Editing_Cloud_Group_More_Delete）
        /// 云端-课件列表-分组-更多-删除
        /// </summary>
        public const string EditingCloudGroupMoreDelete = "Editing_Cloud_Group_More_Delete";

        /// <summary>
        /// 云端-课件列表-分组-打开（接口值：Display_Cloud_Group_Open）
        /// 云端-课件列表-分组-打开
        /// </summary>
        public const string DisplayCloudGroupOpen = "Display_Cloud_Group_Open";

        /// <summary>
        /// 云端-课件列表-分组-打开（接口值：Editing_Cloud_Group_Open）
        /// 云端-课件列表-分组-打开
        /// </summary>
        public const string EditingCloudGroupOpen = "Editing_Cloud_Group_Open";

        /// <summary>
        /// 云端-按钮-编辑（接口值：Display_Cloud_Window_Edit）
        /// 云端-按钮-编辑
        /// </summary>
        public const string DisplayCloudWindowEdit = "Display_Cloud_Window_Edit";

        /// <summary>
        /// 云端-按钮-编辑（接口值：Editing_Cloud_Window_Edit）
        /// 云端-按钮-编辑
        /// </summary>
        public const string EditingCloudWindowEdit = "Editing_Cloud_Window_Edit";

        /// <summary>
        /// 云端-按钮-编辑-删除（接口值：Display_Cloud_Window_Edit_Delete）
        /// 云端-按钮-编辑-删除
        /// </summary>
        public const string DisplayCloudWindowEditDelete = "Display_Cloud_Window_Edit_Delete";

        /// <summary>
        /// 云端-按钮-编辑-删除（接口值：Editing_Cloud_Window_Edit_Delete）
        /// 云端-按钮-编辑-删除
        /// </summary>
        public const string EditingCloudWindowEditDelete = "Editing_Cloud_Window_Edit_Delete";

        /// <summary>
        /// 云端-按钮-编辑-全选（接口值：Display_Cloud_Window_Edit_SelectAll）
        /// 云端-按钮-编辑-全选
        /// </summary>
        public const string DisplayCloudWindowEditSelectAll = "Display_Cloud_Window_Edit_SelectAll";

        /// <summary>
        /// 云端-按钮-编辑-全选（接口值：Editing_Cloud_Window_Edit_SelectAll）
        /// 云端-按钮-编辑-全选
        /// </summary>
        public const string EditingCloudWindowEditSelectAll = "Editing_Cloud_Window_Edit_SelectAll";

        /// <summary>
        /// 云端-课件列表-更多（接口值：Display_Cloud_List_More）
        /// 云端-课件列表-更多
        /// </summary>
        public const string DisplayCloudListMore = "Display_Cloud_List_More";

        /// <summary>
        /// 云端-课件列表-更多（接口值：Editing_Cloud_List_More）
        /// 云端-课件列表-更多
        /// </summary>
        public const string EditingCloudListMore = "Editing_Cloud_List_More";

        /// <summary>
        /// 云端-课件列表-打开课件（接口值：Display_Cloud_List_Open）
        /// 云端-课件列表-打开课件
        /// </summary>
        public const string DisplayCloudListOpen = "Display_Cloud_List_Open";

        /// <summary>
        /// 云端-课件列表-打开课件（接口值：Editing_Cloud_List_Open）
        /// 云端-课件列表-打开课件
        /// </summary>
        public const string EditingCloudListOpen = "Editing_Cloud_List_Open";

        /// <summary>
        /// 云端-课件列表-拖拽（接口值：Display_Cloud_List_Drag）
        /// 云端-课件列表-拖拽
        /// </summary>
        public const string DisplayCloudListDrag = "Display_Cloud_List_Drag";

        /// <summary>
        /// 云端-课件列表-拖拽（接口值：Editing_Cloud_List_Drag）
        /// 云端-课件列表-拖拽
        /// </summary>
        public const string EditingCloudListDrag = "Editing_Cloud_List_Drag";

        /// <summary>
        /// 云端-课件列表-下载更新课件去直播（接口值：Display_Cloud_Window_MoveTo_Live）
        /// 云端-课件列表-下载更新课件去直播
        /// </summary>
        public const string DisplayCloudWindowMoveToLive = "Display_Cloud_Window_MoveTo_Live";

        /// <summary>
        /// 云端-课件列表-下载更新课件去直播（接口值：Editing_Cloud_Window_MoveTo_Live）
        /// 云端-课件列表-下载更新课件去直播
        /// </summary>
        public const string EditingCloudWindowMoveToLive = "Editing_Cloud_Window_MoveTo_Live";

        /// <summary>
        /// 云端-课件列表-课件-选中（接口值：Display_Cloud_Window_Select）
        /// 云端-课件列表-课件-选中
        /// </summary>
        public const string DisplayCloudWindowSelect = "Display_Cloud_Window_Select";

        /// <summary>
        /// 云端-课件列表-课件-选中（接口值：Editing_Cloud_Window_Select）
        /// 云端-课件列表-课件-选中
        /// </summary>
        public const string EditingCloudWindowSelect = "Editing_Cloud_Window_Select";

        /// <summary>
        /// 云端-课件列表-更多-移动（接口值：Editing_Cloud_Courseware_MoveTo）
        /// 云端-课件列表-更多-移动
        /// </summary>
        public const string EditingCloudCoursewareMoveTo = "Editing_Cloud_Courseware_MoveTo";

        /// <summary>
        /// 云端-课件列表-更多-移动（接口值：Editing_Cloud_Group_MoveTo）
        /// 云端-课件列表-更多-移动
        /// </summary>
        public const string EditingCloudGroupMoveTo = "Editing_Cloud_Group_MoveTo";
        #endregion

        #region 编辑状态-颜色选择器中的自定义颜色挂件(开始)
        /// <summary>
        /// 编辑-启动自定义颜色挂件（Editing_MoreColorWindow_entry）
        /// </summary>
        public const string EditingMoreColorWindowentry = "Editing_MoreColorWindow_entry";
        /// <summary>
        /// 编辑-自定义颜色挂件中圆盘滑块-拖动事件（Editing_MoreColorWindow_ColorCircleThumb_Drag）
        /// </summary>
        public const string EditingMoreColorWindowColorCircleThumbDrag = "Editing_MoreColorWindow_ColorCircleThumb_Drag";
        /// <summary>
        /// 编辑-自定义颜色挂件中圆盘滑块-点击事件（Editing_MoreColorWindow_ColorCircleThumb_Pick）
        /// </summary> 
        public const string EditingMoreColorWindowColorCircleThumbPick = "Editing_MoreColorWindow_ColorCircleThumb_Pick";
        /// <summary>
        /// 编辑-自定义颜色挂件中亮度滑块-拖动事件（Editing_MoreColorWindow_BrightnessSlider_Drag）
        /// </summary> 
        public const string EditingMoreColorWindowBrightnessSliderDrag = "Editing_MoreColorWindow_BrightnessSlider_Drag";
        /// <summary>
        /// 编辑-自定义颜色挂件中亮度滑块-点击事件（Editing_MoreColorWindow_BrightnessSlider_Pick）
        /// </summary>
        public const string EditingMoreColorWindowBrightnessSliderPick = "Editing_MoreColorWindow_BrightnessSlider_Pick";
        /// <summary>
        /// 编辑-自定义颜色挂件中点击预览区颜色-点击事件（Editing_MoreColorWindow_PickColor）
        /// </summary>
        public const string EditingMoreColorWindowPickColor = "Editing_MoreColorWindow_PickColor";

        /// <summary>
        /// 编辑-自定义颜色挂件中应用按钮-点击事件（Editing_MoreColorWindow_ApplyButton）
        /// </summary>
        public const string EditingMoreColorWindowApplyButton = "Editing_MoreColorWindow_ApplyButton";
        #endregion

        #region 媒体插入文件浏览器
        /// <summary>
        /// 编辑-媒体插入文件浏览器-入口（接口：Editing_FileExplorer_Open）
        /// </summary>
        public const string EditingFileExplorerOpen = "Editing_FileExplorer_Open";
        /// <summary>
        /// 编辑-媒体插入文件浏览器-插入（接口：Editing_FileExplorer_Insert）
        /// </summary>
        public const string EditingFileExplorerInsert = "Editing_FileExplorer_Insert";
        /// <summary>
        /// 编辑-媒体插入文件浏览器-切换类型（接口：Editing_FileExplorer_View）
        /// </summary>
        public const string EditingFileExplorerView = "Editing_FileExplorer_View";
        /// <summary>
        /// 编辑-媒体插入文件浏览器-过滤文件（接口：Editing_FileExplorer_Filter）
        /// </summary>
        public const string EditingFileExplorerFilter = "Editing_FileExplorer_Filter";
        /// <summary>
        /// 编辑-媒体插入文件浏览器-返回上一级（接口：Editing_FileExplorer_Back）
        /// </summary>
        public const string EditingFileExplorerBack = "Editing_FileExplorer_Back";
        /// <summary>
        /// 编辑-媒体插入文件浏览器-调转目录（接口：Editing_FileExplorer_Breadcrumb）
        /// </summary>
        public const string EditingFileExplorerBreadcrumb = "Editing_FileExplorer_Breadcrumb";
        /// <summary>
        /// 编辑-媒体插入文件浏览器-系统目录（接口：Editing_FileExplorer_SystemRoot）
        /// </summary>
        public const string EditingFileExplorerSystemRoot = "Editing_FileExplorer_SystemRoot";
        /// <summary>
        /// 编辑-媒体插入文件浏览器-刷新（接口：Editing_FileExplorer_Refresh）
        /// </summary>
        public const string EditingFileExplorerRefresh = "Editing_FileExplorer_Refresh";

        /// <summary>
        /// 显示-媒体插入文件浏览器-入口（接口：Display_FileExplorer_Open）
        /// </summary>
        public const string DisplayFileExplorerOpen = "Display_FileExplorer_Open";
        /// <summary>
        /// 显示-媒体插入文件浏览器-退出（接口：Display_FileExplorer_Close）
        /// </summary>
        public const string DisplayFileExplorerClose = "Display_FileExplorer_Close";
        /// <summary>
        /// 显示-媒体插入文件浏览器-插入（接口：Display_FileExplorer_Insert）
        /// </summary>
        public const string DisplayFileExplorerInsert = "Display_FileExplorer_Insert";
        /// <summary>
        /// 显示-媒体插入文件浏览器-切换类型（接口：Display_FileExplorer_View）
        /// </summary>
        public const string DisplayFileExplorerView = "Display_FileExplorer_View";
        /// <summary>
        /// 显示-媒体插入文件浏览器-过滤文件（接口：Display_FileExplorer_Filter）
        /// </summary>
        public const string DisplayFileExplorerFilter = "Display_FileExplorer_Filter";
        /// <summary>
        /// 显示-媒体插入文件浏览器-返回上一级（接口：Display_FileExplorer_Back）
        /// </summary>
        public const string DisplayFileExplorerBack = "Display_FileExplorer_Back";
        /// <summary>
        /// 显示-媒体插入文件浏览器-调转目录（接口：Display_FileExplorer_Breadcrumb）
        /// </summary>
        public const string DisplayFileExplorerBreadcrumb = "Display_FileExplorer_Breadcrumb";
        /// <summary>
        /// 显示-媒体插入文件浏览器-系统目录（接口：Display_FileExplorer_SystemRoot）
        /// </summary>
        public const string DisplayFileExplorerSystemRoot = "Display_FileExplorer_SystemRoot";
        /// <summary>
        /// 显示-媒体插入文件浏览器-打开我的电脑（接口：Display_FileExplorer_UdiskOpen）
        /// </summary>
        public const string DisplayFileExplorerUdiskOpen = "Display_FileExplorer_UdiskOpen";
        /// <summary>
        /// 显示-媒体插入文件浏览器-插入文件类型（接口：Display_FileExplorer_InsetFileType）
        /// </summary>
        public const string DisplayFileExplorerInsetFileType = "Display_FileExplorer_InsetFileType";
        /// <summary>
        /// 显示-媒体插入文件浏览器-刷新（接口：Display_FileExplorer_Refresh）
        /// </summary>
        public const string DisplayFileExplorerRefresh = "Display_FileExplorer_Refresh";
        #endregion

        #region 编辑状态Element右键菜单
        /// <summary>
        /// 启动上拉4个Element的右键菜单时接口(Display_Element_ContextMenu_Top)
        /// </summary>
        public const string DisplayElementContextMenuTop = "Display_Element_ContextMenu_Top";
        /// <summary>
        /// 启动上拉4个Element的右键菜单--克隆图标时接口(Display_Element_ContextMenu_Clone)
        /// </summary>
        public const string DisplayElementContextMenuClone = "Display_Element_ContextMenu_Clone";
        /// <summary>
        /// 启动上拉4个Element的右键菜单--剪贴图标时接口(Display_Element_ContextMenu_Clipping)
        /// </summary>
        public const string DisplayElementContextMenuClipping = "Display_Element_ContextMenu_Clipping";
        /// <summary>
        /// 启动上拉4个Element的右键菜单--导出png图标时接口(Display_Element_ContextMenu_Export)
        /// </summary>
        public const string DisplayElementContextMenuExport = "Display_Element_ContextMenu_Export";
        #endregion

        #region 编辑状态快捷键功能
        /// <summary>
        /// 编辑-启动快捷键功能-ctrl系列快捷键（button取值：复制、粘贴、撤销、重做、保存、另存为、新建页、文本框/图片/图形）
        /// </summary>
        public const string EditingShortcutFunCtrl = "Editing_ShortcutFun_Ctrl";
        /// <summary>
        /// 编辑-启动快捷键功能-shift系列快捷键（button取值：排列、撤销、Redo、保存、切换、完成）
        /// </summary>
        public const string EditingShortcutFunShift = "Editing_ShortcutFun_Shift";
        /// <summary>
        /// 编辑-启动快捷键功能-alt系列快捷键（button取值：播放、替换、截图、上/下/左/右）
        /// </summary>
        public const string EditingShortcutFunAlt = "Editing_ShortcutFun_Alt";
        #endregion

        #region 资源库
        /// <summary>
        /// 编辑-化学三维视频-物理性质（接口：Display_Resource_HM_Video_Physical）
        /// </summary>
        public const string DisplayResourceHMVideoPhysical = "Display_Resource_HM_Video_Physical";
        /// <summary>
        /// 编辑-化学三维视频-化学性质（接口：Display_Resource_HM_Video_Chemical）
        /// </summary>
        public const string DisplayResourceHMVideoChemical = "Display_Resource_HM_Video_Chemical";
        /// <summary>
        /// 编辑-化学三维视频-卡片点击（接口：Display_Resource_HM_Video_Select）
        /// </summary>
        public const string DisplayResourceHMVideoSelect = "Display_Resource_HM_Video_Select";
        /// <summary>
        /// 编辑-化学三维视频-更多性质（接口：Display_Resource_HM_Video_More）
        /// </summary>
        public const string DisplayResourceHMVideoMore = "Display_Resource_HM_Video_More";
        #endregion

        #region 主页更新提示信息及操作
        /// <summary>
        /// 编辑-服务-帮助-关于-立即更新(接口：About_Updatenow)
        /// </summary>
        public const string AboutUpdatenow = "About_Updatenow";
        /// <summary>
        /// 编辑-关于-立即更新-确认(接口：About_ConfirmUpdate)
        /// </summary>
        public const string AboutConfirmUpdate = "About_ConfirmUpdate";
        /// <summary>
        /// 编辑-关于-立即更新-取消(接口：About_CancelUpdate)
        /// </summary>
        public const string AboutCancelUpdate = "About_CancelUpdate";
        #endregion

        #region 快速切换账号
        /// <summary>
        /// 显示-快速切换账号显示成功(接口： Display_QuickSwitchAccount_Show)
        /// </summary>
        public const string DisplayQuickSwitchAccountShow = "Display_QuickSwitchAccount_Show";
        /// <summary>
        /// 显示-快速切换账号显示OK(接口： Display_QuickSwitchAccount_OK)
        /// </summary>
        public const string DisplayQuickSwitchAccountOK = "Display_QuickSwitchAccount_OK";
        /// <summary>
        /// 显示-快速切换账号显示Cancel(接口： Display_QuickSwitchAccount_Cancel)
        /// </summary>
        public const string DisplayQuickSwitchAccountCancel = "Display_QuickSwitchAccount_Cancel";
        #endregion
        #region 课件信息上传
        /// <summary>
        /// 显示-弹出框-资源信息完善-完成按钮(接口：Editing_UserInfoImport_Finish)
        /// </summary>
        public const string EditingUserInfoImportFinish = "Editing_UserInfoImport_Finish";
        /// <summary>
        /// 显示-弹出框-资源信息完善-以后填写按钮(接口：Editing_UserInfoImport_Later)
        /// </summary>
        public const string EditingUserInfoImportLater = "Editing_UserInfoImport_Later";
        /// <summary>
        /// 显示-课件-设置-用户反馈-上传图片(接口：Editing_Feedback_UploadPicture)
        /// </summary>
        public const string EditingFeedbackUploadPicture = "Editing_Feedback_UploadPicture";
        /// <summary>
        /// 显示-课件-设置-用户反馈-提交按钮(接口：Editing_Feedback_Submit)
        /// </summary>
        public const string EditingFeedbackSubmit = "Editing_Feedback_Submit";
        #endregion
        #region 视频播放 MP4
        /// <summary>
        /// 屏幕中心区域显示视频播放按钮(接口：Display_Element_Media_Widget_CenterPlay)
        /// </summary>
        public const string DisplayElementMediaWidgetCenterPlay = "Display_Element_Media_Widget_CenterPlay";
        #endregion
        #region 键盘文本输入
        /// <summary>
        /// This value is the only one in the class that starts with "TextInput_". It carries no
        /// "Editing_" or "Display_" segment, so filters built on those prefixes leave it out.
        /// </summary>
        public const string TextInputKeyboardTips = "TextInput_KeyboardTips";
        #endregion
        #region 视频播放
        /// <summary>
        /// The identifier and value do not match: the identifier reads "SubjectVideoInsert" and the
        /// value reads "Element_SubTool_OnlineVideo_Insert". A search for the value text in calling
        /// code does not find this field's name. The value starts with
        /// "Element_SubTool_OnlineVideo", the value of the field two lines below, so a prefix count
        /// on that key includes this insert and the close key.
        /// </summary>
        public const string SubjectVideoInsert = "Element_SubTool_OnlineVideo_Insert";
        /// <summary>
        /// 在线视频播放挂件挂件关闭（接口：Element_SubTool_OnlineVideo_Close）
        /// </summary>
        public const string ElementSubToolOnlineVideoClose = "Element_SubTool_OnlineVideo_Close";
        /// <summary>
        /// 在线视频播放挂件时的事件（接口：Element_SubTool_OnlineVideo）
        /// </summary>
        public const string ElementSubToolOnlineVideo = "Element_SubTool_OnlineVideo";
        #endregion
        #region 下载课件
        /// <summary>
        /// 移动到红色角标上（接口：Editing_Window_Download_Hover）
        /// </summary>
        public const string EditingWindowDownloadHover = "Editing_Window_Download_Hover";
        /// <summary>
        /// 删除按钮（接口：Editing_Window_Download_Hover_Delete）
        /// </summary>
        public const string EditingWindowDownloadHoverDelete = "Editing_Window_Download_Hover_Delete";
        /// <summary>
        /// 进行中课件icon（接口：Editing_Window_Download_Hover_Page）
        /// </summary>
        public const string EditingWindowDownloadHoverPage = "Editing_Window_Download_Hover_Page";
        /// <summary>
        /// 单个课件下载成功弹窗（接口：Editing_Window_Download_Finish）
        /// </summary>
        public const string EditingWindowDownloadFinish = "Editing_Window_Download_Finish";
        /// <summary>
        /// 单个课件下载失败弹窗（Editing_Window_Download_Fail）
        /// </summary>
        public const string EditingWindowDownloadFail = "Editing_Window_Download_Fail";
        /// <summary>
        /// 下载失败后重试（接口：Editing_Window_Download_Fail_Retry）
        /// </summary>
        public const string EditingWindowDownloadFailRetry = "Editing_Window_Download_Fail_Retry";
        /// <summary>
        /// 全部下载图标，若没有正在下载的课件，则此图标不显示（接口：Editing_Window_Download_Total）
        /// </summary>
        public const string EditingWindowDownloadTotal = "Editing_Window_Download_Total";
        #endregion
        #region 课程宝挂件
        /// <summary>
        /// 编辑-课程宝挂件
        /// </summary>
        public const string ElementSubToolQuestion = "Element_SubTool_Question";
        /// <summary>
        /// 插入
        /// </summary>
        public const string ElementSubToolQuestionInsert = "Element_SubTool_Question_Insert";
        /// <summary>
        /// 关闭挂件
        /// </summary>
        public const string ElementSubToolQuestionClose = "Element_SubTool_Question_Close";
        /// <summary>
        /// 全屏
        /// </summary>
        public const string ElementSubToolQuestionExpand = "Element_SubTool_Question_Expand";
        #endregion

        #region 设置窗口
        /// <summary>
        /// 关闭设置窗口(SettingWindow_Close)
        /// </summary>
        public const string SettingWindowClose = "SettingWindow_Close";

        /// <summary>
        /// 设置-绑定学校-操作按钮(Setting_BindingSchoolButton)
        /// </summary>
        public const string SettingBindingSchoolButton = "Setting_BindingSchoolButton";

        /// <summary>
        /// 设置-重启对话框-关闭对话框(Setting_RebootDialog_Close)
        /// </summary>
        public const string SettingRebooDialogClose = "Setting_RebootDialog_Close";
        #endregion

        #region 云端单课件状态
        // 课件在分享链接有效期显示好友分享交互
        public const string EditingCloudListShare = "Editing_Cloud_List_Share";

        /// <summary>
        /// "Editing_Cloud_List_Share_Friend" is a prefix of the "_Now" value two lines below. It
        /// also starts with "Editing_Cloud_List_Share", which is the start of every share key in
        /// this region, so a StartsWith count on the base share key takes in friend, link and
        /// school records too.
        /// </summary>
        public const string EditingCloudListShareFriend = "Editing_Cloud_List_Share_Friend";

        /// <summary>
        /// This value extends "Editing_Cloud_List_Share_Friend" with "_Now". The school branch
        /// below follows the same pattern with "School_Now". An ends-with test on "_Now" matches
        /// both.
        /// </summary>
        public const string EditingCloudListShareFriendNow = "Editing_Cloud_List_Share_Friend_Now";

        // 课件在接收页面分享好友接收
        public const string EditingCloudListReceive = "Editing_Cloud_List_Receive";

        /// <summary>
        /// "Editing_Cloud_List_Receive" is a prefix of this value and of the ignore value below, so
        /// a prefix count on the receive key also counts these two answers.
        /// </summary>
        public const string EditingCloudListReceiveAccept = "Editing_Cloud_List_Receive_Accept";

        /// <summary>
        /// This value pairs with accept under "Editing_Cloud_List_Receive_". Neither last segment
        /// is a prefix of the other, so a StartsWith test can separate them.
        /// </summary>
        public const string EditingCloudListReceiveIgnore = "Editing_Cloud_List_Receive_Ignore";

        // 课件在分享链接有效期显示链接分享交互（点击按钮弹出二维码分享链接）
        public const string EditingCloudListShareLink = "Editing_Cloud_List_Share_Link";
        // 课件分享链接创建中
        public const string EditingCloudListShareLinkCreate = "Editing_Cloud_List_Share_Link_Create";
        // 课件分享链接创建失败
        public const string EditingCloudListShareLinkCreateFail = "Editing_Cloud_List_Share_Link_Create_Fail";
        // 课件分享链接创建失败返回按钮
        public const string EditingCloudListShareLinkCreateBack = "Editing_Cloud_List_Share_Link_Create_Back";
        // 点击复制按钮，复制成功
        public const string EditingCloudListShareLinkCopy = "Editing_Cloud_List_Share_Link_Copy";
        // 分享课件显示二维码
        public const string EditingCloudListShareLinkQrCode = "Editing_Cloud_List_Share_Link_QRCode";
        // 分享课件显示二维码下点击复制链接
        public const string EditingCloudListShareLinkQrCodeCopy = "Editing_Cloud_List_Share_Link_QRCode_Copy";

        // 课件在分享链接有效期内显示学校共享交互
        public const string EditingCloudListShareSchool = "Editing_Cloud_List_Share_School";

        /// <summary>
        /// "Editing_Cloud_List_Share_School_Now" is a prefix of the "_Replace" value below. A
        /// StartsWith test on this key also counts the replace-confirmation records, so an exact
        /// count needs string equality.
        /// </summary>
        public const string EditingCloudListShareSchoolNow = "Editing_Cloud_List_Share_School_Now";
        // 课件在分享链接有效期内显示学校共享（班级云盘）交互已有老师分享课件的替换确认窗口（弹出新窗口）
        public const string EditingCloudListShareSchoolNowReplace = "Editing_Cloud_List_Share_School_Now_Replace";

        /// <summary>
        /// 云端点击选择教室（接口：Editing_Cloud_School）
        /// </summary>
        public const string EditingCloudSchool = "Editing_Cloud_School";
        #endregion

        #region 课堂表现挂件
        /// <summary>
        /// 课堂表现挂件-点击选择客户端类型(Display_Pares_Responser_ClassList_Open)
        /// </summary>
        public const string DisplayParesResponserClassListOpen = "Display_Pares_Responser_ClassList_Open";
        /// <summary>
        /// 课堂表现挂件-切换客户端类型关闭(Display_Pares_Responser_ClassList_Close)
        /// </summary>
        public const string DisplayParesResponserClassListClose = "Display_Pares_Responser_ClassList_Close";
        /// <summary>
        /// 课堂表现挂件-点击选择客户端类型-切换客户端类型为“云课堂”(Display_Pares_Responser_ClassList_OnlineClass)
        /// </summary>
        public const string DisplayParesResponserClassListOnlineClass = "Display_Pares_Responser_ClassList_OnlineClass";
        /// <summary>
        /// 课堂表现挂件-切换客户端类型-确定“发送客户端类型消息”(Display_Pares_Responser_ClassList_Change)
        /// </summary>
        public const string DisplayParesResponserClassListChange = "Display_Pares_Responser_ClassList_Change";
        /// <summary>
        /// 课堂表现挂件-点击选择客户端类型-切换客户端类型为“班级优化大师”(Display_Pares_Responser_ClassList_OfflineClass)
        /// </summary>
        public const string DisplayParesResponserClassListOfflineClass = "Display_Pares_Responser_ClassList_OfflineClass";
        /// <summary>
        /// 课堂表现挂件-切换客户端类型-选择“发送客户端类型消息”返回键，取消未保存操作(Display_Pares_Responser_ClassList_Back)
        /// </summary>
        public const string DisplayParesResponserClassListBack = "Display_Pares_Responser_ClassList_Back";
        /// <summary>
        /// 课堂表现挂件-切换到“班级优化大师”后，选择确定，发送客户端类型消息(Display_Pares_Responser_ClassList_OfflineClass_OK)
        /// </summary>
        public const string DisplayParesResponserClassListOfflineClassOK = "Display_Pares_Responser_ClassList_OfflineClass_OK";
        /// <summary>
        /// 课堂表现挂件-切换到“班级优化大师”后，关闭客户端类型确认窗口(Display_Pares_Responser_ClassList_OfflineClass_Change)
        /// </summary>
        public const string DisplayParesResponserClassListOfflineClassChange = "Display_Pares_Responser_ClassList_OfflineClass_Change";
        /// <summary>
        /// 课堂表现挂件-切换到“云课堂”后，选择确定，发送客户端类型消息(Display_Pares_Responser_ClassList_OnlineClass_OK)
        /// </summary>
        public const string DisplayParesResponserClassListOnlineClassOK = "Display_Pares_Responser_ClassList_OnlineClass_OK";
        /// <summary>
        /// 课堂表现挂件-切换到“云课堂”后，关闭客户端类型确认窗口(Display_Pares_Responser_ClassList_OnlineClass_Change)
        /// </summary>
        public const string DisplayParesResponserClassListOnlineClassChange = "Display_Pares_Responser_ClassList_OnlineClass_Change";
        #endregion

        #region 设备检测
        /// <summary>
        /// The identifier drops the "Type" segment that the value carries: the value ends in
        /// "_TypeDetection" and the identifier ends in "DeviceDetection". It is the only value in
        /// the class that starts with "VelsatecDevice_", and it has neither "Editing_" nor
        /// "Display_" in front.
        /// </summary>
        public const string VelsatecDeviceDetection = "VelsatecDevice_TypeDetection";
        #endregion 设备检测

        #region 画板
        /// <summary>
        /// 退出画板（接口：Element_SubTool_SketchPad_Close）
        /// </summary>
        public const string ElementSubToolSketchPadClose = "Element_SubTool_SketchPad_Close";
        /// <summary>
        /// 插入到PPT画板（接口：Element_SubTool_SketchPad_Insert）
        /// </summary>
        public const string ElementSubToolSketchPadInsert = "Element_SubTool_SketchPad_Insert";
        /// <summary>
        /// 入口（接口：Element_SubTool_SketchPad_Open）
        /// </summary>
        public const string ElementSubToolSketchPadOpen = "Element_SubTool_SketchPad_Open";
        /// <summary>
        /// 画板（接口：Element_SubTool_SketchPad）
        /// </summary>
        public const string ElementSubToolSketchPad = "Element_SubTool_SketchPad";
        #endregion
        #region 题库挂件
        /// <summary>
        /// 退出题库（接口：Element_SubTool_Quizzes_Close）
        /// </summary>
        public const string ElementSubToolQuizzesClose = "Element_SubTool_Quizzes_Close";
        /// <summary>
        /// 插入到PPT题库（接口：Element_SubTool_Quizzes_Insert）
        /// </summary>
        public const string ElementSubToolQuizzesInsert = "Element_SubTool_Quizzes_Insert";
        /// <summary>
        /// 入口（接口：Element_SubTool_Quizzes_Open）
        /// </summary>
        public const string ElementSubToolQuizzesOpen = "Element_SubTool_Quizzes_Open";
        /// <summary>
        /// 题库（接口：Element_SubTool_Quizzes）
        /// </summary>
        public const string ElementSubToolQuizzes = "Element_SubTool_Quizzes";
        #endregion

        #region 储存错误
        /// <summary>
        /// 获取储存信息错误
        /// </summary>
        public const string StorageGetSaveInfoException = "Storage_GetSaveInfoException";
        /// <summary>
        /// 设置储存信息错误
        /// </summary>
        public const string StorageSetSaveInfoException = "Storage_SetSaveInfoException";
        /// <summary>
        /// 保存课件失败
        /// </summary>
        public const string StorageSaveCoursewareException = "Storage_SaveCoursewareException";
        /// <summary>
        /// 打开课件失败
        /// </summary>
        public const string StorageOpenCoursewareException = "Storage_OpenCoursewareException";
        /// <summary>
        /// 检查更新失败
        /// </summary>
        public const string StorageCheckUpdate = "Storage_CheckUpdate";
        #endregion
        #region 文件不一致统计
        /// <summary>
        /// 文件不一致
        /// </summary>
        public const string FilenotConsistent = "File_Not_Consistent";
        #endregion
        #endregion
    }
}
