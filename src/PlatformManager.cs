/// <summary>
/// Picks one platform SDK wrapper at startup and then sends login, payment, account, logout and
/// float-button calls through it. Initialize reads the platform type from GameMain, keeps a copy,
/// creates the matching AndroidPlatform subclass and records a payment type in pay_info. It must
/// run before any forwarding method, because each of them calls straight into the static platform
/// field. login checks the isSwitchLogin flag to choose between the SDK login and a direct
/// LoginCtrl request, and submitExtendData only goes through once the account has a role id.
/// </summary>
public class PlatformManager {

    /// <summary>
    /// Assigned only by Initialize; until then it holds null and every forwarding call throws
    /// NullReferenceException.
    /// </summary>
    public static AndroidPlatform platform;
    /// <summary>
    /// Copy of GameMain's platform type taken in Initialize; sendNotice compares against this copy
    /// rather than reading GameMain again.
    /// </summary>
    public static PLATFORM_TYPE platform_type;
    /// <summary>
    /// Its paymentType is set together with platform in Initialize, and is NONE for any platform
    /// type without its own case.
    /// </summary>
    public static payInfo pay_info;
    /// <summary>
    /// One-shot flag: when true, the next login skips the SDK and the flag is cleared afterwards.
    /// </summary>
    public static bool isSwitchLogin = false;


    public static string platfom_fenrato_userId = "";

    /// <summary>
    /// Some wrappers serve several types. All four PLT_IOS_CH_* types get GQJBPlatform with
    /// GQJB_PAY. R2Platform serves PLATFORM_R2 with GOOGLE_PAY and PLT_R2G_IOS with R2_IOS_PAY.
    /// XinMaTaiPlatform serves PLATFORM_XINMATAI and PLT_RENLEVEL_IOS with different payment types.
    /// Any unlisted type falls to KXPlatform with PAYMENT_TYPE.NONE. Calling again replaces both
    /// values.
    /// </summary>
    public static void Initialize() {
        platform_type = GameMain.Instance.platform_type;
        switch (GameMain.Instance.platform_type) {
            case PLATFORM_TYPE.PLATFORM_UC:
            platform = new UCPlatform();
            pay_info.paymentType = PAYMENT_TYPE.UC_PAY;
            break;
            case PLATFORM_TYPE.PLATFORM_MI:
            platform = new MIPlatform();
            pay_info.paymentType = PAYMENT_TYPE.MI_PAY;
            break;
            case PLATFORM_TYPE.PLATFORM_fenrato:
            platform = new multiPlatform185();
            pay_info.paymentType = PAYMENT_TYPE.MULTI185_PAY;
            break;
            case PLATFORM_TYPE.PLATFORM_YIJIE:
            platform = new YIJIEPlatform();
            pay_info.paymentType = PAYMENT_TYPE.YIJIE_PAY;
            break;
            case PLATFORM_TYPE.PLATFORM_TENCENT:
            platform = new TencentPlatform();
            pay_info.paymentType = PAYMENT_TYPE.TENCENT_PAY;
            break;
            case PLATFORM_TYPE.PLATFORM_R2:
            platform = new R2Platform();
            pay_info.paymentType = PAYMENT_TYPE.GOOGLE_PAY;
            break;
            case PLATFORM_TYPE.PLATFORM_OPPO:
            platform = new OPPOPlatform();
            pay_info.paymentType = PAYMENT_TYPE.OPPO_PAY;
            break;
            case PLATFORM_TYPE.PLATFORM_VIVO:
            platform = new VivoPlatform();
            pay_info.paymentType = PAYMENT_TYPE.VIVO_PAY;
            break;
            case PLATFORM_TYPE.PLATFORM_HUAWEI:
            platform = new HuaweiPlatform();
            pay_info.paymentType = PAYMENT_TYPE.HUAWEI_PAY;
            break;
            case PLATFORM_TYPE.PLATFORM_COOLPAD:
            platform = new CoolPadPlatform();
            pay_info.paymentType = PAYMENT_TYPE.COOLPAD_PAY;
            break;
            case PLATFORM_TYPE.PLATFORM_LENOVO:
            platform = new LenovoPlatform();
            pay_info.paymentType = PAYMENT_TYPE.LENOVO_PAY;
            break;
            case PLATFORM_TYPE.PLATFORM_JINLI:
            platform = new JinliPlatform();
            pay_info.paymentType = PAYMENT_TYPE.JINLI_PAY;
            break;
            case PLATFORM_TYPE.PLATFORM_MEIZU:
            platform = new MeizuPlatform();
            pay_info.paymentType = PAYMENT_TYPE.MEIZU_PAY;
            break;
            case PLATFORM_TYPE.PLATFORM_360:
            platform = new QIHU360Platform();
            pay_info.paymentType = PAYMENT_TYPE.QIHU_360_PAY;
            break;
            case PLATFORM_TYPE.PLATFORM_BAIDU:
            platform = new BaiduPlatform();
            pay_info.paymentType = PAYMENT_TYPE.BAIDU_PAY;
            break;
            case PLATFORM_TYPE.PLATFORM_XINMATAI:
            platform = new XinMaTaiPlatform();
            pay_info.paymentType = PAYMENT_TYPE.XINMATAI_PAY;
            break;
            case PLATFORM_TYPE.PLATFORM_QUICK:
            platform = new QuickPlatform();
            pay_info.paymentType = PAYMENT_TYPE.QUICK_PAY;
            break;
            case PLATFORM_TYPE.PLATFORM_MANHUAREN:
            platform = new ManHuaRenPlatform();
            pay_info.paymentType = PAYMENT_TYPE.MANHUAREN_PAY;
            break;
            case PLATFORM_TYPE.PLT_IOS_CH_CX31Y_JJMN:
            platform = new GQJBPlatform();
            pay_info.paymentType = PAYMENT_TYPE.GQJB_PAY;
            break;
            case PLATFORM_TYPE.PLT_IOS_CH_CX31Y_WLZJ:
            platform = new GQJBPlatform();
            pay_info.paymentType = PAYMENT_TYPE.GQJB_PAY;
            break;
            case PLATFORM_TYPE.PLT_IOS_CH_SFRZ_BHZJ:
            platform = new GQJBPlatform();
            pay_info.paymentType = PAYMENT_TYPE.GQJB_PAY;
            break;
            case PLATFORM_TYPE.PLT_IOS_CH_SFRZ_HXZJ:
            platform = new GQJBPlatform();
            pay_info.paymentType = PAYMENT_TYPE.GQJB_PAY;
            break;
            case PLATFORM_TYPE.PLT_R2G_IOS:
            platform = new R2Platform();
            pay_info.paymentType = PAYMENT_TYPE.R2_IOS_PAY;
            break;
            case PLATFORM_TYPE.PLT_RENLEVEL_IOS:
            platform = new XinMaTaiPlatform();
            pay_info.paymentType = PAYMENT_TYPE.RENLEVEL_IOS_PAY;
            break;
            case PLATFORM_TYPE.PLT_SAMSUNG:
            platform = new SamSungPlatform();
            pay_info.paymentType = PAYMENT_TYPE.SAMSUNG_PAY;
            break;
            default:
            platform = new KXPlatform();
            pay_info.paymentType = PAYMENT_TYPE.NONE;
            break;
        }
    }

