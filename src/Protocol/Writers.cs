// The game protocol's request writers: each make_ builds one request message from its arguments.
using System;
using System.Collections.Generic;

namespace SLGGame
{
    public static partial class GCWriter_001_012_UserName
    {
        /// <summary>
        /// Builds a new user-name request on every call. The string goes into the message
        /// unchanged: nothing here trims it, checks its length or rejects null, so any such limits
        /// lie with the setter or the receiver.
        /// </summary>
        public static global::GC2GS.p001_BasicOp.GC2GS_001_012_UserName make_001_012_UserName(string _name)
        {
            global::GC2GS.p001_BasicOp.GC2GS_001_012_UserName _t_mes = new global::GC2GS.p001_BasicOp.GC2GS_001_012_UserName();
            _t_mes.setName(_name);
            return _t_mes;
        }
    }

    public static partial class GCWriter_001_014_SetFirstBindSuc
    {
        /// <summary>
        /// Builds a request that carries no fields, so the message type alone says what is asked.
        /// Each call returns a separate instance, which leaves the caller free to send it or drop
        /// it.
        /// </summary>
        public static global::GC2GS.p001_BasicOp.GC2GS_001_014_SetFirstBindSuc make_001_014_SetFirstBindSuc()
        {
            global::GC2GS.p001_BasicOp.GC2GS_001_014_SetFirstBindSuc _t_mes = new global::GC2GS.p001_BasicOp.GC2GS_001_014_SetFirstBindSuc();
            return _t_mes;
        }
    }

    public static partial class GCWriter_004_002_ActorLvlUp
    {
        /// <summary>
        /// Packs an actor id and an experience amount into one level-up request. Both ints pass
        /// through untouched, so a zero or negative experience value reaches the message exactly as
        /// the caller gave it.
        /// </summary>
        public static global::GC2GS.p004_ActorOp.GC2GS_004_002_ActorLvlUp make_004_002_ActorLvlUp(int _actorId, int _exp)
        {
            global::GC2GS.p004_ActorOp.GC2GS_004_002_ActorLvlUp _t_mes = new global::GC2GS.p004_ActorOp.GC2GS_004_002_ActorLvlUp();
            _t_mes.setActorId(_actorId);
            _t_mes.setExp(_exp);
            return _t_mes;
        }
    }

    public static partial class GCWriter_004_004_ActorSynthesisRes
    {
        /// <summary>
        /// Returns the ActorSynthesis message type, which is not the type the enclosing class name
        /// points to. The single actor id is the only field set.
        /// </summary>
        public static global::GC2GS.p004_ActorOp.GC2GS_004_004_ActorSynthesis make_004_004_ActorSynthesis(int _actorId)
        {
            global::GC2GS.p004_ActorOp.GC2GS_004_004_ActorSynthesis _t_mes = new global::GC2GS.p004_ActorOp.GC2GS_004_004_ActorSynthesis();
            _t_mes.setActorId(_actorId);
            return _t_mes;
        }
    }

    public static partial class GCWriter_004_005_ActorRune
    {
        /// <summary>
        /// Sets the actor id and an index, in that order. The index is copied raw with no range
        /// check, so the caller must pass a slot value the receiver accepts.
        /// </summary>
        public static global::GC2GS.p004_ActorOp.GC2GS_004_005_ActorRune make_004_005_ActorRune(int _actorId, int _index)
        {
            global::GC2GS.p004_ActorOp.GC2GS_004_005_ActorRune _t_mes = new global::GC2GS.p004_ActorOp.GC2GS_004_005_ActorRune();
            _t_mes.setActorId(_actorId);
            _t_mes.setIndex(_index);
            return _t_mes;
        }
    }

    public static partial class GCWriter_004_006_ActorUpgradeStage
    {
        /// <summary>
        /// Carries only the actor id. No target stage or cost is set on this message, so the
        /// request names which actor and nothing more.
        /// </summary>
        public static global::GC2GS.p004_ActorOp.GC2GS_004_006_ActorUpgradeStage make_004_006_ActorUpgradeStage(int _actorId)
        {
            global::GC2GS.p004_ActorOp.GC2GS_004_006_ActorUpgradeStage _t_mes = new global::GC2GS.p004_ActorOp.GC2GS_004_006_ActorUpgradeStage();
            _t_mes.setActorId(_actorId);
            return _t_mes;
        }
    }

    public static partial class GCWriter_004_007_ActorOneKeyUpgradeStage
    {
        /// <summary>
        /// Has the same single-field shape as the stage-upgrade writer above and differs only in
        /// the message type it creates. The two calls have identical signatures, so calling the
        /// wrong writer still compiles and sends a different request.
        /// </summary>
        public static global::GC2GS.p004_ActorOp.GC2GS_004_007_ActorOneKeyUpgradeStage make_004_007_ActorOneKeyUpgradeStage(int _actorId)
        {
            global::GC2GS.p004_ActorOp.GC2GS_004_007_ActorOneKeyUpgradeStage _t_mes = new global::GC2GS.p004_ActorOp.GC2GS_004_007_ActorOneKeyUpgradeStage();
            _t_mes.setActorId(_actorId);
            return _t_mes;
        }
    }

    public static partial class GCWriter_004_008_ActorStar
    {
        /// <summary>
        /// Another actor-id-only request. A new message is made per call, so two calls never share
        /// or overwrite each other's actor id.
        /// </summary>
        public static global::GC2GS.p004_ActorOp.GC2GS_004_008_ActorStar make_004_008_ActorStar(int _actorId)
        {
            global::GC2GS.p004_ActorOp.GC2GS_004_008_ActorStar _t_mes = new global::GC2GS.p004_ActorOp.GC2GS_004_008_ActorStar();
            _t_mes.setActorId(_actorId);
            return _t_mes;
        }
    }

    public static partial class GCWriter_005_053_GetCityHegemonyState
    {
        /// <summary>
        /// Takes no arguments and sets no fields. An empty message of this type is the whole query.
        /// </summary>
        public static global::GC2GS.p005_WorldCityOp.GC2GS_005_053_GetCityHegemonyState make_005_053_GetCityHegemonyState()
        {
            global::GC2GS.p005_WorldCityOp.GC2GS_005_053_GetCityHegemonyState _t_mes = new global::GC2GS.p005_WorldCityOp.GC2GS_005_053_GetCityHegemonyState();
            return _t_mes;
        }
    }

    public static partial class GCWriter_006_001_ItemUse
    {
        /// <summary>
        /// Sets an item id and a count. A count of zero or a negative count is not filtered here
        /// and is sent as given.
        /// </summary>
        public static global::GC2GS.p006_ItemOp.GC2GS_006_001_ItemUse make_006_001_ItemUse(int _itemId, int _num)
        {
            global::GC2GS.p006_ItemOp.GC2GS_006_001_ItemUse _t_mes = new global::GC2GS.p006_ItemOp.GC2GS_006_001_ItemUse();
            _t_mes.setItemId(_itemId);
            _t_mes.setNum(_num);
            return _t_mes;
        }
    }

