/// <summary>
/// The game's states: login, then hall.
/// </summary>
enum StateID
{
    LOGIN_STATE,
    HALL_STATE,
}
