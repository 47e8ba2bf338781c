// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RefData.EnumBuildingType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Makes SLGGame.RefData.EnumBuildingType usable from Lua. __Register builds an empty instance
    /// side, then a class table holding all eighteen named values and __CastFrom. __CastFrom
    /// converts its first argument, a number or a member name, into the enum value it pushes. Every
    /// member must appear both in the RegisterObject list and in the string chain of __CastFrom,
    /// and the class field count must grow with it, or the two paths disagree.
    /// </summary>
    public class SLGGameRefDataEnumBuildingTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Zero instance methods, getters and setters, plus the null handlers passed to
            // EndObjectRegister, give values of this enum no instance members from this wrap. Each
            // Begin call leaves tables on the Lua stack that its End consumes, so the pairs must
            // stay balanced and in this order.
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumBuildingType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumBuildingType), L, translator, null, null, null, null, null);
            // Arguments are a null constructor, 19 class fields (18 members plus __CastFrom), and
            // zero static getters and setters.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumBuildingType), L, null, 19, 0, 0);
            // Each RegisterObject stores the member value in the class table at CLS_IDX under its
            // exact name, so Lua reads EnumBuildingType.Castle as a field, not a call.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Castle", SLGGame.RefData.EnumBuildingType.Castle);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CityWall", SLGGame.RefData.EnumBuildingType.CityWall);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Institute", SLGGame.RefData.EnumBuildingType.Institute);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MagicBarracks", SLGGame.RefData.EnumBuildingType.MagicBarracks);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Barracks", SLGGame.RefData.EnumBuildingType.Barracks);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Hospital", SLGGame.RefData.EnumBuildingType.Hospital);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GoldMine", SLGGame.RefData.EnumBuildingType.GoldMine);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Sawmill", SLGGame.RefData.EnumBuildingType.Sawmill);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Quarry", SLGGame.RefData.EnumBuildingType.Quarry);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Smelt", SLGGame.RefData.EnumBuildingType.Smelt);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Farm", SLGGame.RefData.EnumBuildingType.Farm);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Ordnance", SLGGame.RefData.EnumBuildingType.Ordnance);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PetSchool", SLGGame.RefData.EnumBuildingType.PetSchool);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Altar", SLGGame.RefData.EnumBuildingType.Altar);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Market", SLGGame.RefData.EnumBuildingType.Market);
            // The Lua key is spelled Froge, exactly as the member is, and the string branch below
            // matches that same spelling.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Froge", SLGGame.RefData.EnumBuildingType.Froge);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Warehouse", SLGGame.RefData.EnumBuildingType.Warehouse);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "InsightEye", SLGGame.RefData.EnumBuildingType.InsightEye);
            // __CastFrom sits in the same class table as the values, which is why it counts toward
            // the 19.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumBuildingType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only argument 1 is read and any further arguments are ignored. Its Lua type alone
            // chooses the branch.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // A number is cast directly, without checking that it names one of the eighteen
                // members; for example, 100 pushes an EnumBuildingType holding 100.
                translator.PushSLGGameRefDataEnumBuildingType(L, (SLGGame.RefData.EnumBuildingType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Strings are compared against the member names one at a time, in registration
                // order, and the first exact match pushes that member. An unmatched string
                // therefore costs all eighteen comparisons before the error.
                if (LuaAPI.xlua_is_eq_str(L, 1, "Castle"))
                {
                    translator.PushSLGGameRefDataEnumBuildingType(L, SLGGame.RefData.EnumBuildingType.Castle);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CityWall"))
                {
                    translator.PushSLGGameRefDataEnumBuildingType(L, SLGGame.RefData.EnumBuildingType.CityWall);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Institute"))
                {
                    translator.PushSLGGameRefDataEnumBuildingType(L, SLGGame.RefData.EnumBuildingType.Institute);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MagicBarracks"))
                {
                    translator.PushSLGGameRefDataEnumBuildingType(L, SLGGame.RefData.EnumBuildingType.MagicBarracks);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Barracks"))
                {
                    // Equality covers the whole string, so "Barracks" reaches this branch rather
                    // than the MagicBarracks one above, even though one name ends with the other.
                    translator.PushSLGGameRefDataEnumBuildingType(L, SLGGame.RefData.EnumBuildingType.Barracks);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Hospital"))
                {
                    translator.PushSLGGameRefDataEnumBuildingType(L, SLGGame.RefData.EnumBuildingType.Hospital);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GoldMine"))
                {
                    translator.PushSLGGameRefDataEnumBuildingType(L, SLGGame.RefData.EnumBuildingType.GoldMine);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Sawmill"))
                {
                    translator.PushSLGGameRefDataEnumBuildingType(L, SLGGame.RefData.EnumBuildingType.Sawmill);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Quarry"))
                {
                    translator.PushSLGGameRefDataEnumBuildingType(L, SLGGame.RefData.EnumBuildingType.Quarry);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Smelt"))
                {
                    translator.PushSLGGameRefDataEnumBuildingType(L, SLGGame.RefData.EnumBuildingType.Smelt);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Farm"))
                {
                    translator.PushSLGGameRefDataEnumBuildingType(L, SLGGame.RefData.EnumBuildingType.Farm);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Ordnance"))
                {
                    translator.PushSLGGameRefDataEnumBuildingType(L, SLGGame.RefData.EnumBuildingType.Ordnance);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PetSchool"))
                {
                    translator.PushSLGGameRefDataEnumBuildingType(L, SLGGame.RefData.EnumBuildingType.PetSchool);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Altar"))
                {
                    translator.PushSLGGameRefDataEnumBuildingType(L, SLGGame.RefData.EnumBuildingType.Altar);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Market"))
                {
                    translator.PushSLGGameRefDataEnumBuildingType(L, SLGGame.RefData.EnumBuildingType.Market);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Froge"))
                {
                    translator.PushSLGGameRefDataEnumBuildingType(L, SLGGame.RefData.EnumBuildingType.Froge);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Warehouse"))
                {
                    translator.PushSLGGameRefDataEnumBuildingType(L, SLGGame.RefData.EnumBuildingType.Warehouse);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "InsightEye"))
                {
                    translator.PushSLGGameRefDataEnumBuildingType(L, SLGGame.RefData.EnumBuildingType.InsightEye);
                }
                else
                {
                    // Any string outside the eighteen names ends the call with a Lua error instead
                    // of pushing a value.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumBuildingType!");
                }
            }
            else
            {
                // nil, booleans, tables, userdata and every other non-number, non-string type end
                // in a Lua error that includes the type received.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumBuildingType! Expect number or string, got + " + lua_type);
            }
            // The single pushed enum value is the one result Lua receives.
            return 1;
        }
    }
}