    /// <summary>
    /// Forwards to the chosen wrapper, so Initialize must have run first to set platform.
    /// </summary>
    public static void initSdk() {
        platform.initSdk();
    }

    public static void login() {
        // For example, with isSwitchLogin true the first call goes to GS_Request and resets the
        // flag. A second call then reaches platform.login as usual.
        if (!isSwitchLogin) {
            platform.login();
        } else {
            Singleton<LoginCtrl>.Instance.GS_Request();
            // Cleared after the request so that only one login bypasses the SDK.
            isSwitchLogin = false;
        }
    }

    public static void pay() {
        platform.pay();
    }

    public static string getSid() {
        return platform.getSid();
    }

    public static long getUid() {
        return platform.getUid();
    }

    public static void setLogoutNotifyListener() {
        platform.setLogoutNotifyListener();
    }

    public static void createFloatButton() {
        platform.createFloatButton();
    }

    public static void showFloatButton() {
        platform.showFloatButton();
    }

    public static void hideFloatButton() {
        platform.hideFloatButton();
    }

    public static void submitExtendData(SubmitExtendDataType type) {
        // A rolerId of zero or below drops the call without notice, so submitting before a role
        // exists has no effect and must be repeated later.
        if (GameMain.Instance.dataPool.acountInfo.rolerId > 0) {
            platform.submitExtendData(type);
        }
    }

    public static string getPayNotifyUrl() {
        return platform.getPayNotifyUrl();
    }


    public static void logout() {
        platform.logout();
    }

    /// <summary>
    /// Like the other forwarders, this only works after Initialize has set platform.
    /// </summary>
    public static void exitSDK() {
        platform.exitSDK();
    }

    public static void sendNotice(bool open, int content_id) {
        if (!open) {
            return;
        }
        if (platform_type == PLATFORM_TYPE.PLATFORM_R2) {
        }
    }

}
