// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RefData.EnumAttribute and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Publishes EnumAttribute to Lua as a table of its 45 named values plus __CastFrom. Most of
    /// the file is the string-to-value chain that mirrors the registration list.
    /// </summary>
    public class SLGGameRefDataEnumAttributeWrap
    {
        /// <summary>
        /// Called once per Lua state. The Begin/End pairs and the registrations between them must
        /// stay in this order, because the value writes target the class table that
        /// BeginClassRegister leaves at CLS_IDX and EndClassRegister closes.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            // Found from L rather than stored, since the class keeps no fields and the method can
            // run for more than one Lua state.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // All counts are zero, so the enum gets no instance methods, getters, setters or
            // metamethods.
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumAttribute), L, translator, 0, 0, 0, 0);
            // No indexers, base type or array handlers are supplied, so only the registration
            // above shapes the instance side.
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumAttribute), L, translator, null, null, null, null, null);
            // The 46 is the 45 RegisterObject calls below plus the one RegisterFunc, and the count
            // must grow with each added member.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumAttribute), L, null, 46, 0, 0);
            // The registration order matches the order of the string branches in __CastFrom, so
            // the two lists can be compared line by line when either one changes.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.RefData.EnumAttribute.None);
            // These field names are lower camel case and Lua lookups are case-sensitive, so Lua
            // must write EnumAttribute.strength, not Strength.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "strength", SLGGame.RefData.EnumAttribute.strength);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "intellect", SLGGame.RefData.EnumAttribute.intellect);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "physique", SLGGame.RefData.EnumAttribute.physique);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "politics", SLGGame.RefData.EnumAttribute.politics);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "charm", SLGGame.RefData.EnumAttribute.charm);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "troops", SLGGame.RefData.EnumAttribute.troops);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "heroPhyAtk", SLGGame.RefData.EnumAttribute.heroPhyAtk);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "heroMagAtk", SLGGame.RefData.EnumAttribute.heroMagAtk);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "heroPhyDef", SLGGame.RefData.EnumAttribute.heroPhyDef);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "heroMagDef", SLGGame.RefData.EnumAttribute.heroMagDef);
            // "hp" is a field of its own, and an exact lookup for hp never matches soldierHp,
            // which is registered further down.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "hp", SLGGame.RefData.EnumAttribute.hp);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "anger", SLGGame.RefData.EnumAttribute.anger);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "moveSpeed", SLGGame.RefData.EnumAttribute.moveSpeed);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "atkSpeed", SLGGame.RefData.EnumAttribute.atkSpeed);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "atkRange", SLGGame.RefData.EnumAttribute.atkRange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "lockRange", SLGGame.RefData.EnumAttribute.lockRange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "modelScale", SLGGame.RefData.EnumAttribute.modelScale);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "dodgeValue", SLGGame.RefData.EnumAttribute.dodgeValue);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "critValue", SLGGame.RefData.EnumAttribute.critValue);
            // The name keeps the spelling of the C# member as it stands, and Lua code must use
            // that same spelling to find the field.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "percisionValue", SLGGame.RefData.EnumAttribute.percisionValue);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "critResistValue", SLGGame.RefData.EnumAttribute.critResistValue);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "critDamagePer", SLGGame.RefData.EnumAttribute.critDamagePer);
            // The damage names from here to finalDmgReduction come in pairs in both lists, and
            // each one of a pair is an independent field.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "physDmgBounus", SLGGame.RefData.EnumAttribute.physDmgBounus);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "physDmgReduction", SLGGame.RefData.EnumAttribute.physDmgReduction);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "magicDmgBounus", SLGGame.RefData.EnumAttribute.magicDmgBounus);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "magicDmgReduction", SLGGame.RefData.EnumAttribute.magicDmgReduction);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "normalAtkDmgBounus", SLGGame.RefData.EnumAttribute.normalAtkDmgBounus);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "normalAtkDmgReduction", SLGGame.RefData.EnumAttribute.normalAtkDmgReduction);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "skillDmgBounus", SLGGame.RefData.EnumAttribute.skillDmgBounus);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "skillDmgReduction", SLGGame.RefData.EnumAttribute.skillDmgReduction);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "finalDmgBounus", SLGGame.RefData.EnumAttribute.finalDmgBounus);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "finalDmgReduction", SLGGame.RefData.EnumAttribute.finalDmgReduction);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "leechPer", SLGGame.RefData.EnumAttribute.leechPer);
            // soldierHp is registered under a different key from hp, so the two never collide in
            // the class table.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "soldierHp", SLGGame.RefData.EnumAttribute.soldierHp);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "soldierPhyAtk", SLGGame.RefData.EnumAttribute.soldierPhyAtk);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "soldierMagAtk", SLGGame.RefData.EnumAttribute.soldierMagAtk);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "soldierPhyDef", SLGGame.RefData.EnumAttribute.soldierPhyDef);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "soldierMagDef", SLGGame.RefData.EnumAttribute.soldierMagDef);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "soldierWeight", SLGGame.RefData.EnumAttribute.soldierWeight);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "soldierCost", SLGGame.RefData.EnumAttribute.soldierCost);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "skillLevel", SLGGame.RefData.EnumAttribute.skillLevel);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "quality", SLGGame.RefData.EnumAttribute.quality);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "determined", SLGGame.RefData.EnumAttribute.determined);
            // This is the last of the 45 values. A member added to the enum goes after this line
            // and after the matching branch in __CastFrom.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "magicRestraintBounus", SLGGame.RefData.EnumAttribute.magicRestraintBounus);
            // Registered after all the values, which brings the class table to 46 entries, the
            // figure passed to BeginClassRegister.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            // Closes the class table, and nothing may be written to CLS_IDX after this call.
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumAttribute), L, translator);
        }

        /// <summary>
        /// The attribute lets ahead-of-time builds hand this static method to native Lua as a C
        /// function pointer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            // Looked up on each call because the callback receives only the state pointer.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only the first argument is read, and a call with no argument reports LUA_TNONE in
            // the error below.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            // The number path needs no comparisons, so callers that already hold an integer avoid
            // scanning the 45-name chain.
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is cast without a check, so 1000 produces an EnumAttribute holding
                // 1000 even if no member is declared with that value.
                translator.PushSLGGameRefDataEnumAttribute(L, (SLGGame.RefData.EnumAttribute)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Strings are tested one at a time in registration order with an exact,
                // case-sensitive comparison, so the cost grows with the name's position.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "strength"))
                {
                    // strength is the second test, so it costs two comparisons.
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.strength);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "intellect"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.intellect);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "physique"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.physique);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "politics"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.politics);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "charm"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.charm);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "troops"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.troops);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "heroPhyAtk"))
                {
                    // heroPhyAtk is the eighth test.
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.heroPhyAtk);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "heroMagAtk"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.heroMagAtk);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "heroPhyDef"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.heroPhyDef);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "heroMagDef"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.heroMagDef);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "hp"))
                {
                    // This branch matches only the exact two-letter name, so "soldierHp" and "HP"
                    // fail here and continue down the chain.
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.hp);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "anger"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.anger);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "moveSpeed"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.moveSpeed);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "atkSpeed"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.atkSpeed);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "atkRange"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.atkRange);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "lockRange"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.lockRange);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "modelScale"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.modelScale);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "dodgeValue"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.dodgeValue);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "critValue"))
                {
                    // critValue is the twentieth test and stays distinct from critResistValue two
                    // branches later, because matching uses the whole string, not a prefix.
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.critValue);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "percisionValue"))
                {
                    // The literal follows the member name as declared, so a Lua caller passing a
                    // differently spelled string reaches the string error.
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.percisionValue);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "critResistValue"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.critResistValue);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "critDamagePer"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.critDamagePer);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "physDmgBounus"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.physDmgBounus);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "physDmgReduction"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.physDmgReduction);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "magicDmgBounus"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.magicDmgBounus);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "magicDmgReduction"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.magicDmgReduction);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "normalAtkDmgBounus"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.normalAtkDmgBounus);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "normalAtkDmgReduction"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.normalAtkDmgReduction);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "skillDmgBounus"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.skillDmgBounus);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "skillDmgReduction"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.skillDmgReduction);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "finalDmgBounus"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.finalDmgBounus);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "finalDmgReduction"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.finalDmgReduction);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "leechPer"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.leechPer);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "soldierHp"))
                {
                    // soldierHp is the 35th test and is reached only after the hp test has already
                    // failed for it.
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.soldierHp);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "soldierPhyAtk"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.soldierPhyAtk);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "soldierMagAtk"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.soldierMagAtk);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "soldierPhyDef"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.soldierPhyDef);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "soldierMagDef"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.soldierMagDef);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "soldierWeight"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.soldierWeight);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "soldierCost"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.soldierCost);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "skillLevel"))
                {
                    // skillLevel is the 42nd test. It shares a prefix with skillDmgBounus and
                    // skillDmgReduction, but only an exact match selects it.
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.skillLevel);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "quality"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.quality);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "determined"))
                {
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.determined);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "magicRestraintBounus"))
                {
                    // This is the 45th and last test, so an unknown name such as "armor" runs all
                    // 45 comparisons before the error.
                    translator.PushSLGGameRefDataEnumAttribute(L, SLGGame.RefData.EnumAttribute.magicRestraintBounus);
                }
                else
                {
                    // luaL_error raises a Lua error and does not return normally; the return keeps
                    // the int signature.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumAttribute!");
                }
            }
            else
            {
                // Arguments that are neither numbers nor strings, such as a table, end here with a
                // LuaTypes name like LUA_TTABLE in the message.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumAttribute! Expect number or string, got + " + lua_type);
            }
            // The single pushed EnumAttribute is the result Lua sees.
            return 1;
        }
    }
}
