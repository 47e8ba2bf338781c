// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.SlgMsgType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Static class with no fields. It publishes the 288 named values of SLGGame.SlgMsgType to Lua
    /// and supplies the converter Lua calls to turn a number or a name into one of them. __Register
    /// runs per Lua state to build the class table, and __CastFrom is then called from Lua for each
    /// conversion. Every name is written twice, once as a field key and once as a compared string.
    /// Both lists run in the same order, so the n-th registered value is also the n-th string
    /// tested.
    /// </summary>
    public class SLGGameSlgMsgTypeWrap
    {
        /// <summary>
        /// Registration is bracketed. The object side is opened and closed with nothing on it, and
        /// the class side is opened with room declared for 289 entries. The 288 values and one
        /// function are then stored, and the class side is closed. Each RegisterObject and
        /// RegisterFunc writes to the table at Utils.CLS_IDX, which holds this class's table only
        /// between BeginClassRegister and EndClassRegister. A new entry must therefore be placed
        /// between those two calls and nowhere else.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            // Fetched once for this Lua state and passed to every call below that places a C#
            // value into Lua. The same lookup is repeated in __CastFrom, because nothing is stored
            // on the class between calls.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The four zero counts give enum values no metamethods, methods, getters or setters
            // from this wrap. They pair with the nulls passed to EndObjectRegister, so an instance
            // member would need a count raised here and its function supplied there at the same
            // time.
            Utils.BeginObjectRegister(typeof(SLGGame.SlgMsgType), L, translator, 0, 0, 0, 0);
            // Closes the empty object side before the class side is opened, so the two phases
            // never overlap. The five null hooks mean no indexers are defined for values of this
            // type.
            Utils.EndObjectRegister(typeof(SLGGame.SlgMsgType), L, translator, null, null, null, null, null);
            // 289 counts the class-side entries that follow: 288 RegisterObject calls, one per
            // named value, plus the RegisterFunc for __CastFrom. The number is kept by hand, so a
            // value added to the enum and registered below makes it 290, and one removed makes it
            // 288. The null creator leaves the type without a constructor callable from Lua. The
            // two zeros declare no static getters or setters, which fits because every value is
            // stored as a plain field.
            Utils.BeginClassRegister(typeof(SLGGame.SlgMsgType), L, null, 289, 0, 0);
            // Each key string is spelled exactly like the member it stores, so Lua reaches the
            // value as the field of that name through the CS table, e.g. SlgMsgType.None. Key and
            // member are separate text. Renaming a member breaks the build at the member access
            // until it is updated, but the Lua-facing name changes only if the string is edited
            // too. Lua code using the old name then stops finding it.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.SlgMsgType.None);
            // UPDATE is a field of its own. The many keys that start with UPDATE_ are unrelated to
            // it for lookup, because a table key matches only as a whole string. Reading UPDATE
            // never yields UPDATE_NOTICE or any other UPDATE_ value, and those never yield this
            // one.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE", SLGGame.SlgMsgType.UPDATE);
            // TimerInSecond, like ApplicationPauseFalse two entries later, is written in mixed
            // case, while most keys are upper case with underscores. Key lookup is case-sensitive,
            // so Lua must use the exact form shown. A string such as TIMERINSECOND is a different
            // key and does not reach this value.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TimerInSecond", SLGGame.SlgMsgType.TimerInSecond);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ON_PLAYER_INFO_CHANGE", SLGGame.SlgMsgType.ON_PLAYER_INFO_CHANGE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ApplicationPauseFalse", SLGGame.SlgMsgType.ApplicationPauseFalse);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RECEIVE_PROTOCOL", SLGGame.SlgMsgType.RECEIVE_PROTOCOL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GET_KEY_DOWN_ENTER", SLGGame.SlgMsgType.GET_KEY_DOWN_ENTER);
            // CLICK_UI and the much later UI_CLICK hold the same words in opposite order and are
            // two independent fields. Each maps only to its own member. The spelling Lua uses
            // decides which one it gets, and there is no fallback from one to the other.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CLICK_UI", SLGGame.SlgMsgType.CLICK_UI);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_NOTICE", SLGGame.SlgMsgType.UPDATE_NOTICE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_ITEM_DETAILS", SLGGame.SlgMsgType.UPDATE_ITEM_DETAILS);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_ITEM_MERGE", SLGGame.SlgMsgType.UPDATE_ITEM_MERGE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ON_GRADES_INFO_UPDATE", SLGGame.SlgMsgType.ON_GRADES_INFO_UPDATE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_PLAYER_STRENGTH", SLGGame.SlgMsgType.UPDATE_PLAYER_STRENGTH);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_PLAYER_POWER", SLGGame.SlgMsgType.UPDATE_PLAYER_POWER);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_PLAYER_TOPPOWER", SLGGame.SlgMsgType.UPDATE_PLAYER_TOPPOWER);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ON_PLAYER_STATE_CHANGE", SLGGame.SlgMsgType.ON_PLAYER_STATE_CHANGE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_STAGE_VIEW", SLGGame.SlgMsgType.UPDATE_STAGE_VIEW);
            // UPDATE_LANGUAGE is the 18th entry, and its string is the 18th tested in __CastFrom.
            // Keeping each name at the same position in both lists makes a name present in one
            // list and absent from the other easy to spot.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_LANGUAGE", SLGGame.SlgMsgType.UPDATE_LANGUAGE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CITYBUILD_FIXBUILDING", SLGGame.SlgMsgType.CITYBUILD_FIXBUILDING);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SELECT_REQUIRE_BUILDING", SLGGame.SlgMsgType.SELECT_REQUIRE_BUILDING);
            // Building, apparatus, science and astrology callbacks follow in loosely related runs,
            // but the grouping means nothing to the class table. Entries can be moved within this
            // list without changing what Lua reads, as long as the count given to
            // BeginClassRegister stays right. The matching string in __CastFrom should be moved
            // with its entry, so the two lists still line up.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CREATE_BUILDING_CALLBACK", SLGGame.SlgMsgType.CREATE_BUILDING_CALLBACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPGRADE_BUILDING_CALLBACK", SLGGame.SlgMsgType.UPGRADE_BUILDING_CALLBACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BUILDING_LEVEL_CHANGE", SLGGame.SlgMsgType.BUILDING_LEVEL_CHANGE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CANCEL_UPGRADEBUILDING_CALLBACK", SLGGame.SlgMsgType.CANCEL_UPGRADEBUILDING_CALLBACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "REFRESH_APPARATUS_CALLBACK", SLGGame.SlgMsgType.REFRESH_APPARATUS_CALLBACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPGRADE_APPARATUS_CALLBACK", SLGGame.SlgMsgType.UPGRADE_APPARATUS_CALLBACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CANCEL_APPARATUS_CALLBACK", SLGGame.SlgMsgType.CANCEL_APPARATUS_CALLBACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "REFRESH_SCIENCE_CALLBACK", SLGGame.SlgMsgType.REFRESH_SCIENCE_CALLBACK);
            // UPGRADE_SCIENCE_CALLABCK, and the two ASTROLOGY keys that follow the same pattern,
            // keep identical spelling in key string and member name. Lua has to use these letters
            // exactly, since no other spelling is registered for these values.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPGRADE_SCIENCE_CALLABCK", SLGGame.SlgMsgType.UPGRADE_SCIENCE_CALLABCK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CANCEL_SCIENCE_CALLBACK", SLGGame.SlgMsgType.CANCEL_SCIENCE_CALLBACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "REFRESH_ASTROLOGY_CALLBACK", SLGGame.SlgMsgType.REFRESH_ASTROLOGY_CALLBACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPGRADE_ASTROLOGY_CALLABCK", SLGGame.SlgMsgType.UPGRADE_ASTROLOGY_CALLABCK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CANCEL_ASTROLOGY_CALLABCK", SLGGame.SlgMsgType.CANCEL_ASTROLOGY_CALLABCK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MANAGE_BUILDING_CALLBACK", SLGGame.SlgMsgType.MANAGE_BUILDING_CALLBACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CANCEL_MANAGE_BUILDING_CALLBACK", SLGGame.SlgMsgType.CANCEL_MANAGE_BUILDING_CALLBACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LOAD_MAP_END", SLGGame.SlgMsgType.LOAD_MAP_END);
            // Nine SPEED_ keys run from here through SPEED_PUBTASK_CALLBACK, taking positions 37
            // to 45 in the list. Each is a separate field. The _CALLBACK ending they share with
            // many other keys plays no part in lookup.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SPEED_BUILDING_CALLBACK", SLGGame.SlgMsgType.SPEED_BUILDING_CALLBACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SPEED_RECRUITORCURE_CALLBACK", SLGGame.SlgMsgType.SPEED_RECRUITORCURE_CALLBACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SPEED_APPARATUS_CALLBACK", SLGGame.SlgMsgType.SPEED_APPARATUS_CALLBACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SPEED_SCIENCE_CALLBACK", SLGGame.SlgMsgType.SPEED_SCIENCE_CALLBACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SPEED_ASTROLOGY_CALLBACK", SLGGame.SlgMsgType.SPEED_ASTROLOGY_CALLBACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SPEED_WALLHP_CALLBACK", SLGGame.SlgMsgType.SPEED_WALLHP_CALLBACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SPEED_CRYSTALL_CALLBACK", SLGGame.SlgMsgType.SPEED_CRYSTALL_CALLBACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SPEED_FORGE_CALLBACK", SLGGame.SlgMsgType.SPEED_FORGE_CALLBACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SPEED_PUBTASK_CALLBACK", SLGGame.SlgMsgType.SPEED_PUBTASK_CALLBACK);
            // MOVE_CAMERABUILDING_CALLBACK is the 46th entry. Its key and member match letter for
            // letter, and the string with the same letters sits at position 46 in the cast chain.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MOVE_CAMERABUILDING_CALLBACK", SLGGame.SlgMsgType.MOVE_CAMERABUILDING_CALLBACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_ARMYQUEUE_CALLBACK", SLGGame.SlgMsgType.UPDATE_ARMYQUEUE_CALLBACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPGRADE_WALLINFO_CALLBACK", SLGGame.SlgMsgType.UPGRADE_WALLINFO_CALLBACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPGRADE_PROSPERITY_CALLBACK", SLGGame.SlgMsgType.UPGRADE_PROSPERITY_CALLBACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPGRADE_TALENT_CALLBACK", SLGGame.SlgMsgType.UPGRADE_TALENT_CALLBACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RESET_PLAYERECONOMICSSKILL_CALLBACK", SLGGame.SlgMsgType.RESET_PLAYERECONOMICSSKILL_CALLBACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RESET_PLAYERESTRATEGYSKILL_CALLBACK", SLGGame.SlgMsgType.RESET_PLAYERESTRATEGYSKILL_CALLBACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RECHANGE_HEADICON_CALLBACK", SLGGame.SlgMsgType.RECHANGE_HEADICON_CALLBACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_MAIN_OPENED", SLGGame.SlgMsgType.UPDATE_MAIN_OPENED);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_LEVELUPWIN_CLOSED", SLGGame.SlgMsgType.UPDATE_LEVELUPWIN_CLOSED);
            // UPDATE_CITY_FIRE_CALLBACK is registered just before UPDATE_CITY_FIRE, and the two
            // strings appear in that order in __CastFrom too. Both the class table and the cast
            // chain compare whole strings, so swapping the pair would change neither the field Lua
            // reads nor the value a cast by name returns.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_CITY_FIRE_CALLBACK", SLGGame.SlgMsgType.UPDATE_CITY_FIRE_CALLBACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_CITY_FIRE", SLGGame.SlgMsgType.UPDATE_CITY_FIRE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MOVE_CAMERA_FOCUS_DOWN", SLGGame.SlgMsgType.MOVE_CAMERA_FOCUS_DOWN);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CITYMAP_UNLOCK_STATE_CHANGE", SLGGame.SlgMsgType.CITYMAP_UNLOCK_STATE_CHANGE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_SETJOB_SELECT", SLGGame.SlgMsgType.UPDATE_SETJOB_SELECT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_SETJOB_LIST", SLGGame.SlgMsgType.UPDATE_SETJOB_LIST);
            // Seventeen UPDATE_CURRENCY_ keys follow, from DIAMOND to MEDAL, at positions 62 to
            // 78. Several form pairs such as GOLD and GOLD_S, where one key is the other plus a
            // suffix. The two members of each pair are separate fields, and neither name ever
            // resolves to its partner.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_CURRENCY_DIAMOND", SLGGame.SlgMsgType.UPDATE_CURRENCY_DIAMOND);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_CURRENCY_GOLD", SLGGame.SlgMsgType.UPDATE_CURRENCY_GOLD);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_CURRENCY_GOLD_S", SLGGame.SlgMsgType.UPDATE_CURRENCY_GOLD_S);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_CURRENCY_IRON", SLGGame.SlgMsgType.UPDATE_CURRENCY_IRON);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_CURRENCY_IRON_S", SLGGame.SlgMsgType.UPDATE_CURRENCY_IRON_S);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_CURRENCY_WOOD", SLGGame.SlgMsgType.UPDATE_CURRENCY_WOOD);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_CURRENCY_WOOD_S", SLGGame.SlgMsgType.UPDATE_CURRENCY_WOOD_S);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_CURRENCY_STONE", SLGGame.SlgMsgType.UPDATE_CURRENCY_STONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_CURRENCY_STONE_S", SLGGame.SlgMsgType.UPDATE_CURRENCY_STONE_S);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_CURRENCY_GRAIN", SLGGame.SlgMsgType.UPDATE_CURRENCY_GRAIN);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_CURRENCY_GRAIN_S", SLGGame.SlgMsgType.UPDATE_CURRENCY_GRAIN_S);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_CURRENCY_HEROSTIVE", SLGGame.SlgMsgType.UPDATE_CURRENCY_HEROSTIVE);
            // UPDATE_CURRENCY_WarToken, HuntToken and Energy switch to mixed case after the
            // prefix, so Lua must match it. UPDATE_CURRENCY_WARTOKEN is a different string, is not
            // registered, and reaches none of these three values.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_CURRENCY_WarToken", SLGGame.SlgMsgType.UPDATE_CURRENCY_WarToken);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_CURRENCY_HuntToken", SLGGame.SlgMsgType.UPDATE_CURRENCY_HuntToken);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_CURRENCY_Energy", SLGGame.SlgMsgType.UPDATE_CURRENCY_Energy);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_CURRENCY_GUILDCURRENCY", SLGGame.SlgMsgType.UPDATE_CURRENCY_GUILDCURRENCY);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_CURRENCY_MEDAL", SLGGame.SlgMsgType.UPDATE_CURRENCY_MEDAL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CHANGE_BUILDING_BUBBLE", SLGGame.SlgMsgType.CHANGE_BUILDING_BUBBLE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "COLLECT_RESOURCES_NOTIFY", SLGGame.SlgMsgType.COLLECT_RESOURCES_NOTIFY);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_SOLDIER_NUM", SLGGame.SlgMsgType.UPDATE_SOLDIER_NUM);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPGRADE_RESOURCESOUTPUT_CALLBACK", SLGGame.SlgMsgType.UPGRADE_RESOURCESOUTPUT_CALLBACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPGRADE_WALLHPOUTPUT_CALLBACK", SLGGame.SlgMsgType.UPGRADE_WALLHPOUTPUT_CALLBACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPGRADE_CRYSTALOUTPUT_CALLBACK", SLGGame.SlgMsgType.UPGRADE_CRYSTALOUTPUT_CALLBACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPGRADE_RECOVERSTATE_CALLBACK", SLGGame.SlgMsgType.UPGRADE_RECOVERSTATE_CALLBACK);
            // SELECT_HERO_CHANGE begins the hero, equipment and artifact keys. Nothing in
            // registration depends on a key's position, so a new value can be inserted anywhere in
            // this list. The count passed to BeginClassRegister and the string chain in __CastFrom
            // are the two places that must change with it.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SELECT_HERO_CHANGE", SLGGame.SlgMsgType.SELECT_HERO_CHANGE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SELECT_TEAM_CHANGE", SLGGame.SlgMsgType.SELECT_TEAM_CHANGE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_HERO_LEVEL", SLGGame.SlgMsgType.UPDATE_HERO_LEVEL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_HERO_STARLEVEL", SLGGame.SlgMsgType.UPDATE_HERO_STARLEVEL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_TEAMTROOPS_CHANGE", SLGGame.SlgMsgType.UPDATE_TEAMTROOPS_CHANGE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_HERO_ACTIVE", SLGGame.SlgMsgType.UPDATE_HERO_ACTIVE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_HERO_RUNELIST", SLGGame.SlgMsgType.UPDATE_HERO_RUNELIST);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_HERO_EQUIP_DETAIL", SLGGame.SlgMsgType.UPDATE_HERO_EQUIP_DETAIL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_HERORUNE_ITEM", SLGGame.SlgMsgType.UPDATE_HERORUNE_ITEM);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_EQUIP_INFO", SLGGame.SlgMsgType.UPDATE_EQUIP_INFO);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_EQUIP_LIST_DEL", SLGGame.SlgMsgType.UPDATE_EQUIP_LIST_DEL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_EQUIP_BODY", SLGGame.SlgMsgType.UPDATE_EQUIP_BODY);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_ARTIFACT_FORGE", SLGGame.SlgMsgType.UPDATE_ARTIFACT_FORGE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_ARTIFACT_FORGE_END", SLGGame.SlgMsgType.UPDATE_ARTIFACT_FORGE_END);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_ARTIFACT_UPGRADE", SLGGame.SlgMsgType.UPDATE_ARTIFACT_UPGRADE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_BOOKMARK", SLGGame.SlgMsgType.UPDATE_BOOKMARK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_PLAYER_LEVELUP", SLGGame.SlgMsgType.UPDATE_PLAYER_LEVELUP);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_PLAYER_VIPLEVELUP", SLGGame.SlgMsgType.UPDATE_PLAYER_VIPLEVELUP);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_PLAYER_CITYPOS", SLGGame.SlgMsgType.UPDATE_PLAYER_CITYPOS);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_PLAYER_GUILD_CHANGE", SLGGame.SlgMsgType.UPDATE_PLAYER_GUILD_CHANGE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_PLAYER_VIPEXPTIP", SLGGame.SlgMsgType.UPDATE_PLAYER_VIPEXPTIP);
            // GET_ keys such as GET_OTHERPLAYER_INFO are stored exactly like the UPDATE_ ones.
            // This wrap gives prefixes no meaning and treats every name as an opaque key mapped to
            // one member.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GET_OTHERPLAYER_INFO", SLGGame.SlgMsgType.GET_OTHERPLAYER_INFO);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GET_NAMEPLAYER_INFO", SLGGame.SlgMsgType.GET_NAMEPLAYER_INFO);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_CREATE_NAME", SLGGame.SlgMsgType.UPDATE_CREATE_NAME);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_NAME_CHECK", SLGGame.SlgMsgType.UPDATE_NAME_CHECK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_PLAYER_BIND", SLGGame.SlgMsgType.UPDATE_PLAYER_BIND);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GET_RES_INFO", SLGGame.SlgMsgType.GET_RES_INFO);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GET_PLAYER_PROSPERITY", SLGGame.SlgMsgType.GET_PLAYER_PROSPERITY);
            // DONE_MOVE_WORLDMAPCAMERA is the 114th entry, and DONE_SIMULATE_MONSTER and
            // DONE_SIMULATE_RESOURCE follow it. The DONE_SIMULATE_ pair share all but their last
            // word and are still two independent fields.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DONE_MOVE_WORLDMAPCAMERA", SLGGame.SlgMsgType.DONE_MOVE_WORLDMAPCAMERA);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DONE_SIMULATE_MONSTER", SLGGame.SlgMsgType.DONE_SIMULATE_MONSTER);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DONE_SIMULATE_RESOURCE", SLGGame.SlgMsgType.DONE_SIMULATE_RESOURCE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_MONSTER_REFRESH_TIME", SLGGame.SlgMsgType.UPDATE_MONSTER_REFRESH_TIME);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GET_GOLD_INFO", SLGGame.SlgMsgType.GET_GOLD_INFO);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_GOLD_INFO", SLGGame.SlgMsgType.UPDATE_GOLD_INFO);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_SPYON", SLGGame.SlgMsgType.UPDATE_SPYON);
            // UPDATE_SPYON and UPDATE_SPIEDON differ only by a few letters in the middle.
            // Whole-string matching keeps them apart here and in __CastFrom, where they are the
            // 120th and 121st names tested.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_SPIEDON", SLGGame.SlgMsgType.UPDATE_SPIEDON);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_USER_BESPIED", SLGGame.SlgMsgType.UPDATE_USER_BESPIED);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_RESOURCE_BESPIED", SLGGame.SlgMsgType.UPDATE_RESOURCE_BESPIED);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_WORLDCITY_CITYINFO", SLGGame.SlgMsgType.UPDATE_WORLDCITY_CITYINFO);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_WORLDCITY_GRIDINFO", SLGGame.SlgMsgType.UPDATE_WORLDCITY_GRIDINFO);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_WORLDCITY_WALLDURABLE", SLGGame.SlgMsgType.UPDATE_WORLDCITY_WALLDURABLE);
            // UPDATE_WORLDCITY_STATE is the leading part of UPDATE_WORLDCITY_STATETYPE, registered
            // four entries later. Neither masks the other, since the class table and the cast
            // chain both require the complete string. A cast of the longer name fails the shorter
            // name's test at position 127 and matches at 131.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_WORLDCITY_STATE", SLGGame.SlgMsgType.UPDATE_WORLDCITY_STATE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_WORLDCITY_RANK", SLGGame.SlgMsgType.UPDATE_WORLDCITY_RANK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GET_WORLDCITY_INFO", SLGGame.SlgMsgType.GET_WORLDCITY_INFO);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_MINIMAP_SCALE", SLGGame.SlgMsgType.UPDATE_MINIMAP_SCALE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_WORLDCITY_STATETYPE", SLGGame.SlgMsgType.UPDATE_WORLDCITY_STATETYPE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_WORLDCITY_AWARD", SLGGame.SlgMsgType.UPDATE_WORLDCITY_AWARD);
            // UPDATE_WORLDCITY_HEGEMONY heads three keys, the next two adding _REWARD and _OPEN.
            // All three are separate fields at positions 133 to 135, and a Lua string naming one
            // of them never resolves to another.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_WORLDCITY_HEGEMONY", SLGGame.SlgMsgType.UPDATE_WORLDCITY_HEGEMONY);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_WORLDCITY_HEGEMONY_REWARD", SLGGame.SlgMsgType.UPDATE_WORLDCITY_HEGEMONY_REWARD);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_WORLDCITY_HEGEMONY_OPEN", SLGGame.SlgMsgType.UPDATE_WORLDCITY_HEGEMONY_OPEN);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_SERVER_KING", SLGGame.SlgMsgType.UPDATE_SERVER_KING);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_PLAYER_TITLE", SLGGame.SlgMsgType.UPDATE_PLAYER_TITLE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_GUILD_TITLE", SLGGame.SlgMsgType.UPDATE_GUILD_TITLE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_COUNTRY_ANNOUCE", SLGGame.SlgMsgType.UPDATE_COUNTRY_ANNOUCE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_SEARCH_PLAYER", SLGGame.SlgMsgType.UPDATE_SEARCH_PLAYER);
            // Fourteen UPDATE_MARCH_ keys start here and end with UPDATE_MARCH_INVADE.
            // GET_MARCH_INVADE, right after them, shares the same ending but is a distinct key, so
            // renaming one of the two leaves the other untouched.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_MARCH_FIGHTSFX", SLGGame.SlgMsgType.UPDATE_MARCH_FIGHTSFX);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_MARCH_START", SLGGame.SlgMsgType.UPDATE_MARCH_START);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_MARCH_STAGECHG", SLGGame.SlgMsgType.UPDATE_MARCH_STAGECHG);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_MARCH_SPEEDCHG", SLGGame.SlgMsgType.UPDATE_MARCH_SPEEDCHG);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_MARCH_SHOWSTART", SLGGame.SlgMsgType.UPDATE_MARCH_SHOWSTART);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_MARCH_MYSTAGECHG", SLGGame.SlgMsgType.UPDATE_MARCH_MYSTAGECHG);
            // UPDATE_MARCH_MYSPEEDCHG is a prefix of the next key,
            // UPDATE_MARCH_MYSPEEDCHGTOTEAMMANAGE. Whole-key lookup keeps the two apart in both
            // directions, so neither can stand in for the other in Lua.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_MARCH_MYSPEEDCHG", SLGGame.SlgMsgType.UPDATE_MARCH_MYSPEEDCHG);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_MARCH_MYSPEEDCHGTOTEAMMANAGE", SLGGame.SlgMsgType.UPDATE_MARCH_MYSPEEDCHGTOTEAMMANAGE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_MARCH_COLLECTIONCHG", SLGGame.SlgMsgType.UPDATE_MARCH_COLLECTIONCHG);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_MARCH_MYCANCELCHG", SLGGame.SlgMsgType.UPDATE_MARCH_MYCANCELCHG);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_MARCH_SHIELDSTATECHG", SLGGame.SlgMsgType.UPDATE_MARCH_SHIELDSTATECHG);
            // UPDATE_MARCH_DELETE and UPDATE_MARCH_DELETEALL are two fields. Lua code naming the
            // shorter key gets only the UPDATE_MARCH_DELETE member, never the other.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_MARCH_DELETE", SLGGame.SlgMsgType.UPDATE_MARCH_DELETE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_MARCH_DELETEALL", SLGGame.SlgMsgType.UPDATE_MARCH_DELETEALL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_MARCH_INVADE", SLGGame.SlgMsgType.UPDATE_MARCH_INVADE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GET_MARCH_INVADE", SLGGame.SlgMsgType.GET_MARCH_INVADE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_SKILL_RELEASE", SLGGame.SlgMsgType.UPDATE_SKILL_RELEASE);
            // Mail keys begin here. UPDATE_MAIL_Collect and UPDATE_MAIL_RecReward mix case after
            // the prefix, and ON_ADD_MAIL uses a different prefix entirely. All of them must be
            // written in Lua exactly as keyed, since lookup neither folds case nor reorders words.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_MAIL_ALL", SLGGame.SlgMsgType.UPDATE_MAIL_ALL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_MAIL_MAINTYPE", SLGGame.SlgMsgType.UPDATE_MAIL_MAINTYPE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_MAIL_UNREADNUM", SLGGame.SlgMsgType.UPDATE_MAIL_UNREADNUM);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_MAIL_READ", SLGGame.SlgMsgType.UPDATE_MAIL_READ);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_MAIL_Collect", SLGGame.SlgMsgType.UPDATE_MAIL_Collect);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_MAIL_RecReward", SLGGame.SlgMsgType.UPDATE_MAIL_RecReward);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ON_ADD_MAIL", SLGGame.SlgMsgType.ON_ADD_MAIL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_CHAT_ALL", SLGGame.SlgMsgType.UPDATE_CHAT_ALL);
            // UPDATE_CHAT_Channel is the one mixed-case key among the chat entries.
            // UPDATE_CHAT_CHANNEL is not registered and reaches nothing.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_CHAT_Channel", SLGGame.SlgMsgType.UPDATE_CHAT_Channel);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_CHAT_REDICON", SLGGame.SlgMsgType.UPDATE_CHAT_REDICON);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_CHAT_WORLDTIME", SLGGame.SlgMsgType.UPDATE_CHAT_WORLDTIME);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_CHAT_HORSERACELAMP", SLGGame.SlgMsgType.UPDATE_CHAT_HORSERACELAMP);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WAIT_FOR_TRANSLATE", SLGGame.SlgMsgType.WAIT_FOR_TRANSLATE);
            // Nineteen UPDATE_TEAM_ keys and one UPDATE_HALO_ key fill the next twenty entries,
            // with the HALO key in their middle. A key's neighbours have no effect on lookup, so
            // the HALO key behaves the same as it would anywhere else in the list.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_TEAM_SOLIDERSELECTCHG", SLGGame.SlgMsgType.UPDATE_TEAM_SOLIDERSELECTCHG);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_TEAM_SOLIDERALLSELECTCHG", SLGGame.SlgMsgType.UPDATE_TEAM_SOLIDERALLSELECTCHG);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_TEAM_ARRANGESELECT", SLGGame.SlgMsgType.UPDATE_TEAM_ARRANGESELECT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_TEAM_ORDNANCECHG", SLGGame.SlgMsgType.UPDATE_TEAM_ORDNANCECHG);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_TEAM_SINGLESOLIDER", SLGGame.SlgMsgType.UPDATE_TEAM_SINGLESOLIDER);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_TEAM_ASTROLOGYSELECT", SLGGame.SlgMsgType.UPDATE_TEAM_ASTROLOGYSELECT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_TEAM_FIGHTPOWER", SLGGame.SlgMsgType.UPDATE_TEAM_FIGHTPOWER);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_TEAM_PLAYERFIGHTPOWER", SLGGame.SlgMsgType.UPDATE_TEAM_PLAYERFIGHTPOWER);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_TEAM_ASTROLOGYCHGONE", SLGGame.SlgMsgType.UPDATE_TEAM_ASTROLOGYCHGONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_TEAM_ASTROLOGYCHGTWO", SLGGame.SlgMsgType.UPDATE_TEAM_ASTROLOGYCHGTWO);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_HALO_SELECTCHG", SLGGame.SlgMsgType.UPDATE_HALO_SELECTCHG);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_TEAM_REFRESHMYGARRISON", SLGGame.SlgMsgType.UPDATE_TEAM_REFRESHMYGARRISON);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_TEAM_SELECTBATTLESLOT", SLGGame.SlgMsgType.UPDATE_TEAM_SELECTBATTLESLOT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_TEAM_SELECTBATTLEAPPARATUS", SLGGame.SlgMsgType.UPDATE_TEAM_SELECTBATTLEAPPARATUS);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_TEAM_OPENBATTLEAPPARATUS", SLGGame.SlgMsgType.UPDATE_TEAM_OPENBATTLEAPPARATUS);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_TEAM_SELECTOPENBATTLE", SLGGame.SlgMsgType.UPDATE_TEAM_SELECTOPENBATTLE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_TEAM_SELECTCLOSEDBATTLE", SLGGame.SlgMsgType.UPDATE_TEAM_SELECTCLOSEDBATTLE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_TEAM_TEAMINTOBATTLE", SLGGame.SlgMsgType.UPDATE_TEAM_TEAMINTOBATTLE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_TEAM_TEAMOUTBATTLE", SLGGame.SlgMsgType.UPDATE_TEAM_TEAMOUTBATTLE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_TEAM_AUTOMATICWEAPON", SLGGame.SlgMsgType.UPDATE_TEAM_AUTOMATICWEAPON);
            // Seven UPDATE_SHOP_ keys follow. UPDATE_SHOP_GOODSLIST and UPDATE_SHOP_GOODS share a
            // start but are separate fields, and the longer one is registered first.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_SHOP_REFRESHTIMES", SLGGame.SlgMsgType.UPDATE_SHOP_REFRESHTIMES);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_SHOP_REFRESHDIATIMES", SLGGame.SlgMsgType.UPDATE_SHOP_REFRESHDIATIMES);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_SHOP_GOODSLIST", SLGGame.SlgMsgType.UPDATE_SHOP_GOODSLIST);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_SHOP_GOODS", SLGGame.SlgMsgType.UPDATE_SHOP_GOODS);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_SHOP_LOCK", SLGGame.SlgMsgType.UPDATE_SHOP_LOCK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_SHOP_REDICON", SLGGame.SlgMsgType.UPDATE_SHOP_REDICON);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_SHOP_MERCHANTMAN", SLGGame.SlgMsgType.UPDATE_SHOP_MERCHANTMAN);
            // Guild entries use several prefixes: UPDATE_CREATE_GUILD_, UPDATE_GUILD_ and plain
            // GUILD_. The prefix changes nothing about how a value is stored, and Lua must use
            // whichever form the key actually has.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_CREATE_GUILD_FLAG", SLGGame.SlgMsgType.UPDATE_CREATE_GUILD_FLAG);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_CREATE_GUILD_LANG", SLGGame.SlgMsgType.UPDATE_CREATE_GUILD_LANG);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_GUILD_INTERAL_ANN", SLGGame.SlgMsgType.UPDATE_GUILD_INTERAL_ANN);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_GUILD_EXTERAL_ANN", SLGGame.SlgMsgType.UPDATE_GUILD_EXTERAL_ANN);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_GUILD_APPLY_MODE", SLGGame.SlgMsgType.UPDATE_GUILD_APPLY_MODE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_GUILD_APPLY_MEMBER_LIST", SLGGame.SlgMsgType.UPDATE_GUILD_APPLY_MEMBER_LIST);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_GUILD_MEMBER_LIST", SLGGame.SlgMsgType.UPDATE_GUILD_MEMBER_LIST);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_GUILD_JOB_CHANGE", SLGGame.SlgMsgType.UPDATE_GUILD_JOB_CHANGE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_GUILD_HELP_LIST", SLGGame.SlgMsgType.UPDATE_GUILD_HELP_LIST);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_GUILD_PROSPERITY", SLGGame.SlgMsgType.UPDATE_GUILD_PROSPERITY);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GUILD_ENTER", SLGGame.SlgMsgType.GUILD_ENTER);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GUILD_EXIT", SLGGame.SlgMsgType.GUILD_EXIT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GUILD_UPDATE_JOIN", SLGGame.SlgMsgType.GUILD_UPDATE_JOIN);
            // GUILD_APPLYED is the leading part of GUILD_APPLYED_CANCEL, registered next, and
            // GUILD_INVITE_REJECT is registered before GUILD_INVITE. Neither shared prefixes nor
            // order decide which field a key finds; only the complete string does.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GUILD_APPLYED", SLGGame.SlgMsgType.GUILD_APPLYED);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GUILD_APPLYED_CANCEL", SLGGame.SlgMsgType.GUILD_APPLYED_CANCEL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GUILD_INVITE_REJECT", SLGGame.SlgMsgType.GUILD_INVITE_REJECT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GUILD_INVITE", SLGGame.SlgMsgType.GUILD_INVITE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GUILD_UPDATE_CITY_UPGRADE", SLGGame.SlgMsgType.GUILD_UPDATE_CITY_UPGRADE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GUILD_UPDATE_DAILYTASK", SLGGame.SlgMsgType.GUILD_UPDATE_DAILYTASK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GUILD_UPDATE_DAILYTASKREC", SLGGame.SlgMsgType.GUILD_UPDATE_DAILYTASKREC);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GUILD_CHECK_INFO", SLGGame.SlgMsgType.GUILD_CHECK_INFO);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GUILD_UPDATE_GIFT", SLGGame.SlgMsgType.GUILD_UPDATE_GIFT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GUILD_UPDATE_RED", SLGGame.SlgMsgType.GUILD_UPDATE_RED);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GUILD_UPDATE_PUSH", SLGGame.SlgMsgType.GUILD_UPDATE_PUSH);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GUILD_GIFT_GET", SLGGame.SlgMsgType.GUILD_GIFT_GET);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GUILD_ADD_NEW_CITY", SLGGame.SlgMsgType.GUILD_ADD_NEW_CITY);
            // UPDATE_GUILD_PUBTASK and UPDATE_GUILD_PUBTASK_ADD are two fields, the second being
            // the first plus a suffix. Each is reached only by its own full name.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_GUILD_PUBTASK", SLGGame.SlgMsgType.UPDATE_GUILD_PUBTASK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_GUILD_PUBTASK_ADD", SLGGame.SlgMsgType.UPDATE_GUILD_PUBTASK_ADD);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_HERO_SELECTED_ADD", SLGGame.SlgMsgType.UPDATE_HERO_SELECTED_ADD);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_HERO_SELECTED_DEL", SLGGame.SlgMsgType.UPDATE_HERO_SELECTED_DEL);
            // TimerCompleted is another mixed-case key in a list that is mostly upper case. Lua
            // must write it exactly so, as TIMERCOMPLETED is not a registered key.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TimerCompleted", SLGGame.SlgMsgType.TimerCompleted);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_BUFF_ADDTIME", SLGGame.SlgMsgType.UPDATE_BUFF_ADDTIME);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_BUFF_TIME", SLGGame.SlgMsgType.UPDATE_BUFF_TIME);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_COUNT", SLGGame.SlgMsgType.UPDATE_COUNT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_LEVEL_CHALLENGE_TIMES", SLGGame.SlgMsgType.UPDATE_LEVEL_CHALLENGE_TIMES);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_GET_CHAPTER_REWARDS", SLGGame.SlgMsgType.UPDATE_GET_CHAPTER_REWARDS);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_DAILY_REFRESH_VALUE_CHANGED", SLGGame.SlgMsgType.UPDATE_DAILY_REFRESH_VALUE_CHANGED);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_DAILY_REFRESH_RESET", SLGGame.SlgMsgType.UPDATE_DAILY_REFRESH_RESET);
            // UPDATE_TASK is followed by UPDATE_MAINLINE_TASK, UPDATE_ACTIVITY_TASK,
            // UPDATE_GUIDE_TASK, UPDATE_TASK_BOX and UPDATE_TASK_ACTIVITY. It is a prefix of the
            // last two, and a shorter form of the middle three's endings, yet each of the six
            // names reaches only its own field.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_TASK", SLGGame.SlgMsgType.UPDATE_TASK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_MAINLINE_TASK", SLGGame.SlgMsgType.UPDATE_MAINLINE_TASK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_ACTIVITY_TASK", SLGGame.SlgMsgType.UPDATE_ACTIVITY_TASK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_GUIDE_TASK", SLGGame.SlgMsgType.UPDATE_GUIDE_TASK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_TASK_BOX", SLGGame.SlgMsgType.UPDATE_TASK_BOX);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_TASK_ACTIVITY", SLGGame.SlgMsgType.UPDATE_TASK_ACTIVITY);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_MAIN_TASK_RECIEVE", SLGGame.SlgMsgType.UPDATE_MAIN_TASK_RECIEVE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_ROAD_TO_CONQUEST", SLGGame.SlgMsgType.UPDATE_ROAD_TO_CONQUEST);
            // UPDATE_DRAW and ACTIVITY_DRAW_UPDATE, registered later, contain the same two words
            // in different order and with different prefixes. They are unrelated keys, each tied
            // to its own member.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_DRAW", SLGGame.SlgMsgType.UPDATE_DRAW);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SELECT_REFMAPOBJECT", SLGGame.SlgMsgType.SELECT_REFMAPOBJECT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_FIGHT_START", SLGGame.SlgMsgType.UPDATE_FIGHT_START);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_FIGHT_OVERUPGRADESOUND", SLGGame.SlgMsgType.UPDATE_FIGHT_OVERUPGRADESOUND);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_FIGHT_SKILLSOUND", SLGGame.SlgMsgType.UPDATE_FIGHT_SKILLSOUND);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_REPORT_START", SLGGame.SlgMsgType.UPDATE_REPORT_START);
            // Fifteen ACTIVITY_ keys follow. ACTIVITY_DRAW is the leading part of the four keys
            // after it: DRAW_DOOR, DRAW_UPDATE, DRAW_REWARD_INDEX and DRAW_SCORE. Each of those is
            // still its own field and is never returned for the bare ACTIVITY_DRAW key.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ACTIVITY_ADD", SLGGame.SlgMsgType.ACTIVITY_ADD);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ACTIVITY_DEL", SLGGame.SlgMsgType.ACTIVITY_DEL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ACTIVITY_CLICK_RED", SLGGame.SlgMsgType.ACTIVITY_CLICK_RED);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ACTIVITY_INFERNAL", SLGGame.SlgMsgType.ACTIVITY_INFERNAL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ACTIVITY_SINGLE", SLGGame.SlgMsgType.ACTIVITY_SINGLE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ACTIVITY_HUNT", SLGGame.SlgMsgType.ACTIVITY_HUNT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ACTIVITY_CYCLE", SLGGame.SlgMsgType.ACTIVITY_CYCLE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ACTIVITY_PUBTASK", SLGGame.SlgMsgType.ACTIVITY_PUBTASK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ACTIVITY_DRAW", SLGGame.SlgMsgType.ACTIVITY_DRAW);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ACTIVITY_DRAW_DOOR", SLGGame.SlgMsgType.ACTIVITY_DRAW_DOOR);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ACTIVITY_DRAW_UPDATE", SLGGame.SlgMsgType.ACTIVITY_DRAW_UPDATE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ACTIVITY_DRAW_REWARD_INDEX", SLGGame.SlgMsgType.ACTIVITY_DRAW_REWARD_INDEX);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ACTIVITY_DRAW_SCORE", SLGGame.SlgMsgType.ACTIVITY_DRAW_SCORE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ACTIVITY_EXCHANGE", SLGGame.SlgMsgType.ACTIVITY_EXCHANGE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ACTIVITY_SHOP", SLGGame.SlgMsgType.ACTIVITY_SHOP);
            // Tutorial keys are not contiguous: RANK_SYSTEM and RANK_GUILD_SYSTEM sit between two
            // runs of them. CONTROL_TUROTIAL_SETP is keyed with exactly the letters of its member,
            // and Lua must use those letters to reach it.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TRIGGER_TUTORIAL", SLGGame.SlgMsgType.TRIGGER_TUTORIAL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SET_TUTORIAL_DONE", SLGGame.SlgMsgType.SET_TUTORIAL_DONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "COMPLETE_ALL_TUTORIAL", SLGGame.SlgMsgType.COMPLETE_ALL_TUTORIAL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RESET_ALL_TUTORIAL", SLGGame.SlgMsgType.RESET_ALL_TUTORIAL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "QUIT_CURRENT_TUTORIAL", SLGGame.SlgMsgType.QUIT_CURRENT_TUTORIAL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CONTROL_TUROTIAL_SETP", SLGGame.SlgMsgType.CONTROL_TUROTIAL_SETP);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TUTORIAL_DEAL_NEXT_STEP_BUTTON", SLGGame.SlgMsgType.TUTORIAL_DEAL_NEXT_STEP_BUTTON);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RANK_SYSTEM", SLGGame.SlgMsgType.RANK_SYSTEM);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RANK_GUILD_SYSTEM", SLGGame.SlgMsgType.RANK_GUILD_SYSTEM);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TUTORIAL_FILL_ENERGY", SLGGame.SlgMsgType.TUTORIAL_FILL_ENERGY);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TUTORIAL_CLEAR_DEBUFF", SLGGame.SlgMsgType.TUTORIAL_CLEAR_DEBUFF);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TUTORIAL_PLAY_ASTROLOGY", SLGGame.SlgMsgType.TUTORIAL_PLAY_ASTROLOGY);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TUTORIAL_ASTROLOGY_AVALIBLE", SLGGame.SlgMsgType.TUTORIAL_ASTROLOGY_AVALIBLE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TUTORIAL_ASTROLOGY_END", SLGGame.SlgMsgType.TUTORIAL_ASTROLOGY_END);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TUTORIAL_ENTER_ADVENTURE", SLGGame.SlgMsgType.TUTORIAL_ENTER_ADVENTURE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TUTORIAL_END_ADVENTURE", SLGGame.SlgMsgType.TUTORIAL_END_ADVENTURE);
            // UI_CLICK is the reverse-order twin of CLICK_UI, registered near the top. Both
            // remain, each with its own value.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UI_CLICK", SLGGame.SlgMsgType.UI_CLICK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TYPEWRITER_END", SLGGame.SlgMsgType.TYPEWRITER_END);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FORCEOFFLINENOTICE", SLGGame.SlgMsgType.FORCEOFFLINENOTICE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RECONNECTED", SLGGame.SlgMsgType.RECONNECTED);
            // Update_Arena_Bronze and Update_Arena_RecordRedpoint use yet another casing, and the
            // two download keys at the end use camel case with no underscores. None of them
            // matches an upper-case spelling in Lua.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Update_Arena_Bronze", SLGGame.SlgMsgType.Update_Arena_Bronze);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Update_Arena_RecordRedpoint", SLGGame.SlgMsgType.Update_Arena_RecordRedpoint);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UpdateItemUse", SLGGame.SlgMsgType.UpdateItemUse);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UpdateBackgroundDownloadProgress", SLGGame.SlgMsgType.UpdateBackgroundDownloadProgress);
            // UpdateBackgroundDownloadComplete is the 288th and last value. With __CastFrom it
            // brings the entries to the 289 declared to BeginClassRegister.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UpdateBackgroundDownloadComplete", SLGGame.SlgMsgType.UpdateBackgroundDownloadComplete);
            // __CastFrom is stored on the class table beside the values. Its leading double
            // underscore keeps it apart from all 288 value keys, none of which begins that way,
            // and a new value name taking that form would share its namespace.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            // Closes the class side opened earlier, with the same type and translator. Every value
            // and the cast function must already be stored, since entries are written only while
            // the class table is open.
            Utils.EndClassRegister(typeof(SLGGame.SlgMsgType), L, translator);
        }

        /// <summary>
        /// Converts argument 1, a Lua number or the exact name of a value, into an SlgMsgType and
        /// leaves it as the single result. This is what Lua reaches through the __CastFrom field
        /// stored by __Register. The attribute marks the method as a native callback, so Lua can
        /// call it on ahead-of-time compiled platforms such as IL2CPP. It has to stay static and
        /// keep the lua_CSFunction shape: a state pointer in, a result count out.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            // The translator is looked up from the calling state on every call, since __CastFrom
            // may be entered from any state the wrap was registered into and keeps nothing from
            // __Register.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only the Lua type of argument 1 chooses the path, and any further arguments are
            // never read. lua_type reports the stored type, so the string "3" goes down the string
            // path and ends in the invalid-string error instead of being taken as the number 3.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // A number is cast straight to SlgMsgType with no check against the named values,
                // so any integer Lua passes becomes an SlgMsgType carrying that integer, including
                // one that matches no name. The numeric path makes no string comparisons at all,
                // while a cast by name costs one comparison per name tested, up to 288.
                translator.PushSLGGameSlgMsgType(L, (SLGGame.SlgMsgType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    // Names are tested one after another, with exact, case-sensitive comparison
                    // against argument 1, and the first match pushes its value and skips the rest.
                    // A name at position n therefore costs n comparisons; None, tested first,
                    // costs 1. A string that appeared twice in this chain would only ever reach
                    // its first branch.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE"))
                {
                    // Only the exact string UPDATE matches here, at the 2nd comparison. A string
                    // such as UPDATE_TASK fails this test and continues down the chain to its own
                    // branch at comparison 235, because the equality test never treats a shared
                    // prefix as a match.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "TimerInSecond"))
                {
                    // TimerInSecond is matched at the 3rd comparison, and only in this casing.
                    // timerinsecond fails all 288 tests and ends in the invalid-string error.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.TimerInSecond);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ON_PLAYER_INFO_CHANGE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.ON_PLAYER_INFO_CHANGE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ApplicationPauseFalse"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.ApplicationPauseFalse);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RECEIVE_PROTOCOL"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.RECEIVE_PROTOCOL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GET_KEY_DOWN_ENTER"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.GET_KEY_DOWN_ENTER);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CLICK_UI"))
                {
                    // CLICK_UI matches at the 8th comparison. UI_CLICK, with the same words
                    // reversed, fails here and is matched much later, at comparison 280.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.CLICK_UI);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_NOTICE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_NOTICE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_ITEM_DETAILS"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_ITEM_DETAILS);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_ITEM_MERGE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_ITEM_MERGE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ON_GRADES_INFO_UPDATE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.ON_GRADES_INFO_UPDATE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_PLAYER_STRENGTH"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_PLAYER_STRENGTH);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_PLAYER_POWER"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_PLAYER_POWER);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_PLAYER_TOPPOWER"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_PLAYER_TOPPOWER);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ON_PLAYER_STATE_CHANGE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.ON_PLAYER_STATE_CHANGE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_STAGE_VIEW"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_STAGE_VIEW);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_LANGUAGE"))
                {
                    // UPDATE_LANGUAGE is the 18th name tested, the same position it holds in the
                    // registration list. Inserting a name in one list but not the other would
                    // break that line-up and leave one side without an entry for it.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_LANGUAGE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CITYBUILD_FIXBUILDING"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.CITYBUILD_FIXBUILDING);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SELECT_REQUIRE_BUILDING"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.SELECT_REQUIRE_BUILDING);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CREATE_BUILDING_CALLBACK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.CREATE_BUILDING_CALLBACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPGRADE_BUILDING_CALLBACK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPGRADE_BUILDING_CALLBACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BUILDING_LEVEL_CHANGE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.BUILDING_LEVEL_CHANGE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CANCEL_UPGRADEBUILDING_CALLBACK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.CANCEL_UPGRADEBUILDING_CALLBACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "REFRESH_APPARATUS_CALLBACK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.REFRESH_APPARATUS_CALLBACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPGRADE_APPARATUS_CALLBACK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPGRADE_APPARATUS_CALLBACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CANCEL_APPARATUS_CALLBACK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.CANCEL_APPARATUS_CALLBACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "REFRESH_SCIENCE_CALLBACK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.REFRESH_SCIENCE_CALLBACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPGRADE_SCIENCE_CALLABCK"))
                {
                    // Matches only the string UPGRADE_SCIENCE_CALLABCK, the 29th tested, spelled
                    // as keyed in __Register. Any other spelling fails every test and reaches the
                    // invalid-string error.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPGRADE_SCIENCE_CALLABCK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CANCEL_SCIENCE_CALLBACK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.CANCEL_SCIENCE_CALLBACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "REFRESH_ASTROLOGY_CALLBACK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.REFRESH_ASTROLOGY_CALLBACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPGRADE_ASTROLOGY_CALLABCK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPGRADE_ASTROLOGY_CALLABCK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CANCEL_ASTROLOGY_CALLABCK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.CANCEL_ASTROLOGY_CALLABCK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MANAGE_BUILDING_CALLBACK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.MANAGE_BUILDING_CALLBACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CANCEL_MANAGE_BUILDING_CALLBACK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.CANCEL_MANAGE_BUILDING_CALLBACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LOAD_MAP_END"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.LOAD_MAP_END);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SPEED_BUILDING_CALLBACK"))
                {
                    // A name from the SPEED_ run costs between 37 and 45 comparisons,
                    // SPEED_BUILDING_CALLBACK being the first of them at 37.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.SPEED_BUILDING_CALLBACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SPEED_RECRUITORCURE_CALLBACK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.SPEED_RECRUITORCURE_CALLBACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SPEED_APPARATUS_CALLBACK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.SPEED_APPARATUS_CALLBACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SPEED_SCIENCE_CALLBACK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.SPEED_SCIENCE_CALLBACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SPEED_ASTROLOGY_CALLBACK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.SPEED_ASTROLOGY_CALLBACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SPEED_WALLHP_CALLBACK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.SPEED_WALLHP_CALLBACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SPEED_CRYSTALL_CALLBACK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.SPEED_CRYSTALL_CALLBACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SPEED_FORGE_CALLBACK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.SPEED_FORGE_CALLBACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SPEED_PUBTASK_CALLBACK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.SPEED_PUBTASK_CALLBACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MOVE_CAMERABUILDING_CALLBACK"))
                {
                    // MOVE_CAMERABUILDING_CALLBACK matches at comparison 46. If an earlier name
                    // were removed from the chain, it would move up to 45; the value pushed would
                    // not change, because each branch names its member directly.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.MOVE_CAMERABUILDING_CALLBACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_ARMYQUEUE_CALLBACK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_ARMYQUEUE_CALLBACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPGRADE_WALLINFO_CALLBACK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPGRADE_WALLINFO_CALLBACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPGRADE_PROSPERITY_CALLBACK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPGRADE_PROSPERITY_CALLBACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPGRADE_TALENT_CALLBACK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPGRADE_TALENT_CALLBACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RESET_PLAYERECONOMICSSKILL_CALLBACK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.RESET_PLAYERECONOMICSSKILL_CALLBACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RESET_PLAYERESTRATEGYSKILL_CALLBACK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.RESET_PLAYERESTRATEGYSKILL_CALLBACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RECHANGE_HEADICON_CALLBACK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.RECHANGE_HEADICON_CALLBACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_MAIN_OPENED"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_MAIN_OPENED);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_LEVELUPWIN_CLOSED"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_LEVELUPWIN_CLOSED);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_CITY_FIRE_CALLBACK"))
                {
                    // UPDATE_CITY_FIRE_CALLBACK is tested at position 56, before the shorter
                    // UPDATE_CITY_FIRE at 57. Since equality is required, a cast of
                    // UPDATE_CITY_FIRE is not captured by this branch. Swapping the two tests
                    // would change only which one costs 56 comparisons.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_CITY_FIRE_CALLBACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_CITY_FIRE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_CITY_FIRE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MOVE_CAMERA_FOCUS_DOWN"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.MOVE_CAMERA_FOCUS_DOWN);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CITYMAP_UNLOCK_STATE_CHANGE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.CITYMAP_UNLOCK_STATE_CHANGE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_SETJOB_SELECT"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_SETJOB_SELECT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_SETJOB_LIST"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_SETJOB_LIST);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_CURRENCY_DIAMOND"))
                {
                    // Currency names occupy positions 62 to 78 of the chain, so a cast by one of
                    // them costs between 62 and 78 comparisons, UPDATE_CURRENCY_DIAMOND being the
                    // cheapest.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_CURRENCY_DIAMOND);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_CURRENCY_GOLD"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_CURRENCY_GOLD);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_CURRENCY_GOLD_S"))
                {
                    // UPDATE_CURRENCY_GOLD_S is reached at comparison 64, after
                    // UPDATE_CURRENCY_GOLD at 63 has failed for it. The shorter name never matches
                    // the longer string.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_CURRENCY_GOLD_S);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_CURRENCY_IRON"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_CURRENCY_IRON);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_CURRENCY_IRON_S"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_CURRENCY_IRON_S);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_CURRENCY_WOOD"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_CURRENCY_WOOD);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_CURRENCY_WOOD_S"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_CURRENCY_WOOD_S);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_CURRENCY_STONE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_CURRENCY_STONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_CURRENCY_STONE_S"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_CURRENCY_STONE_S);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_CURRENCY_GRAIN"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_CURRENCY_GRAIN);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_CURRENCY_GRAIN_S"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_CURRENCY_GRAIN_S);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_CURRENCY_HEROSTIVE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_CURRENCY_HEROSTIVE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_CURRENCY_WarToken"))
                {
                    // Matches UPDATE_CURRENCY_WarToken only in this mixed casing, at comparison
                    // 74. An all-capitals spelling fails here and at every later test.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_CURRENCY_WarToken);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_CURRENCY_HuntToken"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_CURRENCY_HuntToken);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_CURRENCY_Energy"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_CURRENCY_Energy);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_CURRENCY_GUILDCURRENCY"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_CURRENCY_GUILDCURRENCY);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_CURRENCY_MEDAL"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_CURRENCY_MEDAL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CHANGE_BUILDING_BUBBLE"))
                {
                    // CHANGE_BUILDING_BUBBLE is the 79th name, the first after the currency run. A
                    // cast by it passes through all seventeen currency tests first.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.CHANGE_BUILDING_BUBBLE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "COLLECT_RESOURCES_NOTIFY"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.COLLECT_RESOURCES_NOTIFY);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_SOLDIER_NUM"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_SOLDIER_NUM);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPGRADE_RESOURCESOUTPUT_CALLBACK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPGRADE_RESOURCESOUTPUT_CALLBACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPGRADE_WALLHPOUTPUT_CALLBACK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPGRADE_WALLHPOUTPUT_CALLBACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPGRADE_CRYSTALOUTPUT_CALLBACK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPGRADE_CRYSTALOUTPUT_CALLBACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPGRADE_RECOVERSTATE_CALLBACK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPGRADE_RECOVERSTATE_CALLBACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SELECT_HERO_CHANGE"))
                {
                    // SELECT_HERO_CHANGE is the 86th name. Inserting a new name earlier in the
                    // chain moves every later branch down by one, so this one would then cost 87
                    // comparisons. The value pushed is unaffected, because each branch names its
                    // member directly rather than by position.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.SELECT_HERO_CHANGE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SELECT_TEAM_CHANGE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.SELECT_TEAM_CHANGE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_HERO_LEVEL"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_HERO_LEVEL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_HERO_STARLEVEL"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_HERO_STARLEVEL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_TEAMTROOPS_CHANGE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_TEAMTROOPS_CHANGE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_HERO_ACTIVE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_HERO_ACTIVE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_HERO_RUNELIST"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_HERO_RUNELIST);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_HERO_EQUIP_DETAIL"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_HERO_EQUIP_DETAIL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_HERORUNE_ITEM"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_HERORUNE_ITEM);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_EQUIP_INFO"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_EQUIP_INFO);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_EQUIP_LIST_DEL"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_EQUIP_LIST_DEL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_EQUIP_BODY"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_EQUIP_BODY);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_ARTIFACT_FORGE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_ARTIFACT_FORGE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_ARTIFACT_FORGE_END"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_ARTIFACT_FORGE_END);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_ARTIFACT_UPGRADE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_ARTIFACT_UPGRADE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_BOOKMARK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_BOOKMARK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_PLAYER_LEVELUP"))
                {
                    // UPDATE_PLAYER_LEVELUP matches at 102, and UPDATE_PLAYER_VIPLEVELUP, which
                    // contains it after VIP, matches at 103. Each string equals only its own test.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_PLAYER_LEVELUP);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_PLAYER_VIPLEVELUP"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_PLAYER_VIPLEVELUP);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_PLAYER_CITYPOS"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_PLAYER_CITYPOS);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_PLAYER_GUILD_CHANGE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_PLAYER_GUILD_CHANGE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_PLAYER_VIPEXPTIP"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_PLAYER_VIPEXPTIP);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GET_OTHERPLAYER_INFO"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.GET_OTHERPLAYER_INFO);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GET_NAMEPLAYER_INFO"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.GET_NAMEPLAYER_INFO);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_CREATE_NAME"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_CREATE_NAME);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_NAME_CHECK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_NAME_CHECK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_PLAYER_BIND"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_PLAYER_BIND);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GET_RES_INFO"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.GET_RES_INFO);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GET_PLAYER_PROSPERITY"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.GET_PLAYER_PROSPERITY);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DONE_MOVE_WORLDMAPCAMERA"))
                {
                    // DONE_MOVE_WORLDMAPCAMERA is the 114th name. If every name were cast equally
                    // often, the average cost would be (1 + 288) / 2 = 144.5 comparisons; names
                    // past position 144 cost more than that.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.DONE_MOVE_WORLDMAPCAMERA);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DONE_SIMULATE_MONSTER"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.DONE_SIMULATE_MONSTER);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DONE_SIMULATE_RESOURCE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.DONE_SIMULATE_RESOURCE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_MONSTER_REFRESH_TIME"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_MONSTER_REFRESH_TIME);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GET_GOLD_INFO"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.GET_GOLD_INFO);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_GOLD_INFO"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_GOLD_INFO);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_SPYON"))
                {
                    // UPDATE_SPYON at 120 and UPDATE_SPIEDON at 121 are kept apart by exact
                    // comparison, even though their spelling differs only in the middle.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_SPYON);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_SPIEDON"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_SPIEDON);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_USER_BESPIED"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_USER_BESPIED);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_RESOURCE_BESPIED"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_RESOURCE_BESPIED);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_WORLDCITY_CITYINFO"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_WORLDCITY_CITYINFO);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_WORLDCITY_GRIDINFO"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_WORLDCITY_GRIDINFO);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_WORLDCITY_WALLDURABLE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_WORLDCITY_WALLDURABLE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_WORLDCITY_STATE"))
                {
                    // UPDATE_WORLDCITY_STATE is tested at 127. A cast of
                    // UPDATE_WORLDCITY_STATETYPE fails here, since equality is required, and
                    // matches at 131.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_WORLDCITY_STATE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_WORLDCITY_RANK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_WORLDCITY_RANK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GET_WORLDCITY_INFO"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.GET_WORLDCITY_INFO);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_MINIMAP_SCALE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_MINIMAP_SCALE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_WORLDCITY_STATETYPE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_WORLDCITY_STATETYPE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_WORLDCITY_AWARD"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_WORLDCITY_AWARD);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_WORLDCITY_HEGEMONY"))
                {
                    // The three HEGEMONY names are tested at 133, 134 and 135, shortest first.
                    // Each test requires the whole string, so the shortest never captures the
                    // longer two.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_WORLDCITY_HEGEMONY);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_WORLDCITY_HEGEMONY_REWARD"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_WORLDCITY_HEGEMONY_REWARD);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_WORLDCITY_HEGEMONY_OPEN"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_WORLDCITY_HEGEMONY_OPEN);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_SERVER_KING"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_SERVER_KING);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_PLAYER_TITLE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_PLAYER_TITLE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_GUILD_TITLE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_GUILD_TITLE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_COUNTRY_ANNOUCE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_COUNTRY_ANNOUCE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_SEARCH_PLAYER"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_SEARCH_PLAYER);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_MARCH_FIGHTSFX"))
                {
                    // UPDATE_MARCH_FIGHTSFX opens the fourteen march names at positions 141 to
                    // 154, all past the 144.5 average cost worked out above, apart from the first
                    // few.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_MARCH_FIGHTSFX);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_MARCH_START"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_MARCH_START);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_MARCH_STAGECHG"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_MARCH_STAGECHG);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_MARCH_SPEEDCHG"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_MARCH_SPEEDCHG);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_MARCH_SHOWSTART"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_MARCH_SHOWSTART);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_MARCH_MYSTAGECHG"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_MARCH_MYSTAGECHG);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_MARCH_MYSPEEDCHG"))
                {
                    // UPDATE_MARCH_MYSPEEDCHG, at 147, is the leading part of the name tested
                    // right after it. A cast of UPDATE_MARCH_MYSPEEDCHGTOTEAMMANAGE fails here and
                    // matches at 148.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_MARCH_MYSPEEDCHG);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_MARCH_MYSPEEDCHGTOTEAMMANAGE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_MARCH_MYSPEEDCHGTOTEAMMANAGE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_MARCH_COLLECTIONCHG"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_MARCH_COLLECTIONCHG);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_MARCH_MYCANCELCHG"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_MARCH_MYCANCELCHG);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_MARCH_SHIELDSTATECHG"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_MARCH_SHIELDSTATECHG);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_MARCH_DELETE"))
                {
                    // UPDATE_MARCH_DELETE matches at 152, and only for that exact string.
                    // UPDATE_MARCH_DELETEALL moves on and matches at 153.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_MARCH_DELETE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_MARCH_DELETEALL"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_MARCH_DELETEALL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_MARCH_INVADE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_MARCH_INVADE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GET_MARCH_INVADE"))
                {
                    // GET_MARCH_INVADE, at 155, comes just after UPDATE_MARCH_INVADE. The shared
                    // ending plays no part in the comparison.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.GET_MARCH_INVADE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_SKILL_RELEASE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_SKILL_RELEASE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_MAIL_ALL"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_MAIL_ALL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_MAIL_MAINTYPE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_MAIL_MAINTYPE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_MAIL_UNREADNUM"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_MAIL_UNREADNUM);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_MAIL_READ"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_MAIL_READ);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_MAIL_Collect"))
                {
                    // UPDATE_MAIL_Collect matches at 161, only in this casing. UPDATE_MAIL_COLLECT
                    // fails every test.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_MAIL_Collect);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_MAIL_RecReward"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_MAIL_RecReward);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ON_ADD_MAIL"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.ON_ADD_MAIL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_CHAT_ALL"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_CHAT_ALL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_CHAT_Channel"))
                {
                    // UPDATE_CHAT_Channel, at 165, likewise matches only in its mixed casing.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_CHAT_Channel);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_CHAT_REDICON"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_CHAT_REDICON);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_CHAT_WORLDTIME"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_CHAT_WORLDTIME);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_CHAT_HORSERACELAMP"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_CHAT_HORSERACELAMP);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WAIT_FOR_TRANSLATE"))
                {
                    // WAIT_FOR_TRANSLATE is the 169th name in both this chain and the registration
                    // list. A Lua caller that already holds the integer can use the numeric path
                    // and skip these 169 comparisons.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.WAIT_FOR_TRANSLATE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_TEAM_SOLIDERSELECTCHG"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_TEAM_SOLIDERSELECTCHG);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_TEAM_SOLIDERALLSELECTCHG"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_TEAM_SOLIDERALLSELECTCHG);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_TEAM_ARRANGESELECT"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_TEAM_ARRANGESELECT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_TEAM_ORDNANCECHG"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_TEAM_ORDNANCECHG);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_TEAM_SINGLESOLIDER"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_TEAM_SINGLESOLIDER);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_TEAM_ASTROLOGYSELECT"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_TEAM_ASTROLOGYSELECT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_TEAM_FIGHTPOWER"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_TEAM_FIGHTPOWER);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_TEAM_PLAYERFIGHTPOWER"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_TEAM_PLAYERFIGHTPOWER);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_TEAM_ASTROLOGYCHGONE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_TEAM_ASTROLOGYCHGONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_TEAM_ASTROLOGYCHGTWO"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_TEAM_ASTROLOGYCHGTWO);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_HALO_SELECTCHG"))
                {
                    // UPDATE_HALO_SELECTCHG is the 180th name, tested among the UPDATE_TEAM_
                    // names. Its position affects only its own cost and that of the names after
                    // it.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_HALO_SELECTCHG);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_TEAM_REFRESHMYGARRISON"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_TEAM_REFRESHMYGARRISON);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_TEAM_SELECTBATTLESLOT"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_TEAM_SELECTBATTLESLOT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_TEAM_SELECTBATTLEAPPARATUS"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_TEAM_SELECTBATTLEAPPARATUS);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_TEAM_OPENBATTLEAPPARATUS"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_TEAM_OPENBATTLEAPPARATUS);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_TEAM_SELECTOPENBATTLE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_TEAM_SELECTOPENBATTLE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_TEAM_SELECTCLOSEDBATTLE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_TEAM_SELECTCLOSEDBATTLE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_TEAM_TEAMINTOBATTLE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_TEAM_TEAMINTOBATTLE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_TEAM_TEAMOUTBATTLE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_TEAM_TEAMOUTBATTLE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_TEAM_AUTOMATICWEAPON"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_TEAM_AUTOMATICWEAPON);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_SHOP_REFRESHTIMES"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_SHOP_REFRESHTIMES);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_SHOP_REFRESHDIATIMES"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_SHOP_REFRESHDIATIMES);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_SHOP_GOODSLIST"))
                {
                    // UPDATE_SHOP_GOODSLIST is tested at 192, before UPDATE_SHOP_GOODS at 193. A
                    // cast of the shorter name fails here and matches next.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_SHOP_GOODSLIST);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_SHOP_GOODS"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_SHOP_GOODS);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_SHOP_LOCK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_SHOP_LOCK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_SHOP_REDICON"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_SHOP_REDICON);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_SHOP_MERCHANTMAN"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_SHOP_MERCHANTMAN);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_CREATE_GUILD_FLAG"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_CREATE_GUILD_FLAG);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_CREATE_GUILD_LANG"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_CREATE_GUILD_LANG);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_GUILD_INTERAL_ANN"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_GUILD_INTERAL_ANN);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_GUILD_EXTERAL_ANN"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_GUILD_EXTERAL_ANN);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_GUILD_APPLY_MODE"))
                {
                    // UPDATE_GUILD_APPLY_MODE matches at 201, and UPDATE_GUILD_APPLY_MEMBER_LIST,
                    // sharing the same start, matches at 202.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_GUILD_APPLY_MODE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_GUILD_APPLY_MEMBER_LIST"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_GUILD_APPLY_MEMBER_LIST);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_GUILD_MEMBER_LIST"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_GUILD_MEMBER_LIST);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_GUILD_JOB_CHANGE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_GUILD_JOB_CHANGE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_GUILD_HELP_LIST"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_GUILD_HELP_LIST);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_GUILD_PROSPERITY"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_GUILD_PROSPERITY);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GUILD_ENTER"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.GUILD_ENTER);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GUILD_EXIT"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.GUILD_EXIT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GUILD_UPDATE_JOIN"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.GUILD_UPDATE_JOIN);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GUILD_APPLYED"))
                {
                    // GUILD_APPLYED at 210 and GUILD_APPLYED_CANCEL at 211 share a start, as do
                    // GUILD_INVITE_REJECT at 212 and GUILD_INVITE at 213. In both pairs, exact
                    // comparison sends each string to its own branch, whichever is tested first.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.GUILD_APPLYED);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GUILD_APPLYED_CANCEL"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.GUILD_APPLYED_CANCEL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GUILD_INVITE_REJECT"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.GUILD_INVITE_REJECT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GUILD_INVITE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.GUILD_INVITE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GUILD_UPDATE_CITY_UPGRADE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.GUILD_UPDATE_CITY_UPGRADE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GUILD_UPDATE_DAILYTASK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.GUILD_UPDATE_DAILYTASK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GUILD_UPDATE_DAILYTASKREC"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.GUILD_UPDATE_DAILYTASKREC);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GUILD_CHECK_INFO"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.GUILD_CHECK_INFO);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GUILD_UPDATE_GIFT"))
                {
                    // GUILD_UPDATE_GIFT, at 218, and GUILD_GIFT_GET, at 221, use the same words in
                    // a different arrangement and are compared as wholly separate strings.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.GUILD_UPDATE_GIFT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GUILD_UPDATE_RED"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.GUILD_UPDATE_RED);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GUILD_UPDATE_PUSH"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.GUILD_UPDATE_PUSH);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GUILD_GIFT_GET"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.GUILD_GIFT_GET);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GUILD_ADD_NEW_CITY"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.GUILD_ADD_NEW_CITY);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_GUILD_PUBTASK"))
                {
                    // UPDATE_GUILD_PUBTASK matches at 223; its longer form with _ADD fails here
                    // and matches at 224.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_GUILD_PUBTASK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_GUILD_PUBTASK_ADD"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_GUILD_PUBTASK_ADD);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_HERO_SELECTED_ADD"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_HERO_SELECTED_ADD);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_HERO_SELECTED_DEL"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_HERO_SELECTED_DEL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "TimerCompleted"))
                {
                    // TimerCompleted, at 227, must arrive in exactly this casing to match.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.TimerCompleted);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_BUFF_ADDTIME"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_BUFF_ADDTIME);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_BUFF_TIME"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_BUFF_TIME);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_COUNT"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_COUNT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_LEVEL_CHALLENGE_TIMES"))
                {
                    // UPDATE_LEVEL_CHALLENGE_TIMES is the 231st name. A string that matches
                    // nothing has by now failed 231 tests and still has 57 to go before the error.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_LEVEL_CHALLENGE_TIMES);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_GET_CHAPTER_REWARDS"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_GET_CHAPTER_REWARDS);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_DAILY_REFRESH_VALUE_CHANGED"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_DAILY_REFRESH_VALUE_CHANGED);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_DAILY_REFRESH_RESET"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_DAILY_REFRESH_RESET);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_TASK"))
                {
                    // UPDATE_TASK is the 235th name, and a cast by it runs 235 comparisons. The
                    // longer names UPDATE_TASK_BOX and UPDATE_TASK_ACTIVITY fail here and match at
                    // 239 and 240.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_TASK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_MAINLINE_TASK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_MAINLINE_TASK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_ACTIVITY_TASK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_ACTIVITY_TASK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_GUIDE_TASK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_GUIDE_TASK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_TASK_BOX"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_TASK_BOX);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_TASK_ACTIVITY"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_TASK_ACTIVITY);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_MAIN_TASK_RECIEVE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_MAIN_TASK_RECIEVE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_ROAD_TO_CONQUEST"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_ROAD_TO_CONQUEST);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_DRAW"))
                {
                    // UPDATE_DRAW matches at 243. ACTIVITY_DRAW_UPDATE, at 259, holds the same
                    // words in other order and never equals it.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_DRAW);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SELECT_REFMAPOBJECT"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.SELECT_REFMAPOBJECT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_FIGHT_START"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_FIGHT_START);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_FIGHT_OVERUPGRADESOUND"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_FIGHT_OVERUPGRADESOUND);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_FIGHT_SKILLSOUND"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_FIGHT_SKILLSOUND);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_REPORT_START"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UPDATE_REPORT_START);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ACTIVITY_ADD"))
                {
                    // ACTIVITY_ADD, at 249, opens the fifteen ACTIVITY_ names at positions 249 to
                    // 263.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.ACTIVITY_ADD);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ACTIVITY_DEL"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.ACTIVITY_DEL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ACTIVITY_CLICK_RED"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.ACTIVITY_CLICK_RED);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ACTIVITY_INFERNAL"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.ACTIVITY_INFERNAL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ACTIVITY_SINGLE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.ACTIVITY_SINGLE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ACTIVITY_HUNT"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.ACTIVITY_HUNT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ACTIVITY_CYCLE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.ACTIVITY_CYCLE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ACTIVITY_PUBTASK"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.ACTIVITY_PUBTASK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ACTIVITY_DRAW"))
                {
                    // ACTIVITY_DRAW matches at 257, before the four longer ACTIVITY_DRAW_ names at
                    // 258 to 261. Each of those fails this test, because a prefix is not equality,
                    // and goes on to its own branch.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.ACTIVITY_DRAW);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ACTIVITY_DRAW_DOOR"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.ACTIVITY_DRAW_DOOR);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ACTIVITY_DRAW_UPDATE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.ACTIVITY_DRAW_UPDATE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ACTIVITY_DRAW_REWARD_INDEX"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.ACTIVITY_DRAW_REWARD_INDEX);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ACTIVITY_DRAW_SCORE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.ACTIVITY_DRAW_SCORE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ACTIVITY_EXCHANGE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.ACTIVITY_EXCHANGE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ACTIVITY_SHOP"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.ACTIVITY_SHOP);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "TRIGGER_TUTORIAL"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.TRIGGER_TUTORIAL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SET_TUTORIAL_DONE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.SET_TUTORIAL_DONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "COMPLETE_ALL_TUTORIAL"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.COMPLETE_ALL_TUTORIAL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RESET_ALL_TUTORIAL"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.RESET_ALL_TUTORIAL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "QUIT_CURRENT_TUTORIAL"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.QUIT_CURRENT_TUTORIAL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CONTROL_TUROTIAL_SETP"))
                {
                    // CONTROL_TUROTIAL_SETP matches at 269, only when spelled with exactly these
                    // letters.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.CONTROL_TUROTIAL_SETP);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "TUTORIAL_DEAL_NEXT_STEP_BUTTON"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.TUTORIAL_DEAL_NEXT_STEP_BUTTON);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RANK_SYSTEM"))
                {
                    // RANK_SYSTEM, at 271, sits between tutorial names. Order in the chain carries
                    // no grouping, only cost.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.RANK_SYSTEM);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RANK_GUILD_SYSTEM"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.RANK_GUILD_SYSTEM);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "TUTORIAL_FILL_ENERGY"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.TUTORIAL_FILL_ENERGY);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "TUTORIAL_CLEAR_DEBUFF"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.TUTORIAL_CLEAR_DEBUFF);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "TUTORIAL_PLAY_ASTROLOGY"))
                {
                    // TUTORIAL_PLAY_ASTROLOGY matches at 275, and TUTORIAL_ASTROLOGY_AVALIBLE and
                    // TUTORIAL_ASTROLOGY_END follow at 276 and 277. Word order differs between
                    // them, and each compares equal only to itself.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.TUTORIAL_PLAY_ASTROLOGY);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "TUTORIAL_ASTROLOGY_AVALIBLE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.TUTORIAL_ASTROLOGY_AVALIBLE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "TUTORIAL_ASTROLOGY_END"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.TUTORIAL_ASTROLOGY_END);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "TUTORIAL_ENTER_ADVENTURE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.TUTORIAL_ENTER_ADVENTURE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "TUTORIAL_END_ADVENTURE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.TUTORIAL_END_ADVENTURE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UI_CLICK"))
                {
                    // UI_CLICK is reached only after 279 failed tests, including the CLICK_UI test
                    // at position 8, and costs 280 comparisons.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UI_CLICK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "TYPEWRITER_END"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.TYPEWRITER_END);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "FORCEOFFLINENOTICE"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.FORCEOFFLINENOTICE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RECONNECTED"))
                {
                    // RECONNECTED, at 283, is one of the last upper-case names. The five names
                    // tested after it use other casings.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.RECONNECTED);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Update_Arena_Bronze"))
                {
                    // Update_Arena_Bronze, at 284, matches only in this casing.
                    // UPDATE_ARENA_BRONZE fails here and everywhere else in the chain.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.Update_Arena_Bronze);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Update_Arena_RecordRedpoint"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.Update_Arena_RecordRedpoint);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UpdateItemUse"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UpdateItemUse);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UpdateBackgroundDownloadProgress"))
                {
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UpdateBackgroundDownloadProgress);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UpdateBackgroundDownloadComplete"))
                {
                    // This is the last name, so a cast of UpdateBackgroundDownloadComplete runs
                    // all 288 comparisons before it pushes. A value added to the enum needs a
                    // branch here as well as a RegisterObject call in __Register. Without the
                    // branch, Lua can read the field, but casting from its name fails with the
                    // invalid-string error.
                    translator.PushSLGGameSlgMsgType(L, SLGGame.SlgMsgType.UpdateBackgroundDownloadComplete);
                }
                else
                {
                    // Reached after a string has failed all 288 comparisons, which includes the
                    // empty string, names in the wrong case and names with extra spaces.
                    // luaL_error's result is returned directly, so the error goes back to the Lua
                    // caller, and no SlgMsgType is pushed on this path.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.SlgMsgType!");
                }
            }
            else
            {
                // Any argument that is neither a number nor a string lands here: nil, a boolean, a
                // table, a function, or an SlgMsgType already passed in as userdata. The message
                // ends with the name of the LuaTypes value, for example LUA_TBOOLEAN for true or
                // false.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.SlgMsgType! Expect number or string, got + " + lua_type);
            }
            // Both successful paths push exactly one value, so 1 is the result count returned to
            // Lua. The two error paths return earlier.
            return 1;
        }
    }
}
