/*
 * Base MonoBehaviour for a platform SDK bridge: it stores the current platform uid, the pending
 * purchase details and one callback per event kind, and its public handler methods forward a
 * result to the matching callback. Subclasses supply login and payment. This class also reaches
 * the current Android activity through the Unity player class to schedule notifications, query
 * identifiers and toggle push. Each of those Android calls swallows any exception, so elsewhere
 * they do nothing and the query methods return an empty string.
 */
using System;
using UnityEngine;

class BasePlatFunc : MonoBehaviour
{
    protected string uid;

    protected bool _isLogined;

    /// <summary>
    /// Each callback slot holds a single delegate; every Set call replaces the previous one rather
    /// than adding to it.
    /// </summary>
    protected Action<PlatConfig.PayResult> payCallBackDelegate;
    //登录的回调
    protected Action<string> loginCallBackDelegate;
    //切换账号回调
    protected Action<string> switchCallBackDelegate;

    protected Action resumeCallBackDelegate;

    protected Action quitCallBackDelegate;

    protected int payGoodID;
    protected int payCount;
    protected int payAmount;
    protected string payGoodName;
    protected string payGoodDesc;

    /// <summary>
    /// Always returns null here; PlatMgr obtains the IPlatFuncs instance through the GetPlatFunc
    /// component instead.
    /// </summary>
    public IPlatFuncs GetPlatFunc() { return null; }

    public string GetUID()
    {
        return uid;
    }

    public void SetUID(string uid)
    {
        this.uid = uid;
    }

    /// <summary>
    /// Only stores the purchase details; a later Pay call reads them from these fields.
    /// </summary>
    public void SetPay(int goodID, int count, int amount, string goodName, string goodDesc)
    {
        payGoodID = goodID;
        payAmount = amount;
        payCount = count;
        payGoodName = goodName;
        payGoodDesc = goodDesc;
    }

    public void SetPayCallBack(Action<PlatConfig.PayResult> payCallBack)
    {
        this.payCallBackDelegate = payCallBack;
    }

    public void SetLoginCallBack(Action<string> loginCallBack)
    {
        loginCallBackDelegate = loginCallBack;
    }

    public void SetSwitchCallBack(Action<string> switchCallBack)
    {
        switchCallBackDelegate = switchCallBack;
    }

    public void SetResumeCallBack(Action resumeCallBack)
    {
        resumeCallBackDelegate = resumeCallBack;
    }

    public void SetQuitCallBack(Action quitCallBack)
    {
        quitCallBackDelegate = quitCallBack;
    }

    public bool isLogined()
    {
        return _isLogined;
    }

    /// <summary>
    /// The string must name a PayResult member exactly, for example "cancel" becomes
    /// PayResult.cancel; any other text makes Enum.Parse throw before the callback runs. With no
    /// callback registered the result is only logged.
    /// </summary>
    public void PayCallBack(string payResult)
    {
        Debug.Log("BasePlatFunc PayCallBack(" + payResult + ")");
        if (payCallBackDelegate != null)
        {
            payCallBackDelegate((PlatConfig.PayResult)Enum.Parse(typeof(PlatConfig.PayResult), payResult));
        }
    }

    public void QuitCallBack()
    {
        if (quitCallBackDelegate != null)
        {
            quitCallBackDelegate();
        }
    }

    public void ResumeCallBack()
    {
        if (resumeCallBackDelegate != null)
        {
            resumeCallBackDelegate();
        }
    }

    public void SwitchCallBack(string switchResult)
    {
        if (switchCallBackDelegate != null)
        {
            switchCallBackDelegate(switchResult);
        }
    }

    public bool IsNeedPayID()
    {
        return true;
    }

    void OnDestroy()
    {
        Debug.Log("UCManager::BasePlatFunc::OnDestroy()");
    }

    public void RoleLogin() { } 

    public void CreateRole() { } 

    /// <summary>
    /// The delay is passed on as a string, not a number, and all four strings go unchanged to the
    /// activity's ScheduleNotification method.
    /// </summary>
    public void ScheduleNotification(string delayMills,string notiID, string title, string message)
    {
        try
        {
            AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            currentActivity.Call("ScheduleNotification", delayMills, notiID, title, message);
        }
        catch (Exception)
        {
        }
    }

    public string QueryRegistrationID()
    {
        try
        {
            AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            return currentActivity.Call<string>("QueryRegistrationID");
        }
        catch (Exception)
        {

        }

        return string.Empty;
    }

    public string QueryBundleID()
    {
        try
        {
            AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            return currentActivity.Call<string>("GetPackageName");
        }
        catch (Exception)
        {

        }

        return string.Empty;

    }

    /// <summary>
    /// The flag picks one of two activity methods; failures are ignored, so the caller gets no sign
    /// whether the change took effect.
    /// </summary>
    public void SetJPushStatus(bool isStart)
    {
        try
        {
            AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            if (isStart)
                currentActivity.Call("StartJPush");
            else
                currentActivity.Call("StopJPush");
        }
        catch (Exception)
        {

        }
    }
}
