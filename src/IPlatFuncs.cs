// What the game calls on the platform through App.Plat.platFunc.
interface IPlatFuncs
{
    void QuickLogin();
    void Login();
    void Logout();
    void Invite();
    void Pay(string payID);
    void Blog();
    void Share();
    /// <summary>
    /// Values are kept by label; setting a label again replaces its value, and ClearParams drops
    /// them all.
    /// </summary>
    void SetParameter(string label, object obj);
    object GetParameter(string label);
    void ClearParams();
    void Pause();
    void Quit();
    void ShowToolBar(bool isShow);
    void ShowInfo();
    void ShowAccountManager();
    void Bind();
    void ShowOtherPlayer();
    bool isPlat();
    string GetPlatName();
    int GetPlatPayConfig();
    /// <summary>
    /// LoginPlat opens the SDK sign-in; LoginServer then sends the SDK's session and UID to the
    /// game server.
    /// </summary>
    void LoginPlat();
    void LoginServer();
    void LoginGame();
    bool isShowToolBarButton();
    void CheckUpdate();
}