    public static partial class GCWriter_006_003_ItemSynthesis
    {
        /// <summary>
        /// Uses the same two fields as the item-use writer but a different message type. Because
        /// the signatures match, the writer the caller picks is what decides whether items are used
        /// or synthesised.
        /// </summary>
        public static global::GC2GS.p006_ItemOp.GC2GS_006_003_ItemSynthesis make_006_003_ItemSynthesis(int _itemId, int _num)
        {
            global::GC2GS.p006_ItemOp.GC2GS_006_003_ItemSynthesis _t_mes = new global::GC2GS.p006_ItemOp.GC2GS_006_003_ItemSynthesis();
            _t_mes.setItemId(_itemId);
            _t_mes.setNum(_num);
            return _t_mes;
        }
    }

    public static partial class GCWriter_007_001_Cmd
    {
        /// <summary>
        /// Wraps one command string in a request. The text is neither parsed nor validated here, so
        /// whatever the caller builds is what gets set.
        /// </summary>
        public static global::GC2GS.p007_OtherOp.GC2GS_007_001_Cmd make_007_001_Cmd(string _cmd)
        {
            global::GC2GS.p007_OtherOp.GC2GS_007_001_Cmd _t_mes = new global::GC2GS.p007_OtherOp.GC2GS_007_001_Cmd();
            _t_mes.setCmd(_cmd);
            return _t_mes;
        }
    }

    public static partial class GCWriter_007_002_CheckName
    {
        /// <summary>
        /// Sets an int type and a name on one message. Neither value is checked, so the caller must
        /// pair each name with the type value the receiver expects.
        /// </summary>
        public static global::GC2GS.p007_OtherOp.GC2GS_007_002_CheckName make_007_002_CheckName(int _type, string _name)
        {
            global::GC2GS.p007_OtherOp.GC2GS_007_002_CheckName _t_mes = new global::GC2GS.p007_OtherOp.GC2GS_007_002_CheckName();
            _t_mes.setType(_type);
            _t_mes.setName(_name);
            return _t_mes;
        }
    }

    public static partial class GCWriter_007_003_DailyReocrdList
    {
        /// <summary>
        /// A no-field request; the message type name is used with its spelling as it stands. Each
        /// call yields a fresh empty message.
        /// </summary>
        public static global::GC2GS.p007_OtherOp.GC2GS_007_003_DailyReocrdList make_007_003_DailyReocrdList()
        {
            global::GC2GS.p007_OtherOp.GC2GS_007_003_DailyReocrdList _t_mes = new global::GC2GS.p007_OtherOp.GC2GS_007_003_DailyReocrdList();
            return _t_mes;
        }
    }

    public static partial class GCWriter_009_002_BookmarkAdd
    {
        /// <summary>
        /// Hands the caller's BookmarkInfo object to the message's setter. This method makes no
        /// copy and no null check of its own.
        /// </summary>
        public static global::GC2GS.p009_BookmarkOp.GC2GS_009_002_BookmarkAdd make_009_002_BookmarkAdd(global::GC2GS.GC2GS_BookmarkInfo _info)
        {
            global::GC2GS.p009_BookmarkOp.GC2GS_009_002_BookmarkAdd _t_mes = new global::GC2GS.p009_BookmarkOp.GC2GS_009_002_BookmarkAdd();
            _t_mes.setInfo(_info);
            return _t_mes;
        }
    }

    public static partial class GCWriter_009_003_BookmarkUpdate
    {
        /// <summary>
        /// Takes the same BookmarkInfo type as the add writer. Only the message type tells the
        /// receiver whether to add the bookmark or update it.
        /// </summary>
        public static global::GC2GS.p009_BookmarkOp.GC2GS_009_003_BookmarkUpdate make_009_003_BookmarkUpdate(global::GC2GS.GC2GS_BookmarkInfo _info)
        {
            global::GC2GS.p009_BookmarkOp.GC2GS_009_003_BookmarkUpdate _t_mes = new global::GC2GS.p009_BookmarkOp.GC2GS_009_003_BookmarkUpdate();
            _t_mes.setInfo(_info);
            return _t_mes;
        }
    }

