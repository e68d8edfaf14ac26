class RunestoneFrame : BaseFrame
{
    // Refill the bag when next shown.
    public bool NeedRefillBag { get; private set; }

    public void SetReFillBag()
    {
        NeedRefillBag = true;
    }
}
