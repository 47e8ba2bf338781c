// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RefData.EnumFunctionType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Gives Lua access to SLGGame.RefData.EnumFunctionType, whose thirty-one members are
    /// registered as named fields of a class table alongside a __CastFrom function. __Register must
    /// run before Lua reads those fields or calls __CastFrom. __CastFrom accepts either a number,
    /// cast unchecked to the enum, or a member name matched by an if-else chain, and pushes the
    /// resulting value. The RegisterObject list, the string chain and the class field count must
    /// stay in step, so a new member needs an entry in all three.
    /// </summary>
    public class SLGGameRefDataEnumFunctionTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            // The translator belongs to the Lua state L and is passed to every registration below
            // that stores an enum value.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Zero counts here and null handlers in EndObjectRegister leave enum values with no
            // instance methods, getters or setters from this wrap. Each Begin leaves tables on the
            // Lua stack that its matching End removes, so the pairs must stay balanced and in this
            // order.
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumFunctionType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumFunctionType), L, translator, null, null, null, null, null);
            // 32 presizes the class table: 31 member fields from None through Castle, plus
            // __CastFrom. The null creator means no constructor is registered, and the trailing
            // zeros mean no static getters or setters.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumFunctionType), L, null, 32, 0, 0);
            // Each member is stored at CLS_IDX under its exact C# name, so these keys are what Lua
            // code indexes, for example EnumFunctionType.Arena.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.RefData.EnumFunctionType.None);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Manual", SLGGame.RefData.EnumFunctionType.Manual);
            // Ordnance, PetSchool, Altar, Barracks, MagicBarracks, Hospital, Froge, Institute and
            // Castle share names with EnumBuildingType members. These entries, however, hold
            // EnumFunctionType values in a separate class table.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Ordnance", SLGGame.RefData.EnumFunctionType.Ordnance);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PetSchool", SLGGame.RefData.EnumFunctionType.PetSchool);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Altar", SLGGame.RefData.EnumFunctionType.Altar);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Barracks", SLGGame.RefData.EnumFunctionType.Barracks);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MagicBarracks", SLGGame.RefData.EnumFunctionType.MagicBarracks);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Hospital", SLGGame.RefData.EnumFunctionType.Hospital);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Froge", SLGGame.RefData.EnumFunctionType.Froge);
            // Arena and Guild appear among these registrations but not among those of
            // EnumBuildingType.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Arena", SLGGame.RefData.EnumFunctionType.Arena);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Guild", SLGGame.RefData.EnumFunctionType.Guild);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Institute", SLGGame.RefData.EnumFunctionType.Institute);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SpecialActivity", SLGGame.RefData.EnumFunctionType.SpecialActivity);
            // The key is RoadTodConquest, as the member is spelled; Lua code must use that
            // spelling both here and in __CastFrom strings.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RoadTodConquest", SLGGame.RefData.EnumFunctionType.RoadTodConquest);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ActivityInfernal", SLGGame.RefData.EnumFunctionType.ActivityInfernal);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ActivitySingle", SLGGame.RefData.EnumFunctionType.ActivitySingle);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ActivityHunt", SLGGame.RefData.EnumFunctionType.ActivityHunt);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ActivityResource", SLGGame.RefData.EnumFunctionType.ActivityResource);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ActivityVisit", SLGGame.RefData.EnumFunctionType.ActivityVisit);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ActivityPubTask", SLGGame.RefData.EnumFunctionType.ActivityPubTask);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ActivityMerit", SLGGame.RefData.EnumFunctionType.ActivityMerit);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ActivityAltar", SLGGame.RefData.EnumFunctionType.ActivityAltar);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ActivityFestivalExchange", SLGGame.RefData.EnumFunctionType.ActivityFestivalExchange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ActivityFestivalShop", SLGGame.RefData.EnumFunctionType.ActivityFestivalShop);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BuildingShop", SLGGame.RefData.EnumFunctionType.BuildingShop);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Dungeon", SLGGame.RefData.EnumFunctionType.Dungeon);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Hero", SLGGame.RefData.EnumFunctionType.Hero);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GuideTask", SLGGame.RefData.EnumFunctionType.GuideTask);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Backpack", SLGGame.RefData.EnumFunctionType.Backpack);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Team", SLGGame.RefData.EnumFunctionType.Team);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Castle", SLGGame.RefData.EnumFunctionType.Castle);
            // __CastFrom is the thirty-second field of the class table, after the 31 values.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            // Ends the class registration begun by BeginClassRegister; every field above is
            // registered between the two calls.
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumFunctionType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            // Runs when Lua calls EnumFunctionType.__CastFrom(x), and fetches the translator for
            // that Lua state on each call.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only stack index 1, the first argument, is inspected; extra arguments are ignored.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // A number is cast straight to the enum with no membership check, so 500 pushes an
                // EnumFunctionType holding 500 rather than raising an error.
                translator.PushSLGGameRefDataEnumFunctionType(L, (SLGGame.RefData.EnumFunctionType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Names are tested one by one in registration order, and the first exact match
                // wins. "Castle" is found only after thirty earlier comparisons, and an unknown
                // string is compared against all 31 before the error.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumFunctionType(L, SLGGame.RefData.EnumFunctionType.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Manual"))
                {
                    translator.PushSLGGameRefDataEnumFunctionType(L, SLGGame.RefData.EnumFunctionType.Manual);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Ordnance"))
                {
                    translator.PushSLGGameRefDataEnumFunctionType(L, SLGGame.RefData.EnumFunctionType.Ordnance);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PetSchool"))
                {
                    translator.PushSLGGameRefDataEnumFunctionType(L, SLGGame.RefData.EnumFunctionType.PetSchool);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Altar"))
                {
                    translator.PushSLGGameRefDataEnumFunctionType(L, SLGGame.RefData.EnumFunctionType.Altar);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Barracks"))
                {
                    translator.PushSLGGameRefDataEnumFunctionType(L, SLGGame.RefData.EnumFunctionType.Barracks);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MagicBarracks"))
                {
                    // Whole-string equality keeps "MagicBarracks" from being mistaken for
                    // "Barracks" in the earlier test, and the reverse.
                    translator.PushSLGGameRefDataEnumFunctionType(L, SLGGame.RefData.EnumFunctionType.MagicBarracks);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Hospital"))
                {
                    translator.PushSLGGameRefDataEnumFunctionType(L, SLGGame.RefData.EnumFunctionType.Hospital);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Froge"))
                {
                    translator.PushSLGGameRefDataEnumFunctionType(L, SLGGame.RefData.EnumFunctionType.Froge);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Arena"))
                {
                    translator.PushSLGGameRefDataEnumFunctionType(L, SLGGame.RefData.EnumFunctionType.Arena);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Guild"))
                {
                    translator.PushSLGGameRefDataEnumFunctionType(L, SLGGame.RefData.EnumFunctionType.Guild);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Institute"))
                {
                    translator.PushSLGGameRefDataEnumFunctionType(L, SLGGame.RefData.EnumFunctionType.Institute);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SpecialActivity"))
                {
                    translator.PushSLGGameRefDataEnumFunctionType(L, SLGGame.RefData.EnumFunctionType.SpecialActivity);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RoadTodConquest"))
                {
                    translator.PushSLGGameRefDataEnumFunctionType(L, SLGGame.RefData.EnumFunctionType.RoadTodConquest);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ActivityInfernal"))
                {
                    translator.PushSLGGameRefDataEnumFunctionType(L, SLGGame.RefData.EnumFunctionType.ActivityInfernal);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ActivitySingle"))
                {
                    translator.PushSLGGameRefDataEnumFunctionType(L, SLGGame.RefData.EnumFunctionType.ActivitySingle);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ActivityHunt"))
                {
                    translator.PushSLGGameRefDataEnumFunctionType(L, SLGGame.RefData.EnumFunctionType.ActivityHunt);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ActivityResource"))
                {
                    translator.PushSLGGameRefDataEnumFunctionType(L, SLGGame.RefData.EnumFunctionType.ActivityResource);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ActivityVisit"))
                {
                    translator.PushSLGGameRefDataEnumFunctionType(L, SLGGame.RefData.EnumFunctionType.ActivityVisit);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ActivityPubTask"))
                {
                    translator.PushSLGGameRefDataEnumFunctionType(L, SLGGame.RefData.EnumFunctionType.ActivityPubTask);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ActivityMerit"))
                {
                    translator.PushSLGGameRefDataEnumFunctionType(L, SLGGame.RefData.EnumFunctionType.ActivityMerit);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ActivityAltar"))
                {
                    translator.PushSLGGameRefDataEnumFunctionType(L, SLGGame.RefData.EnumFunctionType.ActivityAltar);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ActivityFestivalExchange"))
                {
                    // ActivityFestivalExchange and ActivityFestivalShop share a prefix, but only
                    // the full name selects either branch, so "ActivityFestival" alone matches
                    // neither and errors.
                    translator.PushSLGGameRefDataEnumFunctionType(L, SLGGame.RefData.EnumFunctionType.ActivityFestivalExchange);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ActivityFestivalShop"))
                {
                    translator.PushSLGGameRefDataEnumFunctionType(L, SLGGame.RefData.EnumFunctionType.ActivityFestivalShop);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BuildingShop"))
                {
                    translator.PushSLGGameRefDataEnumFunctionType(L, SLGGame.RefData.EnumFunctionType.BuildingShop);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Dungeon"))
                {
                    translator.PushSLGGameRefDataEnumFunctionType(L, SLGGame.RefData.EnumFunctionType.Dungeon);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Hero"))
                {
                    translator.PushSLGGameRefDataEnumFunctionType(L, SLGGame.RefData.EnumFunctionType.Hero);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GuideTask"))
                {
                    translator.PushSLGGameRefDataEnumFunctionType(L, SLGGame.RefData.EnumFunctionType.GuideTask);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Backpack"))
                {
                    translator.PushSLGGameRefDataEnumFunctionType(L, SLGGame.RefData.EnumFunctionType.Backpack);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Team"))
                {
                    translator.PushSLGGameRefDataEnumFunctionType(L, SLGGame.RefData.EnumFunctionType.Team);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Castle"))
                {
                    // Castle is the last of the 31 names, so this is the final test before the
                    // fallthrough to the error.
                    translator.PushSLGGameRefDataEnumFunctionType(L, SLGGame.RefData.EnumFunctionType.Castle);
                }
                else
                {
                    // A string that is not one of the 31 member names ends the call with a Lua
                    // error and pushes nothing.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumFunctionType!");
                }
            }
            else
            {
                // Every other Lua type, such as nil, a boolean, a table or userdata, ends in a Lua
                // error naming the type received.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumFunctionType! Expect number or string, got + " + lua_type);
            }
            // The single result is the enum value pushed by either the number branch or the
            // matching name branch.
            return 1;
        }
    }
}
