/// <summary>
/// 服务器商品的状态（WCGServerGoodsRefObj.goods_state_type）；表里没有填的商品为 NONE
/// </summary>
public enum BRIDAVEXGoodsStateType
{
    NONE,
}
