// Stand-in for the game server's altar: each player's free draws and points. The normal altar draws
// free General's NormalAltarFreeTimes single draws a day, else takes its AltarDoc row's basic reels (item 65); the
// senior altar draws a single free when its free draw is due (General's FirstSeniorAltarCD seconds after the
// player's first login and after each free draw), else takes its row's senior reels (item 66), else its diamonds
// (free diamonds), and each card it draws adds 10 points; the activity altar's draw (028_015, ActivityServer.cs) is priced as the senior's, from its door's pool; a free draw's use is told (027_001) before its cards. A draw picks each card from the altar's pool (its
// AltarDoc row's AltarLibraryList: AltarLibraryDoc rows, a library then a card): a hero the player lacks joins the
// player's heroes (told as -1 of it, the heroes sent again), one the player has comes as its card (an item of the
// hero's id). The altar's state (027_001), told after the player info too, tells the free draws (the next normal one at
// the next day's start when none is left today) and points; the points reward (027_003) takes the senior row's
// RewardPoint points for a card of the senior pool. A refused draw answers its result code only. A hero's shards
// merge (006_003) into the hero, or its card when the player has it.
using System;
using System.Collections.Generic;
using GC2GS;
using GC2GS.p027_AltarOp;
using SLGGame.RefData;

namespace GameServerStandIn
{
    /// <summary>A player's altar: the free normal draws taken on a day, when the senior free draw is due, the points.</summary>
    public class PlayerAltar
    {
        public DateTime day;
        public int normalFreeTaken;
        public DateTime seniorFreeAt;
        public int integral;
    }

    public partial class GameServer
    {
        /// <summary>The points a card of the senior altar adds.</summary>
        public const int altarPointsPerCard = 10;
        /// <summary>Each player's altar, by uid. Every access holds the lock on world.</summary>
        public readonly Dictionary<long, PlayerAltar> altars = new Dictionary<long, PlayerAltar>();
        private readonly Random _altarRandom = new Random();

        public PlayerAltar altarOf(Account _a)
        {
            PlayerAltar _p;
            if (!altars.TryGetValue(_a.uid, out _p))
                altars[_a.uid] = _p = new PlayerAltar { day = DateTime.UtcNow.Date, seniorFreeAt = DateTime.UtcNow.AddSeconds(GeneralTable.Instance.FirstSeniorAltarCD) };
            if (_p.day != DateTime.UtcNow.Date)
            {
                _p.day = DateTime.UtcNow.Date;
                _p.normalFreeTaken = 0;
            }
            return _p;
        }

