/// <summary>
/// ServerInfo is built from its ID text and prints back the same ID; text that is not a number
/// throws.
/// </summary>
class ServerConf
{
    public class ServerInfo
    {
        public int ServerID { get; private set; }

        public ServerInfo(string text)
        {
            ServerID = int.Parse(text);
        }

        public override string ToString()
        {
            return ServerID.ToString();
        }
    }
}
