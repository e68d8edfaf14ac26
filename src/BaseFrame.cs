/// <summary>
/// A UI frame, which here is just an on or off switch.
/// </summary>
class BaseFrame
{
    public bool IsActive { get; set; }
}
