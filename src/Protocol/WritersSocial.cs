// The request writers the social part's managers send through (part social): each make_ builds one request message from its arguments.
namespace SLGGame
{
    public static partial class Writer_013_MainCity
    {
        public static global::GC2GS.p013_MainCityOp.GC2GS_013_008_StrengthScoreList make_013_008_StrengthScoreList()
        {
            global::GC2GS.p013_MainCityOp.GC2GS_013_008_StrengthScoreList _t_mes = new global::GC2GS.p013_MainCityOp.GC2GS_013_008_StrengthScoreList();
            return _t_mes;
        }
    }

    public static partial class GCWriter_025_TitleOp
    {
        public static global::GC2GS.p025_TitleOp.GC2GS_025_003_TitleGrantCancel make_025_003_TitleGrantCancel(int _serverId, int _titleId)
        {
            global::GC2GS.p025_TitleOp.GC2GS_025_003_TitleGrantCancel _t_mes = new global::GC2GS.p025_TitleOp.GC2GS_025_003_TitleGrantCancel();
            _t_mes.setServerId(_serverId);
            _t_mes.setTitleId(_titleId);
            return _t_mes;
        }
        public static global::GC2GS.p025_TitleOp.GC2GS_025_004_TitleSelectPlayer make_025_004_TitleSelectPlayer(int _serverId, string _name)
        {
            global::GC2GS.p025_TitleOp.GC2GS_025_004_TitleSelectPlayer _t_mes = new global::GC2GS.p025_TitleOp.GC2GS_025_004_TitleSelectPlayer();
            _t_mes.setServerId(_serverId);
            _t_mes.setName(_name);
            return _t_mes;
        }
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
        public static global::GC2GS.p010_GuildOp.GC2GS_010_020_GuildExternalAnnouceUpdate make_010_020_GuildExternalAnnouceUpdate(string _annouce)
        {
            global::GC2GS.p010_GuildOp.GC2GS_010_020_GuildExternalAnnouceUpdate _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_020_GuildExternalAnnouceUpdate();
            _t_mes.setAnnouce(_annouce);
            return _t_mes;
        }
    }

    public static partial class GCWriter_006_002_ItemBuyToUse
    {
        public static global::GC2GS.p006_ItemOp.GC2GS_006_002_ItemBuyToUse make_006_002_ItemBuyToUse(int _itemId, int _num)
        {
            global::GC2GS.p006_ItemOp.GC2GS_006_002_ItemBuyToUse _t_mes = new global::GC2GS.p006_ItemOp.GC2GS_006_002_ItemBuyToUse();
            _t_mes.setItemId(_itemId);
            _t_mes.setNum(_num);
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_012_GuildPresidentAgreeApply
    {
        public static global::GC2GS.p010_GuildOp.GC2GS_010_012_GuildPresidentAgreeApply make_010_012_GuildPresidentAgreeApply(long _uid)
        {
            global::GC2GS.p010_GuildOp.GC2GS_010_012_GuildPresidentAgreeApply _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_012_GuildPresidentAgreeApply();
            _t_mes.setUid(_uid);
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_013_GuildPresidentRefuseApply
    {
        public static global::GC2GS.p010_GuildOp.GC2GS_010_013_GuildPresidentRefuseApply make_010_013_GuildPresidentRefuseApply(long _uid)
        {
            global::GC2GS.p010_GuildOp.GC2GS_010_013_GuildPresidentRefuseApply _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_013_GuildPresidentRefuseApply();
            _t_mes.setUid(_uid);
            return _t_mes;
        }
    }
}
