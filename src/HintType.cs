/// <summary>
/// The kinds of hint, numbered from zero in this order.
/// </summary>
public enum HintType
{
    CanEquip,
    CanUpgradeUp,
    CanStarUp,
    Activity,
    FinishMission,
}
