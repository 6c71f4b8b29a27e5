/*
 * Defines fixed integer codes for optional SDK functions and for where the toolbar is placed. Each
 * member has an explicit value, so reordering members leaves the numbers unchanged.
 */
using UnityEngine;

namespace quicksdk {
    /// <summary>
    /// Function codes jump from 0 to 101, so values 1 to 100 name no member.
    /// </summary>
    public enum FuncType
    {
        QUICK_SDK_FUNC_TYPE_UNDEFINED               = 0,     /* 未定义 */
        QUICK_SDK_FUNC_TYPE_ENTER_BBS               = 101,   /* 进入渠道社区 */
        QUICK_SDK_FUNC_TYPE_ENTER_USER_CENTER       = 102,   /* 进入渠道用户中心 */
        QUICK_SDK_FUNC_TYPE_SHOW_TOOLBAR            = 103,   /* 显示渠道悬浮窗或悬浮按钮 */
        QUICK_SDK_FUNC_TYPE_HIDE_TOOLBAR            = 104,   /* 隐藏渠道悬浮窗或悬浮按钮 */
        QUICK_SDK_FUNC_TYPE_REAL_NAME_REGISTER      = 105,   /* 实名注册查询 */
        QUICK_SDK_FUNC_TYPE_ANTI_ADDICTION_QUERY    = 106,   /* 防沉迷查询 */
        QUICK_SDK_FUNC_TYPE_PAUSED_GAME             = 107,   /* 游戏暂停 */
        QUICK_SDK_FUNC_TYPE_ENTER_CUSTOMER_CENTER   = 108,   /* 进入客服中心 */
    };

    /// <summary>
    /// No member is 0, so default(ToolbarPlace) matches none of the six corners and must be set
    /// explicitly.
    /// </summary>
    public enum ToolbarPlace
    {
        QUICK_SDK_TOOLBAR_TOP_LEFT  = 1, /* 左上角 */
        QUICK_SDK_TOOLBAR_TOP_RIGHT = 2, /* 右上角 */
        QUICK_SDK_TOOLBAR_MID_LEFT  = 3, /* 左中角 */
        QUICK_SDK_TOOLBAR_MID_RIGHT = 4, /* 右中角 */
        QUICK_SDK_TOOLBAR_BOT_LEFT  = 5, /* 左下角 */
        QUICK_SDK_TOOLBAR_BOT_RIGHT = 6  /* 右下角 */
    };

}
