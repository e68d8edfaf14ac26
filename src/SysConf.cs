/// <summary>
/// The game version, sent to the server in playerAuth.
/// </summary>
class SysConf
{
    public const string VERSION = "1.0.0";
}
