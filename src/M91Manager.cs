/*
 * Android platform bridge that drives one SDK through the current Unity activity. Start keeps the
 * object across scene loads and calls Init, which passes the GameObject's name to the activity.
 * Login runs LoginPlat, CheckUpdate and CheckUpdateCallBack, which calls the activity's Login;
 * LoginCallBack then stores uid and session, LoginServer sends both to the server over RPC, and
 * PlatLoginResp, on "true", authenticates the player and shows the toolbar. Pay sends the details
 * recorded by SetPay together with the server chosen on the login frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


class M91Manager : BasePlatFunc, IPlatCallBack, IPlatFuncs
{
    private string sessionID;

    /// <summary>
    /// A label-to-object store: SetParameter replaces any existing value for a label, and
    /// GetParameter returns null for an unknown one.
    /// </summary>
    private Dictionary<string, object> parameters;

    void Start()
    {
        DontDestroyOnLoad(this);
        parameters = new Dictionary<string, object>();
        Init();
    }

    void Init()
    {            
            AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            // Unlike the base class helpers, these activity calls are not wrapped in try/catch, so
            // they throw where the Android classes are unavailable.
            currentActivity.Call("Init", this.gameObject.name);
    }

    public void QuickLogin()
    {
    }

    public void Login()
    {
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("CreateLoginActivity");
    }

    public void Logout()
    {
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("Loginout");
    }

    public void Invite()
    {
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("CreateFriendActivity");
    }

    public void Pay(string payID)
    {
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        // Reads the server from the login frame, so that frame must exist with a server chosen;
        // the cast throws if the frame has another type, and a null frame or server info throws on
        // access.
        LoginFrame loginFrame = (LoginFrame)App.UI.GetFrame(FrameID.LOGIN_FRAME);
        string curServerID = loginFrame.CurServerInfo.ServerID.ToString();
        // The amount is sent twice as a float and the count as a fixed 1, whatever SetPay stored
        // in payCount.
        currentActivity.Call("Pay", payID, payGoodID.ToString(), payGoodName, (float)payAmount, (float)payAmount, 1, curServerID);
    }

    public void Blog()
    {
    }

    public void Share()
    {
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("CreateShareActivity");

    }

    public void SetParameter(string label, object obj)
    {
        if (parameters.ContainsKey(label))
        {
            parameters.Remove(label);
        }
        parameters.Add(label, obj);
    }

    public object GetParameter(string label)
    {
        if (parameters.ContainsKey(label))
        {
            return parameters[label];
        }
        return null;
    }

    public void ClearParams()
    {
        parameters.Clear();
    }

    /// <summary>
    /// Has the same signature as the base method and hides it; both write the same field, so either
    /// call has the same effect.
    /// </summary>
    public void SetPayCallBack(Action<PlatConfig.PayResult> payCallBack)
    {
        payCallBackDelegate = payCallBack;
    }

    public void Pause()
    {
        
    }

    public void Quit()
    {
        
    }

    public void ShowToolBar(bool isShow)
    {
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("ShowToolBar", isShow);
    }

    public void ShowInfo()
    {
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("ShowInfo");
    }

    public void ShowAccountManager()
    {
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("ShowAccountManager");
    }

    public void Bind()
    {
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("showBindPhone");
    
    }

    public void ShowOtherPlayer()
    {
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("showWhoPlay");
    }

    public void LoginCallBack(string loginResult)
    {
        Debug.Log("M91Manager::LoginCallBack()");
        // Expects "uid,session", for example "12345,abcde" gives uid 12345 and session abcde. Any
        // other number of parts or an empty uid only logs an error, leaving the stored login state
        // untouched and the callback uncalled.
        string[] results = loginResult.Split(',');
        if (results.Length != 2 || string.IsNullOrEmpty(results[0]))
        {
            Debug.LogError("LoginFail");
        }
        else
        {
            uid = results[0];
            sessionID = results[1];
            _isLogined = true;
            if (loginCallBackDelegate != null)
                loginCallBackDelegate(uid);
        }
    }

    public bool isPlat()
    {
        return true;
    }

    public string GetPlatName()
    {
        return "91_Android";
    }

    public int GetPlatPayConfig()
    {
        return 0;
    }

    public void LoginPlat()
    {
        CheckUpdate();
    }

    /// <summary>
    /// Depends on a successful LoginCallBack; until then sessionID is still null when sent.
    /// </summary>
    public void LoginServer()
    {
        Debug.Log("LoginServer uid = " + uid);
        
        App.RPC.PlatRemote.login91(sessionID,uid);
    }

    public void LoginGame()
    {
        Debug.Log("SysConf.VERSION = " + SysConf.VERSION);
        App.RPC.Remote.playerAuth(uid, SysConf.VERSION,"andorid",true, GetPlatName(), "1", string.Empty, string.Empty, string.Empty,string.Empty,string.Empty);
    }

    public void PlatLoginResp(string loginResp)
    {
        Debug.Log("PlatLoginResp(" + loginResp + ")");
        // bool.Parse accepts only "true" or "false", in any letter case, and throws otherwise; a
        // false response does nothing.
        bool resp = bool.Parse(loginResp);
        if (resp)
        {
            LoginGame();
            ShowToolBar(true);
        }
        else
        {
            
        }
    }

    public bool isShowToolBarButton()
    {
        return false;
    }

    /// <summary>
    /// Reports no update at once, so LoginPlat leads straight to the activity's Login.
    /// </summary>
    public void CheckUpdate()
    {
        CheckUpdateCallBack("false");
    }

    public void CheckUpdateCallBack(string result)
    {
        bool needUpdate = bool.Parse(result);
        if (needUpdate)
        {

        }
        else
        {
            AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            currentActivity.Call("Login");

        }
    }

    void Update()
    {
        // Unity maps the Android back button to Escape, so pressing back hands quitting to the
        // activity.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            currentActivity.Call("Quit");
        }
    }
}
