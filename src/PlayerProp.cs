/*
 * Holds the player's camp teams, shop items and gacha states in lists that Clear empties together,
 * as an account switch needs.
 */
using System.Collections.Generic;

class PlayerProp
{
    public List<CampTeamProp> CampTeams { get; private set; } = new List<CampTeamProp>();
    public List<CommodityProp> Commodities { get; private set; } = new List<CommodityProp>();
    public List<GachaStateProp> GachaStates { get; private set; } = new List<GachaStateProp>();

    public void Clear()
    {
        CampTeams.Clear();
        Commodities.Clear();
        GachaStates.Clear();
    }

    /// <summary>
    /// The values match the server's award_type codes, so 3 means item.
    /// </summary>
    public enum AwardType : int
    {
        gold = 1,
        diamond = 2,
        item = 3,
        hero = 4,
    }
}
