/// <summary>
/// The server's shop item record: item, award type, count and price.
/// </summary>
class CommodityWrap
{
    public long uid;
    public int item_id;
    public int award_type;
    public int counts;
    public int price;
}
