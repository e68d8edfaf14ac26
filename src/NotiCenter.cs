/// <summary>
/// Holds whether notifications are switched on.
/// </summary>
class NotiCenter
{
    public bool IsON { get; set; }
}
