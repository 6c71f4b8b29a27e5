/*
 * Base class for per-channel SDK bridges on Android. Subclasses implement initSdk, login and pay,
 * and can override SDK_JAVA_CLASS to name the Java class that callStaticMethod targets. They also
 * override whichever virtual hooks they support; the rest do nothing or return empty values. Each
 * helper opens an AndroidJavaClass by name, invokes one static Java method with the given
 * arguments, and disposes the class reference when its using block ends, so no Java handle is kept
 * between calls. The notice helpers always target NOTICE_JAVA_CLASS, whatever the subclass's SDK
 * class is.
 */
using UnityEngine;

public abstract class AndroidPlatform
{
    /// <summary>
    /// Empty here; callStaticMethod builds its AndroidJavaClass from whatever a subclass returns.
    /// </summary>
    protected virtual string SDK_JAVA_CLASS
    {
        get
        {
            return string.Empty;
        }
    }
    protected string NOTICE_JAVA_CLASS = "com.kx.xxjt.NoticeSDK";
    public abstract void initSdk();
    public abstract void login();
    public abstract void pay();

    public void callStaticMethodForInitNotice(params object[] args)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass(NOTICE_JAVA_CLASS))
        {
            cls.CallStatic("initNotify", args);
        }
    }
    public void sendNotice(params object[] args)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass(NOTICE_JAVA_CLASS))
        {
            cls.CallStatic("sendNotice", args);
        }
    }
    public void callStaticMethod(string methodName, params object[] args)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass(SDK_JAVA_CLASS))
        {
            cls.CallStatic(methodName, args);
        }
    }

    /// <summary>
    /// Works like the void form but returns the Java method's result, converted to ReturnType by
    /// CallStatic; MIPlatform reads getSid and getUid this way.
    /// </summary>
    public ReturnType callStaticMethod<ReturnType>(string methodName, params object[] args)
    {
        ReturnType retValue;
        using (AndroidJavaClass cls = new AndroidJavaClass(SDK_JAVA_CLASS))
        {
            retValue = cls.CallStatic<ReturnType>(methodName, args);
        }
        return retValue;
    }

    public virtual string getSid()
    {
        return string.Empty;
    }

    // get uid
    public virtual long getUid()
    {
        return long.MinValue;
    }
    public virtual void setLogoutNotifyListener()
    {

    }

    public virtual void createFloatButton()
    {

    }

    public virtual void showFloatButton()
    {

    }

    public virtual void hideFloatButton()
    {

    }

    public virtual void submitExtendData(SubmitExtendDataType type)
    {

    }

    public virtual string getPayNotifyUrl()
    {
        return string.Empty;
    }

    public virtual void logout()
    {

    }

    public virtual void exitSDK()
    {

    }

}

public class KXPlatform : AndroidPlatform
{
    #region override method
    public KXPlatform()
    {
    }

    public override void initSdk()
    {
    }

    public override void login()
    {
    }

    public override void pay()
    {
    }

    public override string getSid()
    {
        return string.Empty;
    }
    #endregion
    #region init
    #endregion
}
