// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RefData.EnumArmyKindType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Publishes the seven named EnumArmyKindType values to Lua with a __CastFrom converter,
    /// registered the same way as the neighbouring enum wraps.
    /// </summary>
    public class SLGGameRefDataEnumArmyKindTypeWrap
    {
        /// <summary>
        /// Runs once per Lua state to build the class table. The order object-register,
        /// class-register, values, function, end must be kept, because the class-side calls write
        /// to the table left at CLS_IDX.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            // This is the translator belonging to this Lua state, and every RegisterObject call
            // below uses it to push an enum value.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumArmyKindType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumArmyKindType), L, translator, null, null, null, null, null);
            // The 8 is seven values plus __CastFrom, and the two trailing zeros declare no static
            // getters or setters.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumArmyKindType), L, null, 8, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.RefData.EnumArmyKindType.None);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Dwarf", SLGGame.RefData.EnumArmyKindType.Dwarf);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Raider", SLGGame.RefData.EnumArmyKindType.Raider);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Wing", SLGGame.RefData.EnumArmyKindType.Wing);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Archer", SLGGame.RefData.EnumArmyKindType.Archer);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Witch", SLGGame.RefData.EnumArmyKindType.Witch);
            // ArmyAll is registered like any other member, and its numeric value comes from the
            // enum declaration, not from its position in this list.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ArmyAll", SLGGame.RefData.EnumArmyKindType.ArmyAll);
            // Lua calls this as EnumArmyKindType.__CastFrom(x) to turn a number or a member name
            // into the enum.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumArmyKindType), L, translator);
        }

        /// <summary>
        /// Entry point for that Lua call: it reads slot 1, pushes one enum value on success and
        /// raises a Lua error otherwise.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            // Every Lua number takes this branch, including one with a fraction, while only
            // strings go through name matching.
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // A value such as 42 is cast directly, so the result may hold a number that no
                // named member uses.
                translator.PushSLGGameRefDataEnumArmyKindType(L, (SLGGame.RefData.EnumArmyKindType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Each branch compares slot 1 against one literal; the first exact match wins and
                // the remaining tests are skipped.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumArmyKindType(L, SLGGame.RefData.EnumArmyKindType.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Dwarf"))
                {
                    translator.PushSLGGameRefDataEnumArmyKindType(L, SLGGame.RefData.EnumArmyKindType.Dwarf);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Raider"))
                {
                    translator.PushSLGGameRefDataEnumArmyKindType(L, SLGGame.RefData.EnumArmyKindType.Raider);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Wing"))
                {
                    translator.PushSLGGameRefDataEnumArmyKindType(L, SLGGame.RefData.EnumArmyKindType.Wing);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Archer"))
                {
                    translator.PushSLGGameRefDataEnumArmyKindType(L, SLGGame.RefData.EnumArmyKindType.Archer);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Witch"))
                {
                    translator.PushSLGGameRefDataEnumArmyKindType(L, SLGGame.RefData.EnumArmyKindType.Witch);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ArmyAll"))
                {
                    // ArmyAll is the seventh and last test, so it costs seven string comparisons
                    // before the push.
                    translator.PushSLGGameRefDataEnumArmyKindType(L, SLGGame.RefData.EnumArmyKindType.ArmyAll);
                }
                else
                {
                    // Raises a Lua error that names the enum; luaL_error does not return normally.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumArmyKindType!");
                }
            }
            else
            {
                // Any argument that is neither a number nor a string ends here, with its LuaTypes
                // name in the message.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumArmyKindType! Expect number or string, got + " + lua_type);
            }
            // The one value left on the stack is the result.
            return 1;
        }
    }
}
