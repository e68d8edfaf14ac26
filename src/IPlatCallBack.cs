// What the SDK sends to the platform object.
interface IPlatCallBack
{
    void LoginCallBack(string loginResult);
    void PlatLoginResp(string loginResp);
    void CheckUpdateCallBack(string result);
    void PayCallBack(string payResult);
    void SwitchCallBack(string switchResult);
    void ResumeCallBack();
    void QuitCallBack();
}
