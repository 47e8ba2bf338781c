/// <summary>
/// 服务器商品的显示样式（WCGServerGoodsRefObj.goods_style_type）；表里没有填的商品为 NONE
/// </summary>
public enum BRIDAVEXShopGoodsStyle
{
    NONE,
}
