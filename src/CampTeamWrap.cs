/// <summary>
/// The server's camp team record: camp, rewards, items, clear flag and heroes.
/// </summary>
class CampTeamWrap
{
    public int campID;
    public string icon;
    public string name;
    public bool cleared;
    public bool bonusGotten;
    public int[] awardIDs;
    public int[] awardCounts;
    public int[] itemIDs;
    public int[] itemCounts;
    public int[] awardHeroIDs;
    public HeroWrap[] heros;
}
