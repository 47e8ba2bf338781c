/*
 * Serializable record for one server goods entry: ids, reward item lists, price strings, gem
 * count, icon indexes, display text, and style and state enums.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[Serializable]
public class WCGServerGoodsRefObj : GarvaFen._IALBasicRefObj
{
    public long server_goods_id = 0;
    public long game_goods_id = 0;

    /// <summary>
    /// All three reward lists default to null rather than to empty lists.
    /// </summary>
    public List<WCGCommonItemData> reward_list = null;
    public List<WCGCommonItemData> guildReward_list = null;
    public List<WCGCommonItemData> freeReward_list = null;

    public string show_price = null;
    public string recharge_price = null;
    public string rechargeUSPrice = null;
    public string recharge_price_percent = null;

    public int gem_count = 0;

    public WCGGTextureIndex icon = null;
    public WCGGSpriteIndex quality_icon = null;
    public string goods_name = null;
    public string goods_desc = null;
    public BRIDAVEXShopGoodsStyle goods_style_type;
    public int goods_num = 0;
    public int shop_tag_style_id = 0;
    public BRIDAVEXGoodsStateType goods_state_type;

    public WCGServerGoodsRefObj()
    {
    }

    /// <summary>
    /// server_goods_id serves as the record's reference id; game_goods_id plays no part in it.
    /// </summary>
    public long _refId
    {
        get { return server_goods_id; }
    }
}
