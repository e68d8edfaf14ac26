/// <summary>
/// The login frame, holding the server chosen for sign-in.
/// </summary>
class LoginFrame : BaseFrame
{
    public ServerConf.ServerInfo CurServerInfo { get; set; }
}
