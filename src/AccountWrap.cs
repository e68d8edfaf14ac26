/// <summary>
/// The server's account record: numeric user ID, name and attached name.
/// </summary>
class AccountWrap
{
    public long uid;
    public string name;
    public string attachName;
}
