// The guild, mail, title, item and strength score request writers: each make_ builds one request message from its arguments.
namespace SLGGame
{
    public static partial class Writer_013_MainCity
    {
        /// <summary>
        /// This is part of the partial Writer_013_MainCity; the request sets no fields.
        /// </summary>
        public static global::GC2GS.p013_MainCityOp.GC2GS_013_008_StrengthScoreList make_013_008_StrengthScoreList()
        {
            global::GC2GS.p013_MainCityOp.GC2GS_013_008_StrengthScoreList _t_mes = new global::GC2GS.p013_MainCityOp.GC2GS_013_008_StrengthScoreList();
            return _t_mes;
        }
    }

    public static partial class GCWriter_025_TitleOp
    {
        /// <summary>
        /// Every title writer puts the server id first; the server id and title id are both ints,
        /// so swapping them compiles silently.
        /// </summary>
        public static global::GC2GS.p025_TitleOp.GC2GS_025_003_TitleGrantCancel make_025_003_TitleGrantCancel(int _serverId, int _titleId)
        {
            global::GC2GS.p025_TitleOp.GC2GS_025_003_TitleGrantCancel _t_mes = new global::GC2GS.p025_TitleOp.GC2GS_025_003_TitleGrantCancel();
            _t_mes.setServerId(_serverId);
            _t_mes.setTitleId(_titleId);
            return _t_mes;
        }
        /// <summary>
        /// The player is named by a string, not an id; the name is stored as given, with no
        /// trimming or null check here.
        /// </summary>
        public static global::GC2GS.p025_TitleOp.GC2GS_025_004_TitleSelectPlayer make_025_004_TitleSelectPlayer(int _serverId, string _name)
        {
            global::GC2GS.p025_TitleOp.GC2GS_025_004_TitleSelectPlayer _t_mes = new global::GC2GS.p025_TitleOp.GC2GS_025_004_TitleSelectPlayer();
            _t_mes.setServerId(_serverId);
            _t_mes.setName(_name);
            return _t_mes;
        }
        /// <summary>
        /// The guild id is a long in the third position.
        /// </summary>
        public static global::GC2GS.p025_TitleOp.GC2GS_025_006_TitleGrantGuild make_025_006_TitleGrantGuild(int _serverId, int _titleId, long _guildId)
        {
            global::GC2GS.p025_TitleOp.GC2GS_025_006_TitleGrantGuild _t_mes = new global::GC2GS.p025_TitleOp.GC2GS_025_006_TitleGrantGuild();
            _t_mes.setServerId(_serverId);
            _t_mes.setTitleId(_titleId);
            _t_mes.setGuildId(_guildId);
            return _t_mes;
        }
        /// <summary>
        /// This has the same (int, int, long) shape as make_025_006, so picking the wrong writer
        /// compiles; only the message type says whether the long is a player uid or a guild id.
        /// </summary>
        public static global::GC2GS.p025_TitleOp.GC2GS_025_005_TitleGrantPlayer make_025_005_TitleGrantPlayer(int _serverId, int _titleId, long _uid)
        {
            global::GC2GS.p025_TitleOp.GC2GS_025_005_TitleGrantPlayer _t_mes = new global::GC2GS.p025_TitleOp.GC2GS_025_005_TitleGrantPlayer();
            _t_mes.setServerId(_serverId);
            _t_mes.setTitleId(_titleId);
            _t_mes.setUid(_uid);
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_020_GuildExternalAnnouceUpdate
    {
        /// <summary>
        /// The announcement string is passed unchanged; no length or null check is made here.
        /// </summary>
        public static global::GC2GS.p010_GuildOp.GC2GS_010_020_GuildExternalAnnouceUpdate make_010_020_GuildExternalAnnouceUpdate(string _annouce)
        {
            global::GC2GS.p010_GuildOp.GC2GS_010_020_GuildExternalAnnouceUpdate _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_020_GuildExternalAnnouceUpdate();
            _t_mes.setAnnouce(_annouce);
            return _t_mes;
        }
    }

    public static partial class GCWriter_006_002_ItemBuyToUse
    {
        /// <summary>
        /// Item id and count are both ints and are not range-checked here, so a zero or negative
        /// count passes through as given.
        /// </summary>
        public static global::GC2GS.p006_ItemOp.GC2GS_006_002_ItemBuyToUse make_006_002_ItemBuyToUse(int _itemId, int _num)
        {
            global::GC2GS.p006_ItemOp.GC2GS_006_002_ItemBuyToUse _t_mes = new global::GC2GS.p006_ItemOp.GC2GS_006_002_ItemBuyToUse();
            _t_mes.setItemId(_itemId);
            _t_mes.setNum(_num);
            return _t_mes;
        }
    }

    public static partial class GCWriter_006_005_ItemSell
    {
        /// <summary>
        /// This has the same (item id, count) shape as make_006_002; only the message type
        /// separates selling from buying to use.
        /// </summary>
        public static global::GC2GS.p006_ItemOp.GC2GS_006_005_ItemSell make_006_005_ItemSell(int _itemId, int _num)
        {
            global::GC2GS.p006_ItemOp.GC2GS_006_005_ItemSell _t_mes = new global::GC2GS.p006_ItemOp.GC2GS_006_005_ItemSell();
            _t_mes.setItemId(_itemId);
            _t_mes.setNum(_num);
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_012_GuildPresidentAgreeApply
    {
        /// <summary>
        /// This accepts one applicant by uid; the one-key variants in GCWriter_010_GuildSocial
        /// carry no uid.
        /// </summary>
        public static global::GC2GS.p010_GuildOp.GC2GS_010_012_GuildPresidentAgreeApply make_010_012_GuildPresidentAgreeApply(long _uid)
        {
            global::GC2GS.p010_GuildOp.GC2GS_010_012_GuildPresidentAgreeApply _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_012_GuildPresidentAgreeApply();
            _t_mes.setUid(_uid);
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_013_GuildPresidentRefuseApply
    {
        /// <summary>
        /// This refuses one applicant by uid, with the same shape as make_010_012.
        /// </summary>
        public static global::GC2GS.p010_GuildOp.GC2GS_010_013_GuildPresidentRefuseApply make_010_013_GuildPresidentRefuseApply(long _uid)
        {
            global::GC2GS.p010_GuildOp.GC2GS_010_013_GuildPresidentRefuseApply _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_013_GuildPresidentRefuseApply();
            _t_mes.setUid(_uid);
            return _t_mes;
        }
    }
}

namespace SLGGame
{
    public static partial class GCWriter_011_MailOp
    {
        /// <summary>
        /// The mail id is a long.
        /// </summary>
        public static global::GC2GS.p011_InteractionOp.GC2GS_011_001_GainMailItem make_011_001_GainMailItem(long _mailId)
        {
            global::GC2GS.p011_InteractionOp.GC2GS_011_001_GainMailItem _t_mes = new global::GC2GS.p011_InteractionOp.GC2GS_011_001_GainMailItem();
            _t_mes.setMailId(_mailId);
            return _t_mes;
        }
        /// <summary>
        /// Receiver name, title and content are three strings in a row, so a misordered call
        /// compiles; the int type comes last.
        /// </summary>
        public static global::GC2GS.p011_InteractionOp.GC2GS_011_002_SendMail make_011_002_SendMail(string _receiverName, string _title, string _content, int _type)
        {
            global::GC2GS.p011_InteractionOp.GC2GS_011_002_SendMail _t_mes = new global::GC2GS.p011_InteractionOp.GC2GS_011_002_SendMail();
            _t_mes.setReceiverName(_receiverName);
            _t_mes.setTitle(_title);
            _t_mes.setContent(_content);
            _t_mes.setType(_type);
            return _t_mes;
        }
        /// <summary>
        /// The mail list request carries no fields.
        /// </summary>
        public static global::GC2GS.p011_InteractionOp.GC2GS_011_006_MailList make_011_006_MailList()
        {
            return new global::GC2GS.p011_InteractionOp.GC2GS_011_006_MailList();
        }
        /// <summary>
        /// This uses the p011_InteractionOp namespace, like every mail writer here except
        /// make_011_008.
        /// </summary>
        public static global::GC2GS.p011_InteractionOp.GC2GS_011_007_CancelCollectMail make_011_007_CancelCollectMail(long _mailId)
        {
            global::GC2GS.p011_InteractionOp.GC2GS_011_007_CancelCollectMail _t_mes = new global::GC2GS.p011_InteractionOp.GC2GS_011_007_CancelCollectMail();
            _t_mes.setMailId(_mailId);
            return _t_mes;
        }
        /// <summary>
        /// This is the only mail writer whose message type comes from p011_MailOp rather than
        /// p011_InteractionOp.
        /// </summary>
        public static global::GC2GS.p011_MailOp.GC2GS_011_008_MailContent make_011_008_MailContent(long _mailId)
        {
            global::GC2GS.p011_MailOp.GC2GS_011_008_MailContent _t_mes = new global::GC2GS.p011_MailOp.GC2GS_011_008_MailContent();
            _t_mes.setMailId(_mailId);
            return _t_mes;
        }
        /// <summary>
        /// The uid and mail id are both longs; the uid must come first, since a swap still
        /// compiles.
        /// </summary>
        public static global::GC2GS.p011_InteractionOp.GC2GS_011_013_GetShareWarReport make_011_013_GetShareWarReport(long _uid, long _mailId)
        {
            global::GC2GS.p011_InteractionOp.GC2GS_011_013_GetShareWarReport _t_mes = new global::GC2GS.p011_InteractionOp.GC2GS_011_013_GetShareWarReport();
            _t_mes.setUid(_uid);
            _t_mes.setMailId(_mailId);
            return _t_mes;
        }
    }
}

namespace SLGGame
{
    /// <summary>公会的内部公告、一键处理申请、目标与礼物的请求</summary>
    public static partial class GCWriter_010_GuildSocial
    {
        /// <summary>
        /// This has the same shape as the external announcement writer but builds a different
        /// message type.
        /// </summary>
        public static global::GC2GS.p010_GuildOp.GC2GS_010_021_GuildInternalAnnouceUpdate make_010_021_GuildInternalAnnouceUpdate(string _annouce)
        {
            global::GC2GS.p010_GuildOp.GC2GS_010_021_GuildInternalAnnouceUpdate _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_021_GuildInternalAnnouceUpdate();
            _t_mes.setAnnouce(_annouce);
            return _t_mes;
        }
        /// <summary>
        /// The one-key agree and refuse requests carry no uid, unlike make_010_012 and
        /// make_010_013.
        /// </summary>
        public static global::GC2GS.p010_GuildOp.GC2GS_010_030_GuildPresidentOneKeyAgree make_010_030_GuildPresidentOneKeyAgree()
        {
            return new global::GC2GS.p010_GuildOp.GC2GS_010_030_GuildPresidentOneKeyAgree();
        }
        public static global::GC2GS.p010_GuildOp.GC2GS_010_031_GuildPresidentOneKeyRefuse make_010_031_GuildPresidentOneKeyRefuse()
        {
            return new global::GC2GS.p010_GuildOp.GC2GS_010_031_GuildPresidentOneKeyRefuse();
        }
        /// <summary>
        /// The goal info and goal fetch requests carry no fields.
        /// </summary>
        public static global::GC2GS.p010_GuildOp.GC2GS_010_061_GuildGoalInfo make_010_061_GuildGoalInfo()
        {
            return new global::GC2GS.p010_GuildOp.GC2GS_010_061_GuildGoalInfo();
        }
        public static global::GC2GS.p010_GuildOp.GC2GS_010_062_GuildGoalFetch make_010_062_GuildGoalFetch()
        {
            return new global::GC2GS.p010_GuildOp.GC2GS_010_062_GuildGoalFetch();
        }
        /// <summary>
        /// The buy-item gift list query carries no fields.
        /// </summary>
        public static global::GC2GS.p010_GuildOp.GC2GS_010_070_QueryGuildBuyItemGiftList make_010_070_QueryGuildBuyItemGiftList()
        {
            return new global::GC2GS.p010_GuildOp.GC2GS_010_070_QueryGuildBuyItemGiftList();
        }
        /// <summary>
        /// The one-key get and remove for buy-item gifts send empty messages.
        /// </summary>
        public static global::GC2GS.p010_GuildOp.GC2GS_010_073_GetGuildBuyItemGiftOneKey make_010_073_GetGuildBuyItemGiftOneKey()
        {
            return new global::GC2GS.p010_GuildOp.GC2GS_010_073_GetGuildBuyItemGiftOneKey();
        }
        public static global::GC2GS.p010_GuildOp.GC2GS_010_074_RemoveGuildBuyItemGiftOneKey make_010_074_RemoveGuildBuyItemGiftOneKey()
        {
            return new global::GC2GS.p010_GuildOp.GC2GS_010_074_RemoveGuildBuyItemGiftOneKey();
        }
        /// <summary>
        /// The normal gift writers mirror the buy-item gift trio: query, one-key get and one-key
        /// remove, all without fields.
        /// </summary>
        public static global::GC2GS.p010_GuildOp.GC2GS_010_077_QueryGuildNormalGiftList make_010_077_QueryGuildNormalGiftList()
        {
            return new global::GC2GS.p010_GuildOp.GC2GS_010_077_QueryGuildNormalGiftList();
        }
        public static global::GC2GS.p010_GuildOp.GC2GS_010_080_GetGuildNormalGiftOneKey make_010_080_GetGuildNormalGiftOneKey()
        {
            return new global::GC2GS.p010_GuildOp.GC2GS_010_080_GetGuildNormalGiftOneKey();
        }
        public static global::GC2GS.p010_GuildOp.GC2GS_010_081_RemoveGuildNormalGiftOneKey make_010_081_RemoveGuildNormalGiftOneKey()
        {
            return new global::GC2GS.p010_GuildOp.GC2GS_010_081_RemoveGuildNormalGiftOneKey();
        }
        /// <summary>
        /// The daily reward request carries no fields.
        /// </summary>
        public static global::GC2GS.p010_GuildOp.GC2GS_010_084_GetGuildGiftDailyReward make_010_084_GetGuildGiftDailyReward()
        {
            return new global::GC2GS.p010_GuildOp.GC2GS_010_084_GetGuildGiftDailyReward();
        }
    }
}
