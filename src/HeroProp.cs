/// <summary>
/// A hero's ID, copied from its wrap on ParseWrap.
/// </summary>
class HeroProp
{
    private int _id;

    public int ID { get { return _id; } }

    public void ParseWrap(HeroWrap wrap)
    {
        _id = wrap.heroID;
    }
}
