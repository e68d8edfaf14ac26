/// <summary>
/// The server's gacha record: ID, daily count, last time and isFirst flag.
/// </summary>
class GachaWrap
{
    public int gachaID;
    public int dailyCount;
    public long lastTime;
    public bool isFirst;
}