        private static long _unixSeconds(DateTime _t)
        {
            return (long)(_t - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }

        private GC2GS_027_001_AltarInfoRes _altarInfo(Account _a)
        {
            PlayerAltar _p = altarOf(_a);
            GC2GS_027_001_AltarInfoRes _r = new GC2GS_027_001_AltarInfoRes();
            // a normal free draw is due now while some are left today, else at the next day's start (when the count resets)
            int _remain = Math.Max(0, GeneralTable.Instance.NormalAltarFreeTimes - _p.normalFreeTaken);
            _r.setRemainNormalTimes(_remain);
            _r.setNormalFreeTime(_remain > 0 ? 0 : _unixSeconds(_p.day.AddDays(1)));
            _r.setSeniorFreeTime(_unixSeconds(_p.seniorFreeAt));
            _r.setIntegral(_p.integral);
            return _r;
        }

        private static AltarDoc? _altarDoc(EnumAltarType _type)
        {
            for (int i = 0; i < AltarDocTable.Count; i++)
                if (AltarDocTable.AltarDocs(i).Id == (int)_type)
                    return AltarDocTable.AltarDocs(i);
            return null;
        }

        /// <summary>A card of the altar's pool: a library of its row, then a card of the library; 0 when it has none.</summary>
        private int _drawCard(AltarDoc _doc)
        {
            List<AltarLibraryDoc> _libraries = new List<AltarLibraryDoc>();
            for (int i = 0; i < _doc.AltarLibraryListLength; i++)
                for (int j = 0; j < AltarLibraryDocTable.Count; j++)
                    if (AltarLibraryDocTable.AltarLibraryDocs(j).Id == _doc.AltarLibraryList(i) && AltarLibraryDocTable.AltarLibraryDocs(j).ItemListLength > 0)
                        _libraries.Add(AltarLibraryDocTable.AltarLibraryDocs(j));
            if (_libraries.Count == 0)
                return 0;
            AltarLibraryDoc _library = _libraries[_altarRandom.Next(_libraries.Count)];
            return _library.ItemList(_altarRandom.Next(_library.ItemListLength)).Value.ItemType;
        }

        /// <summary>
        /// Gives the drawn cards: a hero the player lacks joins its heroes (-1 of it), another comes as its card; the
        /// changed heroes and items are told before the draw's answer.
        /// </summary>
        private List<GC2GS_ItemInfo> _giveCards(ServerSession _s, List<int> _cards)
        {
            List<GC2GS_ItemInfo> _result = new List<GC2GS_ItemInfo>();
            Dictionary<int, PlayerHero> _heroes = heroesOf(_s.account);
            bool _newHero = false;
            Dictionary<int, int> _gained = new Dictionary<int, int>();
            foreach (int _card in _cards)
            {
                if (ActorTable.ContainsKey(_card) && ActorTable.ActorsByKey(_card).ActorType == EnumActorType.HERO && !_heroes.ContainsKey(_card))
                {
                    _heroes[_card] = new PlayerHero();
                    _newHero = true;
                    _result.Add(_itemInfo(_card, -1));
                    continue;
                }
                int _have;
                _gained.TryGetValue(_card, out _have);
                _gained[_card] = _have + 1;
                _result.Add(_itemInfo(_card, 1));
            }
            if (_newHero)
                _sendActors(_s);
            foreach (KeyValuePair<int, int> _g in _gained)
                _setItemCount(_s, _g.Key, _countOf(_s.account, _g.Key) + _g.Value);
            return _result;
        }

        /// <summary>
        /// A draw of _times cards: 1 no such altar or a count other than 1 or 10, 2 too few reels or diamonds, 3 an
        /// altar without a pool. The activity altar draws from its open door's pool (_doc) at the senior altar's prices.
        /// </summary>
        private int _draw(ServerSession _s, EnumAltarType _type, int _times, out List<GC2GS_ItemInfo> _items, AltarDoc? _doc = null)
        {
            _items = new List<GC2GS_ItemInfo>();
            if (_type != EnumAltarType.Activity)
                _doc = _altarDoc(_type);
            AltarDoc? _price = _type == EnumAltarType.Activity ? _altarDoc(EnumAltarType.Senior) : _doc;
            if (!_doc.HasValue || !_price.HasValue || (_times != 1 && _times != 10)
                || (_type != EnumAltarType.Normal && _type != EnumAltarType.Senior && _type != EnumAltarType.Activity))
                return 1;
            if (_doc.Value.AltarLibraryListLength == 0)
                return 3;
            if (_drawCard(_doc.Value) == 0)
                return 3;
            PlayerAltar _p = altarOf(_s.account);
            int _reelPrice = _times == 1 ? _price.Value.Item1oncePrice : _price.Value.Item1tenTimesPrice;
            int _reel = _type == EnumAltarType.Normal ? SLGGame.DmConstant.BasicAltarReelId : SLGGame.DmConstant.SeniorAltarReelId;
            if (_type == EnumAltarType.Normal && _times == 1 && _p.normalFreeTaken < GeneralTable.Instance.NormalAltarFreeTimes)
            {
                _p.normalFreeTaken++;
                _s.sendMes(_altarInfo(_s.account));
            }
            else if (_type == EnumAltarType.Senior && _times == 1 && DateTime.UtcNow >= _p.seniorFreeAt)
            {
                _p.seniorFreeAt = DateTime.UtcNow.AddSeconds(GeneralTable.Instance.FirstSeniorAltarCD);
                _s.sendMes(_altarInfo(_s.account));
            }
            else if (_countOf(_s.account, _reel) >= _reelPrice)
                _setItemCount(_s, _reel, _countOf(_s.account, _reel) - _reelPrice);
            else
            {
                int _diamonds = _times == 1 ? _price.Value.Item2oncePrice : _price.Value.Item2tenTimesPrice;
                if (_type == EnumAltarType.Normal || _diamonds <= 0 || _s.account.diamondFree < _diamonds)
                    return 2;
                _s.account.diamondFree -= _diamonds;
                _s.sendMes(_freeDiamondNotice(_s.account));
            }
            List<int> _cards = new List<int>();
            for (int i = 0; i < _times; i++)
                _cards.Add(_drawCard(_doc.Value));
            _items = _giveCards(_s, _cards);
            if (_type == EnumAltarType.Senior)
                _p.integral += altarPointsPerCard * _times;
            return 0;
        }

        /// <summary>
        /// Merges _num times a hero's shards (HeroCardShard: NeedShard of them each) into its hero, or its card when the
        /// player has the hero; false, nothing taken, for an item no shard row names or too few shards.
        /// </summary>
        private bool _mergeShards(ServerSession _s, int _shard, int _num)
        {
            for (int i = 0; i < HeroCardShardTable.Count; i++)
            {
                HeroCardShard _row = HeroCardShardTable.HeroCardShards(i);
                if (_row.Id != _shard)
                    continue;
                int _have = _countOf(_s.account, _shard);
                if (_num <= 0 || _have < _row.NeedShard * _num)
                    return false;
                _setItemCount(_s, _shard, _have - _row.NeedShard * _num);
                List<int> _cards = new List<int>();
                for (int n = 0; n < _num; n++)
                    _cards.Add(_row.CardId);
                _giveCards(_s, _cards);
                return true;
            }
            return false;
        }

        private void registerAltar()
        {
            // a merge (006_003) of a hero's shards; the client hears of it by the item and hero notices (the equipment
            // chips name no piece they make: their merges are ignored, as other items are)
            on<GC2GS.p006_ItemOp.GC2GS_006_003_ItemSynthesis>((s, m) => _mergeShards(s, m.getItemId(), m.getNum()));
            on<GC2GS_027_001_AltarInfo>((s, m) => s.sendMes(_altarInfo(s.account)));
            on<GC2GS_027_002_AltarHero>((s, m) =>
            {
                GC2GS_027_002_AltarHeroRes _r = new GC2GS_027_002_AltarHeroRes();
                _r.setAltarType(m.getAltarType());
                List<GC2GS_ItemInfo> _items = new List<GC2GS_ItemInfo>();
                // the activity altar draws by its own message (028_015)
                _r.setResultCode(m.getAltarType() == (byte)EnumAltarType.Activity ? 1 : _draw(s, (EnumAltarType)m.getAltarType(), m.getDrawTimes(), out _items));
                _r.setItems(_items);
                _r.setIntegral(altarOf(s.account).integral);
                s.sendMes(_r);
            });
            on<GC2GS_027_003_AltarFetch>((s, m) =>
            {
                // the points reward: 1 too few points (or no senior altar), else a card of the senior pool
                GC2GS_027_003_AltarFetchRes _r = new GC2GS_027_003_AltarFetchRes();
                PlayerAltar _p = altarOf(s.account);
                AltarDoc? _doc = _altarDoc(EnumAltarType.Senior);
                if (!_doc.HasValue || _doc.Value.RewardPoint <= 0 || _p.integral < _doc.Value.RewardPoint)
                    _r.setResultCode(1);
                else
                {
                    _p.integral -= (int)_doc.Value.RewardPoint;
                    _r.setItems(_giveCards(s, new List<int> { _drawCard(_doc.Value) }));
                }
                _r.setIntegral(_p.integral);
                s.sendMes(_r);
            });
        }
    }
}
