/// <summary>
/// The server's hero record, carrying only the hero's ID.
/// </summary>
class HeroWrap
{
    public int heroID;
}
