// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RefData.EnumPubTaskRequire and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Puts the named values of EnumPubTaskRequire into a Lua class table together with a
    /// __CastFrom converter that turns a Lua number or string into one of them.
    /// </summary>
    public class SLGGameRefDataEnumPubTaskRequireWrap
    {
        public static void __Register(IntPtr L)
        {
            // The translator is looked up per Lua state, so each Lua state gets its own class
            // table.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Registration runs in a fixed order: the empty object part first, then the class
            // part. The object part has zero methods, getters and setters and no callbacks, so a
            // value of this enum carries no members in Lua.
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumPubTaskRequire), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumPubTaskRequire), L, translator, null, null, null, null, null);
            // The 17 passed here counts every entry added before EndClassRegister: sixteen named
            // values plus __CastFrom. Adding or removing a value means changing this number along
            // with the RegisterObject lines.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumPubTaskRequire), L, null, 17, 0, 0);
            // Each named value goes into the class table at CLS_IDX under its C# name, so Lua code
            // reads it by that name.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OneStar", SLGGame.RefData.EnumPubTaskRequire.OneStar);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TwoStars", SLGGame.RefData.EnumPubTaskRequire.TwoStars);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ThreeStars", SLGGame.RefData.EnumPubTaskRequire.ThreeStars);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FourStars", SLGGame.RefData.EnumPubTaskRequire.FourStars);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FiveStars", SLGGame.RefData.EnumPubTaskRequire.FiveStars);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SixStars", SLGGame.RefData.EnumPubTaskRequire.SixStars);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SevenStars", SLGGame.RefData.EnumPubTaskRequire.SevenStars);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Dwarf", SLGGame.RefData.EnumPubTaskRequire.Dwarf);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Raider", SLGGame.RefData.EnumPubTaskRequire.Raider);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Wing", SLGGame.RefData.EnumPubTaskRequire.Wing);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Archer", SLGGame.RefData.EnumPubTaskRequire.Archer);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Witch", SLGGame.RefData.EnumPubTaskRequire.Witch);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Myth", SLGGame.RefData.EnumPubTaskRequire.Myth);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Fantasy", SLGGame.RefData.EnumPubTaskRequire.Fantasy);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "History", SLGGame.RefData.EnumPubTaskRequire.History);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Chaos", SLGGame.RefData.EnumPubTaskRequire.Chaos);
            // __CastFrom sits in the same class table as the values, which is why it counts toward
            // the 17 above.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumPubTaskRequire), L, translator);
        }

        /// <summary>
        /// The attribute lets this static method be handed to native Lua as a callback.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only argument 1 decides the result; a nil, table or boolean there falls to the type
            // error at the end.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // A Lua number is cast to the enum without checking that a member has that value,
                // so any integer comes back as an enum value even when no name matches it.
                translator.PushSLGGameRefDataEnumPubTaskRequire(L, (SLGGame.RefData.EnumPubTaskRequire)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Strings are tried against each member name in turn, and the first exact match is
                // pushed. A name that differs in case or spelling matches nothing and reaches the
                // error branch.
                if (LuaAPI.xlua_is_eq_str(L, 1, "OneStar"))
                {
                    translator.PushSLGGameRefDataEnumPubTaskRequire(L, SLGGame.RefData.EnumPubTaskRequire.OneStar);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "TwoStars"))
                {
                    translator.PushSLGGameRefDataEnumPubTaskRequire(L, SLGGame.RefData.EnumPubTaskRequire.TwoStars);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ThreeStars"))
                {
                    translator.PushSLGGameRefDataEnumPubTaskRequire(L, SLGGame.RefData.EnumPubTaskRequire.ThreeStars);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "FourStars"))
                {
                    translator.PushSLGGameRefDataEnumPubTaskRequire(L, SLGGame.RefData.EnumPubTaskRequire.FourStars);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "FiveStars"))
                {
                    translator.PushSLGGameRefDataEnumPubTaskRequire(L, SLGGame.RefData.EnumPubTaskRequire.FiveStars);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SixStars"))
                {
                    translator.PushSLGGameRefDataEnumPubTaskRequire(L, SLGGame.RefData.EnumPubTaskRequire.SixStars);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SevenStars"))
                {
                    translator.PushSLGGameRefDataEnumPubTaskRequire(L, SLGGame.RefData.EnumPubTaskRequire.SevenStars);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Dwarf"))
                {
                    // From here on the names are unit and theme kinds rather than star counts;
                    // they are matched exactly like the star names above.
                    translator.PushSLGGameRefDataEnumPubTaskRequire(L, SLGGame.RefData.EnumPubTaskRequire.Dwarf);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Raider"))
                {
                    translator.PushSLGGameRefDataEnumPubTaskRequire(L, SLGGame.RefData.EnumPubTaskRequire.Raider);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Wing"))
                {
                    translator.PushSLGGameRefDataEnumPubTaskRequire(L, SLGGame.RefData.EnumPubTaskRequire.Wing);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Archer"))
                {
                    translator.PushSLGGameRefDataEnumPubTaskRequire(L, SLGGame.RefData.EnumPubTaskRequire.Archer);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Witch"))
                {
                    translator.PushSLGGameRefDataEnumPubTaskRequire(L, SLGGame.RefData.EnumPubTaskRequire.Witch);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Myth"))
                {
                    translator.PushSLGGameRefDataEnumPubTaskRequire(L, SLGGame.RefData.EnumPubTaskRequire.Myth);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Fantasy"))
                {
                    translator.PushSLGGameRefDataEnumPubTaskRequire(L, SLGGame.RefData.EnumPubTaskRequire.Fantasy);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "History"))
                {
                    translator.PushSLGGameRefDataEnumPubTaskRequire(L, SLGGame.RefData.EnumPubTaskRequire.History);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Chaos"))
                {
                    // Chaos is the last name tried, so any string that matches none of the sixteen
                    // names ends in the error below.
                    translator.PushSLGGameRefDataEnumPubTaskRequire(L, SLGGame.RefData.EnumPubTaskRequire.Chaos);
                }
                else
                {
                    // The Lua caller gets an error naming the enum, and no value is pushed.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumPubTaskRequire!");
                }
            }
            else
            {
                // This branch is reached for any argument that is neither a number nor a string,
                // including a missing argument.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumPubTaskRequire! Expect number or string, got + " + lua_type);
            }
            // Both successful paths push exactly one value, so Lua receives one result.
            return 1;
        }
    }
}
