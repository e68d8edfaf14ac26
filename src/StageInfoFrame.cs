class StageInfoFrame : BaseFrame
{
    // Refill the icons when next shown.
    public bool NeedRefillIcon { get; private set; }

    public void RefillIconAndRefresh()
    {
        NeedRefillIcon = true;
    }
}
