// Stand-in for the game server's answers to the shop's requests: the server's id and the
// gift list (every gift of the gift table when it is loaded; no monthly card is held, since billing
// answers unpaid), the daily recharge reward once a day (whether it is taken today told at login, 100_060), the monthly card's hero, and the shops' goods, each a row of
// the Shop table, bought with the player's resources or free diamonds and given as the other
// rewards are (resources to the account, other items to the items kept).
using System;
using System.Collections.Generic;
using GC2GS;
using GC2GS.p001_BasicOp;
using GC2GS.p021_ShopOp;
using GC2GS.p030_GiftOp;
using GC2GS.p100_NoticeOp;
using SLGGame.RefData;

namespace GameServerStandIn
{
    public partial class GameServer
    {
        /// <summary>Each player's purchase times per goods id, by uid. Every access holds the lock on world.</summary>
        public readonly Dictionary<long, Dictionary<int, int>> goodsPurchases = new Dictionary<long, Dictionary<int, int>>();
        /// <summary>The day (UTC) each player last took the daily recharge reward, by uid.</summary>
        public readonly Dictionary<long, DateTime> dailyGiftTaken = new Dictionary<long, DateTime>();
        /// <summary>The hero each player chose for the monthly card, by uid.</summary>
        public readonly Dictionary<long, int> monthCardHeroes = new Dictionary<long, int>();

        private Dictionary<int, int> _purchasesOf(Account _a)
        {
            Dictionary<int, int> _d;
            if (!goodsPurchases.TryGetValue(_a.uid, out _d))
                goodsPurchases[_a.uid] = _d = new Dictionary<int, int>();
            return _d;
        }

        private bool _dailyGiftTakenToday(Account _a)
        {
            DateTime _day;
            return dailyGiftTaken.TryGetValue(_a.uid, out _day) && _day == DateTime.UtcNow.Date;
        }

        /// <summary>At login: whether today's daily recharge reward is taken already (100_060).</summary>
        private void _sendDailyGiftTaken(ServerSession _s)
        {
            GC2GS_100_060_DailyFreeGiftNoticeRes _n = new GC2GS_100_060_DailyFreeGiftNoticeRes();
            _n.setIsGain(_dailyGiftTakenToday(_s.account));
            _s.sendMes(_n);
        }

        /// <summary>A goods (a Shop row) as this player sees it, with the player's purchase times.</summary>
        private GC2GS_ShopGoodsInfo _goodsFor(Account _a, Shop _row)
        {
            GC2GS_ShopGoodsInfo _r = new GC2GS_ShopGoodsInfo();
            _r.setGoodsId(_row.Id);
            _r.setShopType((int)_row.ShopType);
            _r.setGoodsType((int)_row.GoodsType);
            _r.setItemId(_row.ItemId);
            _r.setCount(_row.ItemNum);
            _r.setCurrencyId(_row.CurrencyId);
            _r.setCurrencyNum(_row.Price);
            _r.setLimitTimes(_row.LimitTimes);
            int _times;
            _purchasesOf(_a).TryGetValue(_row.Id, out _times);
            _r.setPurchaseTimes(_times);
            return _r;
        }

        private static Shop? _goodsRow(int _goodsId)
        {
            for (int i = 0; i < ShopTable.Count; i++)
                if (ShopTable.Shops(i).Id == _goodsId)
                    return ShopTable.Shops(i);
            return null;
        }

        /// <summary>The player's free diamonds, told as the safe diamond item (the client keeps them apart from bought ones).</summary>
        private static GC2GS_100_005_UserResNotice _freeDiamondNotice(Account _a)
        {
            GC2GS_100_005_UserResNotice _res = new GC2GS_100_005_UserResNotice();
            for (int i = 0; i < ItemTable.Count; i++)
                if (ItemTable.Items(i).ItemType == EnumItemType.Diamond_S)
                    _res.getItemList().Add(_itemInfo(ItemTable.Items(i).Id, _a.diamondFree));
            return _res;
        }

