/// <summary>
/// A game state with no data or behaviour of its own.
/// </summary>
class BaseState
{
}