    public static partial class GCWriter_009_004_BookmarkDelete
    {
        /// <summary>
        /// Deletes by a single long bookmark id rather than by a full info object, so only the id
        /// needs to be known.
        /// </summary>
        public static global::GC2GS.p009_BookmarkOp.GC2GS_009_004_BookmarkDelete make_009_004_BookmarkDelete(long _bId)
        {
            global::GC2GS.p009_BookmarkOp.GC2GS_009_004_BookmarkDelete _t_mes = new global::GC2GS.p009_BookmarkOp.GC2GS_009_004_BookmarkDelete();
            _t_mes.setBId(_bId);
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_042_GuildAbandonOwnCity
    {
        /// <summary>
        /// Takes the city sid as a long, matching the cancel writer below, so one value can be
        /// passed to both without a cast.
        /// </summary>
        public static global::GC2GS.p010_GuildOp.GC2GS_010_042_GuildAbandonOwnCity make_010_042_GuildAbandonOwnCity(long _citySid)
        {
            global::GC2GS.p010_GuildOp.GC2GS_010_042_GuildAbandonOwnCity _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_042_GuildAbandonOwnCity();
            _t_mes.setCitySid(_citySid);
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_053_GuildCityScience
    {
        /// <summary>
        /// Sets a single science id. It is an int, unlike the long city sids used by the
        /// neighbouring guild writers.
        /// </summary>
        public static global::GC2GS.p010_GuildOp.GC2GS_010_053_GuildCityScience make_010_053_GuildCityScience(int _scienceId)
        {
            global::GC2GS.p010_GuildOp.GC2GS_010_053_GuildCityScience _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_053_GuildCityScience();
            _t_mes.setScienceId(_scienceId);
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_054_GuildDonate
    {
        /// <summary>
        /// Sets only an int donation type. Any value is passed through without a range check.
        /// </summary>
        public static global::GC2GS.p010_GuildOp.GC2GS_010_054_GuildDonate make_010_054_GuildDonate(int _type)
        {
            global::GC2GS.p010_GuildOp.GC2GS_010_054_GuildDonate _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_054_GuildDonate();
            _t_mes.setType(_type);
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_064_GuildAbandonCancel
    {
        /// <summary>
        /// Has the same long city sid parameter as the abandon writer. The two differ only in the
        /// message type created.
        /// </summary>
        public static global::GC2GS.p010_GuildOp.GC2GS_010_064_GuildAbandonCancel make_010_064_GuildAbandonCancel(long _citySid)
        {
            global::GC2GS.p010_GuildOp.GC2GS_010_064_GuildAbandonCancel _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_064_GuildAbandonCancel();
            _t_mes.setCitySid(_citySid);
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_071_GetGuildBuyItemGift
    {
        /// <summary>
        /// Sets one long sid on a claim request. The remove writer below takes the same kind of id
        /// and builds a different message.
        /// </summary>
        public static global::GC2GS.p010_GuildOp.GC2GS_010_071_GetGuildBuyItemGift make_010_071_GetGuildBuyItemGift(long _sid)
        {
            global::GC2GS.p010_GuildOp.GC2GS_010_071_GetGuildBuyItemGift _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_071_GetGuildBuyItemGift();
            _t_mes.setSid(_sid);
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_072_RemoveGuildBuyItemGift
    {
        /// <summary>
        /// Has the same shape as the claim writer above. Passing a sid here builds a removal
        /// request instead.
        /// </summary>
        public static global::GC2GS.p010_GuildOp.GC2GS_010_072_RemoveGuildBuyItemGift make_010_072_RemoveGuildBuyItemGift(long _sid)
        {
            global::GC2GS.p010_GuildOp.GC2GS_010_072_RemoveGuildBuyItemGift _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_072_RemoveGuildBuyItemGift();
            _t_mes.setSid(_sid);
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_078_GetGuildNormalGift
    {
        /// <summary>
        /// Claims by long sid, mirroring the buy-item gift pair but with its own message type.
        /// </summary>
        public static global::GC2GS.p010_GuildOp.GC2GS_010_078_GetGuildNormalGift make_010_078_GetGuildNormalGift(long _sid)
        {
            global::GC2GS.p010_GuildOp.GC2GS_010_078_GetGuildNormalGift _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_078_GetGuildNormalGift();
            _t_mes.setSid(_sid);
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_079_RemoveGuildNormalGift
    {
        /// <summary>
        /// Removes by long sid. It pairs with the claim writer above and has the same signature.
        /// </summary>
        public static global::GC2GS.p010_GuildOp.GC2GS_010_079_RemoveGuildNormalGift make_010_079_RemoveGuildNormalGift(long _sid)
        {
            global::GC2GS.p010_GuildOp.GC2GS_010_079_RemoveGuildNormalGift _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_079_RemoveGuildNormalGift();
            _t_mes.setSid(_sid);
            return _t_mes;
        }
    }

    public static partial class GCWriter_011_003_ReadMail
    {
        /// <summary>
        /// Sets the whole list of mail ids at once. The caller's list is handed straight to the
        /// setter, with no null or empty check here.
        /// </summary>
        public static global::GC2GS.p011_InteractionOp.GC2GS_011_003_ReadMail make_011_003_ReadMail(List<long> _mailIds)
        {
            global::GC2GS.p011_InteractionOp.GC2GS_011_003_ReadMail _t_mes = new global::GC2GS.p011_InteractionOp.GC2GS_011_003_ReadMail();
            _t_mes.setMailIds(_mailIds);
            return _t_mes;
        }
        /// <summary>
        /// Single-id overload for callers holding one mail. Calling make_011_003_ReadMail(42)
        /// yields a ReadMail whose id list holds exactly one entry, 42.
        /// </summary>
        public static global::GC2GS.p011_InteractionOp.GC2GS_011_003_ReadMail make_011_003_ReadMail(long _mailId)
        {
            global::GC2GS.p011_InteractionOp.GC2GS_011_003_ReadMail _t_mes = new global::GC2GS.p011_InteractionOp.GC2GS_011_003_ReadMail();
            // Appends to the list the new message already exposes instead of allocating one. This
            // only works if getMailIds returns a non-null list on a fresh instance; otherwise the
            // call throws.
            _t_mes.getMailIds().Add(_mailId);
            return _t_mes;
        }
    }

    public static partial class GCWriter_011_004_DelMail
    {
        /// <summary>
        /// Takes a list, as the ReadMail writer does, but there is no single-id overload here, so
        /// one id must be wrapped in a list by the caller.
        /// </summary>
        public static global::GC2GS.p011_InteractionOp.GC2GS_011_004_DelMail make_011_004_DelMail(List<long> _mailIds)
        {
            global::GC2GS.p011_InteractionOp.GC2GS_011_004_DelMail _t_mes = new global::GC2GS.p011_InteractionOp.GC2GS_011_004_DelMail();
            _t_mes.setMailIds(_mailIds);
            return _t_mes;
        }
    }

    public static partial class GCWriter_011_005_CollectMail
    {
        /// <summary>
        /// Unlike the read and delete writers, this takes one long id and sets it through
        /// setMailId, not a list.
        /// </summary>
        public static global::GC2GS.p011_InteractionOp.GC2GS_011_005_CollectMail make_011_005_CollectMail(long _mailId)
        {
            global::GC2GS.p011_InteractionOp.GC2GS_011_005_CollectMail _t_mes = new global::GC2GS.p011_InteractionOp.GC2GS_011_005_CollectMail();
            _t_mes.setMailId(_mailId);
            return _t_mes;
        }
    }

    public static partial class GCWriter_011_010_OneKeyGainMailItem
    {
        /// <summary>
        /// Sends a list of mail ids in one request. The list is passed on as given, so an empty
        /// list is sent as empty.
        /// </summary>
        public static global::GC2GS.p011_InteractionOp.GC2GS_011_010_OneKeyGainMailItem make_011_010_OneKeyGainMailItem(List<long> _mailIds)
        {
            global::GC2GS.p011_InteractionOp.GC2GS_011_010_OneKeyGainMailItem _t_mes = new global::GC2GS.p011_InteractionOp.GC2GS_011_010_OneKeyGainMailItem();
            _t_mes.setMailIds(_mailIds);
            return _t_mes;
        }
    }

    public static partial class GCWriter_011_012_ShareWarReport
    {
        /// <summary>
        /// Sets a channel, a mail id and a free text in three separate calls. None are checked, so
        /// the text may be empty or null as far as this method is concerned.
        /// </summary>
        public static global::GC2GS.p011_InteractionOp.GC2GS_011_012_ShareWarReport make_011_012_ShareWarReport(int _channel, long _mailId, string _text)
        {
            global::GC2GS.p011_InteractionOp.GC2GS_011_012_ShareWarReport _t_mes = new global::GC2GS.p011_InteractionOp.GC2GS_011_012_ShareWarReport();
            _t_mes.setChannel(_channel);
            _t_mes.setMailId(_mailId);
            _t_mes.setText(_text);
            return _t_mes;
        }
    }

    public static partial class GCWriter_016_001_LevelList
    {
        /// <summary>
        /// A no-field query; the empty message of this type is the entire request.
        /// </summary>
        public static global::GC2GS.p016_LevelOp.GC2GS_016_001_LevelList make_016_001_LevelList()
        {
            global::GC2GS.p016_LevelOp.GC2GS_016_001_LevelList _t_mes = new global::GC2GS.p016_LevelOp.GC2GS_016_001_LevelList();
            return _t_mes;
        }
    }

    public static partial class GCWriter_016_002_LevelSweep
    {
        /// <summary>
        /// Sets a level reference id and a repeat count. A count of zero or below reaches the
        /// message unchanged.
        /// </summary>
        public static global::GC2GS.p016_LevelOp.GC2GS_016_002_LevelSweep make_016_002_LevelSweep(int _refId, int _times)
        {
            global::GC2GS.p016_LevelOp.GC2GS_016_002_LevelSweep _t_mes = new global::GC2GS.p016_LevelOp.GC2GS_016_002_LevelSweep();
            _t_mes.setRefId(_refId);
            _t_mes.setTimes(_times);
            return _t_mes;
        }
    }

    public static partial class GCWriter_016_003_LevelFetch
    {
        /// <summary>
        /// Sets three ints that together locate an entry: dungeon type, chapter id and index. All
        /// three are required, with no defaults.
        /// </summary>
        public static global::GC2GS.p016_LevelOp.GC2GS_016_003_LevelFetch make_016_003_LevelFetch(int _dungeonsType, int _chapterId, int _index)
        {
            global::GC2GS.p016_LevelOp.GC2GS_016_003_LevelFetch _t_mes = new global::GC2GS.p016_LevelOp.GC2GS_016_003_LevelFetch();
            _t_mes.setDungeonsType(_dungeonsType);
            _t_mes.setChapterId(_chapterId);
            _t_mes.setIndex(_index);
            return _t_mes;
        }
    }

    public static partial class GCWriter_018_001_ChatSend
    {
        /// <summary>
        /// Sets channel, content and a target id. The target id is an int here, while the blacklist
        /// writers below take long uids.
        /// </summary>
        public static global::GC2GS.p018_ChatOp.GC2GS_018_001_ChatSend make_018_001_ChatSend(int _channel, string _content, int _targetId)
        {
            global::GC2GS.p018_ChatOp.GC2GS_018_001_ChatSend _t_mes = new global::GC2GS.p018_ChatOp.GC2GS_018_001_ChatSend();
            _t_mes.setChannel(_channel);
            _t_mes.setContent(_content);
            _t_mes.setTargetId(_targetId);
            return _t_mes;
        }
    }

    public static partial class GCWriter_018_004_BlacklistAdd
    {
        /// <summary>
        /// Takes a long uid. A value from the int target id of the chat writer widens to long
        /// implicitly, so no cast is needed.
        /// </summary>
        public static global::GC2GS.p018_ChatOp.GC2GS_018_004_BlacklistAdd make_018_004_BlacklistAdd(long _uid)
        {
            global::GC2GS.p018_ChatOp.GC2GS_018_004_BlacklistAdd _t_mes = new global::GC2GS.p018_ChatOp.GC2GS_018_004_BlacklistAdd();
            _t_mes.setUid(_uid);
            return _t_mes;
        }
    }

    public static partial class GCWriter_018_005_BlacklistDel
    {
        /// <summary>
        /// Has the same signature as the add writer and differs only in message type, so add and
        /// delete are told apart by which method is called.
        /// </summary>
        public static global::GC2GS.p018_ChatOp.GC2GS_018_005_BlacklistDel make_018_005_BlacklistDel(long _uid)
        {
            global::GC2GS.p018_ChatOp.GC2GS_018_005_BlacklistDel _t_mes = new global::GC2GS.p018_ChatOp.GC2GS_018_005_BlacklistDel();
            _t_mes.setUid(_uid);
            return _t_mes;
        }
    }

    public static partial class GCWriter_018_007_TextTranslation
    {
        /// <summary>
        /// Wraps a single text string. Nothing here limits its size or content.
        /// </summary>
        public static global::GC2GS.p018_ChatOp.GC2GS_018_007_TextTranslation make_018_007_TextTranslation(string _text)
        {
            global::GC2GS.p018_ChatOp.GC2GS_018_007_TextTranslation _t_mes = new global::GC2GS.p018_ChatOp.GC2GS_018_007_TextTranslation();
            _t_mes.setText(_text);
            return _t_mes;
        }
    }

    public static partial class GCWriter_022_003_PubTaskCancel
    {
        /// <summary>
        /// Cancels by a long task sid, the only field set on the message.
        /// </summary>
        public static global::GC2GS.p022_PubOp.GC2GS_022_003_PubTaskCancel make_022_003_PubTaskCancel(long _taskSid)
        {
            global::GC2GS.p022_PubOp.GC2GS_022_003_PubTaskCancel _t_mes = new global::GC2GS.p022_PubOp.GC2GS_022_003_PubTaskCancel();
            _t_mes.setTaskSid(_taskSid);
            return _t_mes;
        }
    }

    public static partial class GCWriter_023_001_TimerCrystalSpeedUp
    {
        /// <summary>
        /// Accepts any enum as the timer type, so passing a value boxes it into a System.Enum. The
        /// compiler does not limit callers to one specific enum type here.
        /// </summary>
        public static global::GC2GS.p023_TimerOp.GC2GS_023_001_TimerCrystalSpeedUp make_023_001_TimerCrystalSpeedUp(System.Enum _timerType, long _objectId)
        {
            global::GC2GS.p023_TimerOp.GC2GS_023_001_TimerCrystalSpeedUp _t_mes = new global::GC2GS.p023_TimerOp.GC2GS_023_001_TimerCrystalSpeedUp();
            // Convert.ToInt32 reads the enum's underlying numeric value: a member defined as 3 is
            // sent as 3. A null argument becomes 0, and an underlying value outside the int range
            // throws OverflowException.
            _t_mes.setTimerType(Convert.ToInt32(_timerType));
            _t_mes.setObjectId(_objectId);
            return _t_mes;
        }
    }

    public static partial class GCWriter_023_002_TimerFreeSpeedUp
    {
        /// <summary>
        /// Takes the same arguments as the crystal speed-up writer and converts the timer type the
        /// same way, so an enum value means the same number in both requests.
        /// </summary>
        public static global::GC2GS.p023_TimerOp.GC2GS_023_002_TimerFreeSpeedUp make_023_002_TimerFreeSpeedUp(System.Enum _timerType, long _objectId)
        {
            global::GC2GS.p023_TimerOp.GC2GS_023_002_TimerFreeSpeedUp _t_mes = new global::GC2GS.p023_TimerOp.GC2GS_023_002_TimerFreeSpeedUp();
            // The same enum-to-int conversion as above: underlying value preserved, null becoming
            // 0, out-of-range values throwing.
            _t_mes.setTimerType(Convert.ToInt32(_timerType));
            _t_mes.setObjectId(_objectId);
            return _t_mes;
        }
    }

    public static partial class GCWriter_023_003_TimerItemSpeedUp
    {
        /// <summary>
        /// Extends the timer pair with an item id and a count. The enum is converted first and the
        /// other fields are then set one by one.
        /// </summary>
        public static global::GC2GS.p023_TimerOp.GC2GS_023_003_TimerItemSpeedUp make_023_003_TimerItemSpeedUp(System.Enum _timerType, long _objectId, int _itemId, int _num)
        {
            global::GC2GS.p023_TimerOp.GC2GS_023_003_TimerItemSpeedUp _t_mes = new global::GC2GS.p023_TimerOp.GC2GS_023_003_TimerItemSpeedUp();
            // Any enum type converts here, so a member of an unrelated enum with a matching number
            // is sent just the same.
            _t_mes.setTimerType(Convert.ToInt32(_timerType));
            _t_mes.setObjectId(_objectId);
            _t_mes.setItemId(_itemId);
            _t_mes.setNum(_num);
            return _t_mes;
        }
    }

    public static partial class GCWriter_024_002_GainTaskReward
    {
        /// <summary>
        /// Claims a reward by int task id. This is the only field set.
        /// </summary>
        public static global::GC2GS.p024_TaskOp.GC2GS_024_002_GainTaskReward make_024_002_GainTaskReward(int _taskId)
        {
            global::GC2GS.p024_TaskOp.GC2GS_024_002_GainTaskReward _t_mes = new global::GC2GS.p024_TaskOp.GC2GS_024_002_GainTaskReward();
            _t_mes.setTaskId(_taskId);
            return _t_mes;
        }
    }

    public static partial class GCWriter_024_003_GainActivityBox
    {
        /// <summary>
        /// Sets one int box id. There is no check that the box exists or is unlocked.
        /// </summary>
        public static global::GC2GS.p024_TaskOp.GC2GS_024_003_GainActivityBox make_024_003_GainActivityBox(int _boxId)
        {
            global::GC2GS.p024_TaskOp.GC2GS_024_003_GainActivityBox _t_mes = new global::GC2GS.p024_TaskOp.GC2GS_024_003_GainActivityBox();
            _t_mes.setBoxId(_boxId);
            return _t_mes;
        }
    }

    public static partial class GCWriter_024_004_GainChapterTaskReward
    {
        /// <summary>
        /// Claims by chapter id rather than by task id. The int is passed through unchanged.
        /// </summary>
        public static global::GC2GS.p024_TaskOp.GC2GS_024_004_GainChapterTaskReward make_024_004_GainChapterTaskReward(int _chapterId)
        {
            global::GC2GS.p024_TaskOp.GC2GS_024_004_GainChapterTaskReward _t_mes = new global::GC2GS.p024_TaskOp.GC2GS_024_004_GainChapterTaskReward();
            _t_mes.setChapterId(_chapterId);
            return _t_mes;
        }
    }

    public static partial class GCWriter_028_008_ActicityRank
    {
        /// <summary>
        /// Requests a ranking for one activity id; each call builds its own message.
        /// </summary>
        public static global::GC2GS.p028_ActivityOp.GC2GS_028_008_ActicityRank make_028_008_ActicityRank(int _activityId)
        {
            global::GC2GS.p028_ActivityOp.GC2GS_028_008_ActicityRank _t_mes = new global::GC2GS.p028_ActivityOp.GC2GS_028_008_ActicityRank();
            _t_mes.setActivityId(_activityId);
            return _t_mes;
        }
    }

    public static partial class GCWriter_028_014_ActicityPanelInfo
    {
        /// <summary>
        /// Has the same single activity-id shape as the rank writer and only a different message
        /// type.
        /// </summary>
        public static global::GC2GS.p028_ActivityOp.GC2GS_028_014_ActicityPanelInfo make_028_014_ActicityPanelInfo(int _activityId)
        {
            global::GC2GS.p028_ActivityOp.GC2GS_028_014_ActicityPanelInfo _t_mes = new global::GC2GS.p028_ActivityOp.GC2GS_028_014_ActicityPanelInfo();
            _t_mes.setActivityId(_activityId);
            return _t_mes;
        }
    }

    public static partial class GCWriter_028_019_ActicityFestivalExchangeItem
    {
        /// <summary>
        /// Sets only an index into an exchange list. It is not range-checked here.
        /// </summary>
        public static global::GC2GS.p028_ActivityOp.GC2GS_028_019_ActicityFestivalExchangeItem make_028_019_ActicityFestivalExchangeItem(int _index)
        {
            global::GC2GS.p028_ActivityOp.GC2GS_028_019_ActicityFestivalExchangeItem _t_mes = new global::GC2GS.p028_ActivityOp.GC2GS_028_019_ActicityFestivalExchangeItem();
            _t_mes.setIndex(_index);
            return _t_mes;
        }
    }

    public static partial class GCWriter_028_021_ActicityFestivalShopBuy
    {
        /// <summary>
        /// Has the same index-only shape as the exchange writer. The message type alone separates
        /// buying from exchanging.
        /// </summary>
        public static global::GC2GS.p028_ActivityOp.GC2GS_028_021_ActicityFestivalShopBuy make_028_021_ActicityFestivalShopBuy(int _index)
        {
            global::GC2GS.p028_ActivityOp.GC2GS_028_021_ActicityFestivalShopBuy _t_mes = new global::GC2GS.p028_ActivityOp.GC2GS_028_021_ActicityFestivalShopBuy();
            _t_mes.setIndex(_index);
            return _t_mes;
        }
    }

    public static partial class GCWriter_031_001_SpyInfo
    {
        /// <summary>
        /// Takes no arguments; the empty message is the complete request.
        /// </summary>
        public static global::GC2GS.p031_SpyOp.GC2GS_031_001_SpyInfo make_031_001_SpyInfo()
        {
            global::GC2GS.p031_SpyOp.GC2GS_031_001_SpyInfo _t_mes = new global::GC2GS.p031_SpyOp.GC2GS_031_001_SpyInfo();
            return _t_mes;
        }
    }

    public static partial class GCWriter_031_004_SpeedUpSpy
    {
        /// <summary>
        /// Sets one long spy id. There is no speed type or item field on this message, unlike the
        /// building and science speed-up writers.
        /// </summary>
        public static global::GC2GS.p031_SpyOp.GC2GS_031_004_SpeedUpSpy make_031_004_SpeedUpSpy(long _spyId)
        {
            global::GC2GS.p031_SpyOp.GC2GS_031_004_SpeedUpSpy _t_mes = new global::GC2GS.p031_SpyOp.GC2GS_031_004_SpeedUpSpy();
            _t_mes.setSpyId(_spyId);
            return _t_mes;
        }
    }

    public static partial class GSWriter_001_PlayerOp
    {
        /// <summary>
        /// Builds a no-field server-info request. The method name keeps both the group and message
        /// numbers.
        /// </summary>
        public static global::GC2GS.p001_BasicOp.GC2GS_001_013_GetServerInfo make_001_013_GetServerInfo()
        {
            global::GC2GS.p001_BasicOp.GC2GS_001_013_GetServerInfo _t_mes = new global::GC2GS.p001_BasicOp.GC2GS_001_013_GetServerInfo();
            return _t_mes;
        }
        /// <summary>
        /// The method name leaves out the group number, but the message it builds is GC2GS_001_006,
        /// so callers find it under group 001.
        /// </summary>
        public static global::GC2GS.p001_BasicOp.GC2GS_001_006_GetOtherBaseInfo make_006_GetOtherBaseInfo(long _uid)
        {
            global::GC2GS.p001_BasicOp.GC2GS_001_006_GetOtherBaseInfo _t_mes = new global::GC2GS.p001_BasicOp.GC2GS_001_006_GetOtherBaseInfo();
            _t_mes.setUid(_uid);
            return _t_mes;
        }
    }

    public static partial class WCGGSWriter_001_BasicOp
    {
        /// <summary>
        /// Builds a message from the WCGGC2GS namespace, not from GC2GS. Its method name matches a
        /// writer in the next class that returns a different type.
        /// </summary>
        public static global::WCGGC2GS.p001_BasicOp.WCGGC2GS_001_001_ReqBasicInfo make_001_001_ReqBasicInfo()
        {
            global::WCGGC2GS.p001_BasicOp.WCGGC2GS_001_001_ReqBasicInfo _t_mes = new global::WCGGC2GS.p001_BasicOp.WCGGC2GS_001_001_ReqBasicInfo();
            return _t_mes;
        }
    }

    public static partial class WCGLSWriter_001_LoginOp
    {
        /// <summary>
        /// Has the same name as the writer above but returns the WCGGC2LS type. Callers must
        /// qualify it with the class name to get the message they mean.
        /// </summary>
        public static global::WCGGC2LS.p001_BasicOp.WCGGC2LS_001_001_ReqBasicInfo make_001_001_ReqBasicInfo()
        {
            global::WCGGC2LS.p001_BasicOp.WCGGC2LS_001_001_ReqBasicInfo _t_mes = new global::WCGGC2LS.p001_BasicOp.WCGGC2LS_001_001_ReqBasicInfo();
            return _t_mes;
        }
        /// <summary>
        /// A no-field enter-game request. As with the writer above, the type alone carries the
        /// request.
        /// </summary>
        public static global::WCGGC2LS.p001_BasicOp.WCGGC2LS_001_002_EnterGame make_001_002_EnterGame()
        {
            global::WCGGC2LS.p001_BasicOp.WCGGC2LS_001_002_EnterGame _t_mes = new global::WCGGC2LS.p001_BasicOp.WCGGC2LS_001_002_EnterGame();
            return _t_mes;
        }
    }

    public static partial class Writer_003_CityBuild
    {
        /// <summary>
        /// The parameter is named building uid, but it is stored through setBldgUid. The value is a
        /// long and is not checked.
        /// </summary>
        public static global::GC2GS.p003_BldgOp.GC2GS_003_005_CancelBldgUp make_005_CancelBldgUp(long _buildingUid)
        {
            global::GC2GS.p003_BldgOp.GC2GS_003_005_CancelBldgUp _t_mes = new global::GC2GS.p003_BldgOp.GC2GS_003_005_CancelBldgUp();
            _t_mes.setBldgUid(_buildingUid);
            return _t_mes;
        }
        /// <summary>
        /// Defaults let callers drop the item fields. For example, make_004_SpeedUpBldg(uid, type)
        /// sends itemId -1 and num 0. C# fixes those default values into each call site when that
        /// site is compiled.
        /// </summary>
        public static global::GC2GS.p003_BldgOp.GC2GS_003_004_SpeedUpBldg make_004_SpeedUpBldg(long _buildingUid, int _speedType, int _itemId = -1, int _num = 0)
        {
            global::GC2GS.p003_BldgOp.GC2GS_003_004_SpeedUpBldg _t_mes = new global::GC2GS.p003_BldgOp.GC2GS_003_004_SpeedUpBldg();
            _t_mes.setBuildingUid(_buildingUid);
            _t_mes.setSpeedType(_speedType);
            // When the item id is omitted, -1 is what goes into the message. An explicit item id
            // of -1 gives the same result.
            _t_mes.setItemId(_itemId);
            _t_mes.setNum(_num);
            return _t_mes;
        }
        /// <summary>
        /// Builds the GainRs message type from a building uid and an int resource type. Neither
        /// value is validated.
        /// </summary>
        public static global::GC2GS.p003_BldgOp.GC2GS_003_011_GainRs make_011_GainResources(long _buildingUid, int _type)
        {
            global::GC2GS.p003_BldgOp.GC2GS_003_011_GainRs _t_mes = new global::GC2GS.p003_BldgOp.GC2GS_003_011_GainRs();
            _t_mes.setBuildingUid(_buildingUid);
            _t_mes.setType(_type);
            return _t_mes;
        }
        /// <summary>
        /// Has the same speed-up field set as the building writer, but with no defaults, so callers
        /// must supply an item id and a count even when they use none.
        /// </summary>
        public static global::GC2GS.p003_BldgOp.GC2GS_003_013_SpeedApparatus make_003_013_SpeedApparatus(int _apparatusId, int _speedType, int _itemId, int _num)
        {
            global::GC2GS.p003_BldgOp.GC2GS_003_013_SpeedApparatus _t_mes = new global::GC2GS.p003_BldgOp.GC2GS_003_013_SpeedApparatus();
            _t_mes.setApparatusId(_apparatusId);
            _t_mes.setSpeedType(_speedType);
            _t_mes.setItemId(_itemId);
            _t_mes.setNum(_num);
            return _t_mes;
        }
    }

    public static partial class Writer_005_WorldMap
    {
        /// <summary>
        /// A no-field request. The message type alone carries it.
        /// </summary>
        public static global::GC2GS.p005_WorldCityOp.GC2GS_005_010_MarchMoveCityRandomRes make_010_MarchMoveCityRandomRes()
        {
            global::GC2GS.p005_WorldCityOp.GC2GS_005_010_MarchMoveCityRandomRes _t_mes = new global::GC2GS.p005_WorldCityOp.GC2GS_005_010_MarchMoveCityRandomRes();
            return _t_mes;
        }
        /// <summary>
        /// Here the city sid is an int, while several writers elsewhere take long sids. A long
        /// value needs an explicit cast before it can be passed, and that cast can lose high bits.
        /// </summary>
        public static global::GC2GS.p005_WorldCityOp.GC2GS_005_026_GetCityGridInfo make_005_026_GetCityGridInfo(int _citySid, int _index)
        {
            global::GC2GS.p005_WorldCityOp.GC2GS_005_026_GetCityGridInfo _t_mes = new global::GC2GS.p005_WorldCityOp.GC2GS_005_026_GetCityGridInfo();
            _t_mes.setCitySid(_citySid);
            _t_mes.setIndex(_index);
            return _t_mes;
        }
        /// <summary>
        /// A no-field query for the city list; a fresh empty message is returned on each call.
        /// </summary>
        public static global::GC2GS.p005_WorldCityOp.GC2GS_005_039_GetCityInfoList make_005_039_GetCityInfoList()
        {
            global::GC2GS.p005_WorldCityOp.GC2GS_005_039_GetCityInfoList _t_mes = new global::GC2GS.p005_WorldCityOp.GC2GS_005_039_GetCityInfoList();
            return _t_mes;
        }
        /// <summary>
        /// Takes a city id, not a sid, as its only field.
        /// </summary>
        public static global::GC2GS.p005_WorldCityOp.GC2GS_005_040_GetCityFirstDamageRank make_005_040_GetCityFirstDamageRank(int _cityId)
        {
            global::GC2GS.p005_WorldCityOp.GC2GS_005_040_GetCityFirstDamageRank _t_mes = new global::GC2GS.p005_WorldCityOp.GC2GS_005_040_GetCityFirstDamageRank();
            _t_mes.setCityId(_cityId);
            return _t_mes;
        }
        /// <summary>
        /// Takes no arguments and sets no fields on the message.
        /// </summary>
        public static global::GC2GS.p005_WorldCityOp.GC2GS_005_041_GetCityCommonInfo make_005_041_GetCityCommonInfo()
        {
            global::GC2GS.p005_WorldCityOp.GC2GS_005_041_GetCityCommonInfo _t_mes = new global::GC2GS.p005_WorldCityOp.GC2GS_005_041_GetCityCommonInfo();
            return _t_mes;
        }
        /// <summary>
        /// Sets a server id and a city id. A city is named by the pair, so both must be passed.
        /// </summary>
        public static global::GC2GS.p005_WorldCityOp.GC2GS_005_042_WorldCityAwardInfo make_005_042_WorldCityAwardInfo(int _serverId, int _cityId)
        {
            global::GC2GS.p005_WorldCityOp.GC2GS_005_042_WorldCityAwardInfo _t_mes = new global::GC2GS.p005_WorldCityOp.GC2GS_005_042_WorldCityAwardInfo();
            _t_mes.setServerId(_serverId);
            _t_mes.setCityId(_cityId);
            return _t_mes;
        }
        /// <summary>
        /// Sets server and city ids, an award index and a list of recipient uids. The list goes to
        /// the setter as is, so an empty list is sent as empty.
        /// </summary>
        public static global::GC2GS.p005_WorldCityOp.GC2GS_005_043_WorldCityGiveAward make_005_043_WorldCityGiveAward(int _serverId, int _cityId, int _awardIndex, List<long> _uidList)
        {
            global::GC2GS.p005_WorldCityOp.GC2GS_005_043_WorldCityGiveAward _t_mes = new global::GC2GS.p005_WorldCityOp.GC2GS_005_043_WorldCityGiveAward();
            _t_mes.setServerId(_serverId);
            _t_mes.setCityId(_cityId);
            _t_mes.setAwardIndex(_awardIndex);
            _t_mes.setUidList(_uidList);
            return _t_mes;
        }
        /// <summary>
        /// Takes an int city sid, matching the grid-info writer rather than the long sids used
        /// elsewhere.
        /// </summary>
        public static global::GC2GS.p005_WorldCityOp.GC2GS_005_044_GetCityVisitInfo make_005_044_GetCityVisitInfo(int _citySid)
        {
            global::GC2GS.p005_WorldCityOp.GC2GS_005_044_GetCityVisitInfo _t_mes = new global::GC2GS.p005_WorldCityOp.GC2GS_005_044_GetCityVisitInfo();
            _t_mes.setCitySid(_citySid);
            return _t_mes;
        }
        /// <summary>
        /// Has the same signature as the visit-info writer. The two requests differ only in message
        /// type.
        /// </summary>
        public static global::GC2GS.p005_WorldCityOp.GC2GS_005_045_GetCityVisitList make_005_045_GetCityVisitList(int _citySid)
        {
            global::GC2GS.p005_WorldCityOp.GC2GS_005_045_GetCityVisitList _t_mes = new global::GC2GS.p005_WorldCityOp.GC2GS_005_045_GetCityVisitList();
            _t_mes.setCitySid(_citySid);
            return _t_mes;
        }
    }

    public static partial class Writer_013_MainCity
    {
        /// <summary>
        /// A no-field request; calling it twice builds two independent messages.
        /// </summary>
        public static global::GC2GS.p013_MainCityOp.GC2GS_013_001_RestoreProsperity make_013_001_RestoreProsperity()
        {
            global::GC2GS.p013_MainCityOp.GC2GS_013_001_RestoreProsperity _t_mes = new global::GC2GS.p013_MainCityOp.GC2GS_013_001_RestoreProsperity();
            return _t_mes;
        }
        /// <summary>
        /// Sets a talent id and a count. A count of zero or below is passed on unchanged.
        /// </summary>
        public static global::GC2GS.p013_MainCityOp.GC2GS_013_003_UpTalent make_013_003_UpTalent(int _talentId, int _num)
        {
            global::GC2GS.p013_MainCityOp.GC2GS_013_003_UpTalent _t_mes = new global::GC2GS.p013_MainCityOp.GC2GS_013_003_UpTalent();
            _t_mes.setTalentId(_talentId);
            _t_mes.setNum(_num);
            return _t_mes;
        }
        /// <summary>
        /// Resets by an int talent type, not by talent id, so one call covers that type.
        /// </summary>
        public static global::GC2GS.p013_MainCityOp.GC2GS_013_004_ResetTalent make_013_004_ResetTalent(int _talentType)
        {
            global::GC2GS.p013_MainCityOp.GC2GS_013_004_ResetTalent _t_mes = new global::GC2GS.p013_MainCityOp.GC2GS_013_004_ResetTalent();
            _t_mes.setTalentType(_talentType);
            return _t_mes;
        }
        /// <summary>
        /// Sets one long uid naming whose city to view.
        /// </summary>
        public static global::GC2GS.p013_MainCityOp.GC2GS_013_009_LookOverOtherCity make_013_009_LookOverOtherCity(long _uid)
        {
            global::GC2GS.p013_MainCityOp.GC2GS_013_009_LookOverOtherCity _t_mes = new global::GC2GS.p013_MainCityOp.GC2GS_013_009_LookOverOtherCity();
            _t_mes.setUid(_uid);
            return _t_mes;
        }
        /// <summary>
        /// Takes any enum as the state. Convert.ToInt32 turns its underlying value into the int the
        /// setter needs: a member defined as 2 is sent as 2, and null becomes 0.
        /// </summary>
        public static global::GC2GS.p013_MainCityOp.GC2GS_013_011_UpdateArea make_013_011_UpdateArea(int _areaId, System.Enum _state)
        {
            global::GC2GS.p013_MainCityOp.GC2GS_013_011_UpdateArea _t_mes = new global::GC2GS.p013_MainCityOp.GC2GS_013_011_UpdateArea();
            _t_mes.setAreaId(_areaId);
            _t_mes.setState(Convert.ToInt32(_state));
            return _t_mes;
        }
        /// <summary>
        /// Takes no arguments; the empty message is the whole request.
        /// </summary>
        public static global::GC2GS.p013_MainCityOp.GC2GS_013_012_FinishCastleFire make_013_012_FinishCastleFire()
        {
            global::GC2GS.p013_MainCityOp.GC2GS_013_012_FinishCastleFire _t_mes = new global::GC2GS.p013_MainCityOp.GC2GS_013_012_FinishCastleFire();
            return _t_mes;
        }
    }

    public static partial class Writer_015_Science
    {
        /// <summary>
        /// Sets a science id and an int type. Both pass through without checks.
        /// </summary>
        public static global::GC2GS.p015_StudyOp.GC2GS_015_001_UpScience make_015_001_UpScience(int _id, int _type)
        {
            global::GC2GS.p015_StudyOp.GC2GS_015_001_UpScience _t_mes = new global::GC2GS.p015_StudyOp.GC2GS_015_001_UpScience();
            _t_mes.setId(_id);
            _t_mes.setType(_type);
            return _t_mes;
        }
        /// <summary>
        /// Cancels by science id alone. No type is sent, unlike the upgrade writer above.
        /// </summary>
        public static global::GC2GS.p015_StudyOp.GC2GS_015_003_CancelUpScience make_015_003_CancelUpScience(int _id)
        {
            global::GC2GS.p015_StudyOp.GC2GS_015_003_CancelUpScience _t_mes = new global::GC2GS.p015_StudyOp.GC2GS_015_003_CancelUpScience();
            _t_mes.setId(_id);
            return _t_mes;
        }
        /// <summary>
        /// Takes all four speed-up fields explicitly. Unlike the building writer, it has no default
        /// for an unused item, so the caller picks that value.
        /// </summary>
        public static global::GC2GS.p015_StudyOp.GC2GS_015_002_SpeedUpScience make_015_002_SpeedUpScience(int _scienceId, int _speedType, int _itemId, int _num)
        {
            global::GC2GS.p015_StudyOp.GC2GS_015_002_SpeedUpScience _t_mes = new global::GC2GS.p015_StudyOp.GC2GS_015_002_SpeedUpScience();
            _t_mes.setScienceId(_scienceId);
            _t_mes.setSpeedType(_speedType);
            _t_mes.setItemId(_itemId);
            _t_mes.setNum(_num);
            return _t_mes;
        }
        /// <summary>
        /// A no-field query for science state.
        /// </summary>
        public static global::GC2GS.p015_StudyOp.GC2GS_015_004_ScienceInfos make_015_004_ScienceInfos()
        {
            global::GC2GS.p015_StudyOp.GC2GS_015_004_ScienceInfos _t_mes = new global::GC2GS.p015_StudyOp.GC2GS_015_004_ScienceInfos();
            return _t_mes;
        }
    }

    public static partial class Writer_017_Astrology
    {
        /// <summary>
        /// Has the same four-field speed-up shape as the science and apparatus writers, keyed by
        /// skill id.
        /// </summary>
        public static global::GC2GS.p017_AstrologyOp.GC2GS_017_002_SpeedUpAstrologySkill make_017_002_SpeedUpAstrologySkill(int _skillId, int _speedType, int _itemId, int _num)
        {
            global::GC2GS.p017_AstrologyOp.GC2GS_017_002_SpeedUpAstrologySkill _t_mes = new global::GC2GS.p017_AstrologyOp.GC2GS_017_002_SpeedUpAstrologySkill();
            _t_mes.setSkillId(_skillId);
            _t_mes.setSpeedType(_speedType);
            _t_mes.setItemId(_itemId);
            _t_mes.setNum(_num);
            return _t_mes;
        }
    }

    public static partial class Writer_019_CityWall
    {
        /// <summary>
        /// Takes the restore type as any enum and converts it to int before storing it. The other
        /// three ints go in unchanged.
        /// </summary>
        public static global::GC2GS.p019_CityDefence.GC2GS_019_002_SpeedRestoreWall make_019_002_SpeedRestoreWall(int _wallId, System.Enum _restoreType, int _itemId, int _num)
        {
            global::GC2GS.p019_CityDefence.GC2GS_019_002_SpeedRestoreWall _t_mes = new global::GC2GS.p019_CityDefence.GC2GS_019_002_SpeedRestoreWall();
            _t_mes.setWallId(_wallId);
            // The enum's underlying value is what is sent. An enum whose underlying type is long
            // and whose value lies beyond the int range makes this call throw OverflowException.
            _t_mes.setRestoreType(Convert.ToInt32(_restoreType));
            _t_mes.setItemId(_itemId);
            _t_mes.setNum(_num);
            return _t_mes;
        }
    }

    public static partial class Writer_026_Arena
    {
        /// <summary>
        /// The method name leaves out the 026 group, but the message is GC2GS_026_002. Its only
        /// field is a long uid.
        /// </summary>
        public static global::GC2GS.p026_ArenaOp.GC2GS_026_002_QueryDefineTeam make_002_QueryDefineTeam(long _uid)
        {
            global::GC2GS.p026_ArenaOp.GC2GS_026_002_QueryDefineTeam _t_mes = new global::GC2GS.p026_ArenaOp.GC2GS_026_002_QueryDefineTeam();
            _t_mes.setUid(_uid);
            return _t_mes;
        }
    }

    public static partial class Writer_030_GiftOp
    {
        /// <summary>
        /// A no-field list request. The method name leaves out the group number.
        /// </summary>
        public static global::GC2GS.p030_GiftOp.GC2GS_030_001_GiftInfoList make_001_GiftInfoList()
        {
            global::GC2GS.p030_GiftOp.GC2GS_030_001_GiftInfoList _t_mes = new global::GC2GS.p030_GiftOp.GC2GS_030_001_GiftInfoList();
            return _t_mes;
        }
        /// <summary>
        /// Takes no arguments, so the request names no particular gift; only the message type says
        /// what to claim.
        /// </summary>
        public static global::GC2GS.p030_GiftOp.GC2GS_030_005_GainDailyLimitGift make_005_GainDailyLimitGift()
        {
            global::GC2GS.p030_GiftOp.GC2GS_030_005_GainDailyLimitGift _t_mes = new global::GC2GS.p030_GiftOp.GC2GS_030_005_GainDailyLimitGift();
            return _t_mes;
        }
    }
}