        /// <summary>
        /// A purchase: 1 unknown goods or count, 2 over the purchase limit, 3 a currency the stand-in
        /// does not keep, 4 not enough currency. The price is taken and the items given at once; goods
        /// bought to be used at once give their effect instead (ItemEffectServer.cs), unless the item does nothing used
        /// alone (a march speed-up, bought from a scout's speed-up, is spent on the scout by 031_004): that one is given.
        /// </summary>
        private int _buyGoods(ServerSession _s, int _goodsId, int _count, bool _isUse, out int _times)
        {
            Dictionary<int, int> _purchases = _purchasesOf(_s.account);
            _purchases.TryGetValue(_goodsId, out _times);
            Shop? _found = _goodsRow(_goodsId);
            if (_found == null || _count <= 0 || !ItemTable.ContainsKey(_found.Value.CurrencyId))
                return 1;
            Shop _g = _found.Value;
            if (_g.LimitTimes > 0 && _times + _count > _g.LimitTimes)
                return 2;
            EnumItemType _type = ItemTable.ItemsByKey(_g.CurrencyId).ItemType;
            bool _diamond = _type == EnumItemType.Diamond || _type == EnumItemType.Diamond_S;
            int _cost = _g.Price * _count;
            int? _have = _diamond ? _s.account.diamondFree : _stock(_s.account, _type);
            if (!_have.HasValue)
                return 3;
            if (_have.Value < _cost)
                return 4;
            if (_diamond)
            {
                _s.account.diamondFree -= _cost;
                _s.sendMes(_freeDiamondNotice(_s.account));
            }
            else
            {
                _take(_s.account, _type, _cost);
                GC2GS_100_005_UserResNotice _res = new GC2GS_100_005_UserResNotice();
                _res.getItemList().Add(_itemInfo(_g.CurrencyId, _have.Value - _cost));
                _s.sendMes(_res);
            }

            if (!_isUse || !_applyItem(_s, _g.ItemId, _g.ItemNum * _count))
                _give(_s, _g.ItemId, _g.ItemNum * _count);
            _times += _count;
            _purchases[_goodsId] = _times;
            return 0;
        }

        private void _give(ServerSession _s, int _itemId, int _num)
        {
            _giveItems(_s, new List<GC2GS_ItemInfo> { _itemInfo(_itemId, _num) });
        }

        private void registerShop()
        {
            on<GC2GS_001_013_GetServerInfo>((s, m) =>
            {
                GC2GS_001_013_GetServerInfoRes _r = new GC2GS_001_013_GetServerInfoRes();
                _r.setServerId(serverId);
                s.sendMes(_r);
            });
            on<GC2GS_030_001_GiftInfoList>((s, m) =>
            {
                GC2GS_030_001_GiftInfoListRes _r = new GC2GS_030_001_GiftInfoListRes();
                for (int i = 0; i < GiftDocTable.Count; i++)
                {
                    GC2GS_GiftInfo _gift = new GC2GS_GiftInfo();
                    _gift.setGiftId(GiftDocTable.GiftDocs(i).Id);
                    _r.getGiftInfos().Add(_gift);
                }
                _r.setIsGainDailyLimitGift(_dailyGiftTakenToday(s.account));
                int _hero;
                monthCardHeroes.TryGetValue(s.account.uid, out _hero);
                _r.setHeroCardId(_hero);
                s.sendMes(_r);
            });
            on<GC2GS_030_003_SelectHeroCard>((s, m) =>
            {
                GC2GS_030_003_SelectHeroCardRes _r = new GC2GS_030_003_SelectHeroCardRes();
                if (m.getHeroCardId() <= 0)
                {
                    _r.setResultCode(1);
                }
                else
                {
                    monthCardHeroes[s.account.uid] = m.getHeroCardId();
                    _r.setHeroCardId(m.getHeroCardId());
                }
                s.sendMes(_r);
            });
            on<GC2GS_030_004_GainMonthGiftItems>((s, m) =>
            {
                // no monthly card can be bought here (billing answers unpaid), so there is nothing to take
                GC2GS_030_004_GainMonthGiftItemsRes _r = new GC2GS_030_004_GainMonthGiftItemsRes();
                _r.setResultCode(1);
                s.sendMes(_r);
            });
            on<GC2GS_030_005_GainDailyLimitGift>((s, m) =>
            {
                // once a day; a second take the same day answers 1
                GC2GS_030_005_GainDailyLimitGiftRes _r = new GC2GS_030_005_GainDailyLimitGiftRes();
                if (_dailyGiftTakenToday(s.account))
                    _r.setResultCode(1);
                else
                    dailyGiftTaken[s.account.uid] = DateTime.UtcNow.Date;
                s.sendMes(_r);
            });
            on<GC2GS_021_001_LoadShopInfo>((s, m) =>
            {
                GC2GS_021_001_LoadShopInfoRes _r = new GC2GS_021_001_LoadShopInfoRes();
                for (int i = 0; i < ShopTable.Count; i++)
                    _r.getGoodsList().Add(_goodsFor(s.account, ShopTable.Shops(i)));
                s.sendMes(_r);
            });
            on<GC2GS_021_003_BuyGoods>((s, m) =>
            {
                GC2GS_021_003_BuyGoodsRes _r = new GC2GS_021_003_BuyGoodsRes();
                int _times;
                _r.setResultCode(_buyGoods(s, m.getGoodsId(), m.getCount(), m.getIsUse(), out _times));
                _r.setGoodsId(m.getGoodsId());
                _r.setPurchaseTimes(_times);
                s.sendMes(_r);
            });
        }
    }
}
