/*
 * Holds one recharge product's SDK price, bonus gems and rewards as read from the PHP config, and
 * chooses which price string the shop shows.
 */
using System.Collections.Generic;

namespace SLGGame
{
    /// <summary>
    /// 一个充值商品（游戏商品id）在SDK中的信息：充值价格、SDK商品编号、显示价格、额外钻石与奖励，随PHP配置下载
    /// </summary>
    public class WCGPHPGameGoodsInfoConfig
    {
        public long goodsId;
        public string recharge_price;
        public string sdkGoodsId;
        /// <summary>显示用价格（含货币符号）；没有配置时显示充值价格</summary>
        public string show_price;
        /// <summary>额外获得的钻石数量</summary>
        public int gem_count;
        /// <summary>个人奖励，没有配置时为 null</summary>
        public List<WCGCommonItemData> reward_list;
        /// <summary>联盟奖励，没有配置时为 null</summary>
        public List<WCGCommonItemData> guildReward_list;

        public WCGPHPGameGoodsInfoConfig()
        {
        }

        public string getShowPrice()
        {
            // An empty or null show_price falls back to recharge_price. For example, show_price ""
            // with recharge_price "4.99" returns "4.99".
            return string.IsNullOrEmpty(show_price) ? recharge_price : show_price;
        }
    }
}
