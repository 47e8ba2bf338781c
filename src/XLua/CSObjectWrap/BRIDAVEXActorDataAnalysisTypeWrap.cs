/*
 * Publishes the twenty named values of BRIDAVEXActorDataAnalysisType into a Lua state and provides
 * a function that turns a Lua number or string into one of them. __Register opens and closes an
 * empty object registration, because the enum needs no instance members. It then fills the class
 * table with each value under its own name and adds __CastFrom. __CastFrom reads only its first
 * argument and pushes the matching enum through the translator that belongs to that state. Both
 * methods look up that translator from the pool by the state pointer they receive.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Makes BRIDAVEXActorDataAnalysisType readable in Lua by name, and convertible from a number or a
    /// name through __CastFrom.
    /// </summary>
    public class BRIDAVEXActorDataAnalysisTypeWrap
    {
        /// <summary>
        /// Instances carry nothing; all the work is done by the static members below.
        /// </summary>
        public BRIDAVEXActorDataAnalysisTypeWrap()
        {

        }

        /// <summary>
        /// Builds the class table that Lua code sees for the enum. The Begin/End pairs must stay
        /// matched and in this order: object registration first, then class registration, with
        /// every value and __CastFrom added between BeginClassRegister and EndClassRegister.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
            // The translator is looked up from the state pointer, so values are registered with
            // the translator of the state being set up.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            // The zero counts here, and the nulls passed to EndObjectRegister, register no
            // instance methods, getters or setters for this type.
            Utils.BeginObjectRegister(typeof(BRIDAVEXActorDataAnalysisType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(BRIDAVEXActorDataAnalysisType), L, translator, null, null, null, null, null);

            // The 21 counts the class entries added below, 20 values plus __CastFrom, so it
            // changes whenever a value is added or removed.
            Utils.BeginClassRegister(typeof(BRIDAVEXActorDataAnalysisType), L, null, 21, 0, 0);
            // Each name becomes a key on the class table, for example ACTOR_GOLD_COST. These names
            // must match the string cases in __CastFrom so that both routes give the same value.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ACTOR_PRODUCE_NUM", BRIDAVEXActorDataAnalysisType.ACTOR_PRODUCE_NUM);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ACTOR_GOLD_COST", BRIDAVEXActorDataAnalysisType.ACTOR_GOLD_COST);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ACTOR_ROUGH_COST", BRIDAVEXActorDataAnalysisType.ACTOR_ROUGH_COST);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HEAL", BRIDAVEXActorDataAnalysisType.HEAL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BEDODGE", BRIDAVEXActorDataAnalysisType.BEDODGE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DODGE", BRIDAVEXActorDataAnalysisType.DODGE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CRIT", BRIDAVEXActorDataAnalysisType.CRIT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BECRIT", BRIDAVEXActorDataAnalysisType.BECRIT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NORMAL_ATTACK", BRIDAVEXActorDataAnalysisType.NORMAL_ATTACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BE_NORMAL_ATTACK", BRIDAVEXActorDataAnalysisType.BE_NORMAL_ATTACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PARRY_DAMAGE", BRIDAVEXActorDataAnalysisType.PARRY_DAMAGE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BE_PARRY_DAMAGE", BRIDAVEXActorDataAnalysisType.BE_PARRY_DAMAGE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SHIELD_OFFSET", BRIDAVEXActorDataAnalysisType.SHIELD_OFFSET);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BE_SHIELD_OFFSET", BRIDAVEXActorDataAnalysisType.BE_SHIELD_OFFSET);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "REMOVE_BLOOD", BRIDAVEXActorDataAnalysisType.REMOVE_BLOOD);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BE_REMOVE_BLOOD", BRIDAVEXActorDataAnalysisType.BE_REMOVE_BLOOD);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TOTALDAMAGE", BRIDAVEXActorDataAnalysisType.TOTALDAMAGE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DAMAGE", BRIDAVEXActorDataAnalysisType.DAMAGE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TOTALINJURED", BRIDAVEXActorDataAnalysisType.TOTALINJURED);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "INJURED", BRIDAVEXActorDataAnalysisType.INJURED);

            // Registered last, next to the values, so Lua reaches it on the same class table.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof (BRIDAVEXActorDataAnalysisType), L, translator);
        }

        /// <summary>
        /// The attribute marks the method as a native Lua callback, which ahead-of-time compiled
        /// platforms need when native code calls into managed code.
        /// </summary>
        [MonoPInvokeCallback(typeof (LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only argument 1 is inspected; any further arguments are ignored.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Any integer is cast straight to the enum with no range check, so __CastFrom(100)
                // yields a value even if no name has that number.
                translator.PushBRIDAVEXActorDataAnalysisType(L, (BRIDAVEXActorDataAnalysisType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // The name is compared with ==, so matching is exact and case-sensitive: "HEAL"
                // yields HEAL, while "heal" falls through to the invalid-string error. The cases
                // are tried in declaration order until one matches.
                string _flag = LuaAPI.lua_tostring(L, 1);
                if(_flag == "ACTOR_PRODUCE_NUM") 
					translator.PushBRIDAVEXActorDataAnalysisType(L, BRIDAVEXActorDataAnalysisType.ACTOR_PRODUCE_NUM);
				else if(_flag == "ACTOR_GOLD_COST") 
					translator.PushBRIDAVEXActorDataAnalysisType(L, BRIDAVEXActorDataAnalysisType.ACTOR_GOLD_COST);
				else if(_flag == "ACTOR_ROUGH_COST") 
					translator.PushBRIDAVEXActorDataAnalysisType(L, BRIDAVEXActorDataAnalysisType.ACTOR_ROUGH_COST);
				else if(_flag == "HEAL") 
					translator.PushBRIDAVEXActorDataAnalysisType(L, BRIDAVEXActorDataAnalysisType.HEAL);
				else if(_flag == "BEDODGE") 
					translator.PushBRIDAVEXActorDataAnalysisType(L, BRIDAVEXActorDataAnalysisType.BEDODGE);
				else if(_flag == "DODGE") 
					translator.PushBRIDAVEXActorDataAnalysisType(L, BRIDAVEXActorDataAnalysisType.DODGE);
				else if(_flag == "CRIT") 
					translator.PushBRIDAVEXActorDataAnalysisType(L, BRIDAVEXActorDataAnalysisType.CRIT);
				else if(_flag == "BECRIT") 
					translator.PushBRIDAVEXActorDataAnalysisType(L, BRIDAVEXActorDataAnalysisType.BECRIT);
				else if(_flag == "NORMAL_ATTACK") 
					translator.PushBRIDAVEXActorDataAnalysisType(L, BRIDAVEXActorDataAnalysisType.NORMAL_ATTACK);
				else if(_flag == "BE_NORMAL_ATTACK") 
					translator.PushBRIDAVEXActorDataAnalysisType(L, BRIDAVEXActorDataAnalysisType.BE_NORMAL_ATTACK);
				else if(_flag == "PARRY_DAMAGE") 
					translator.PushBRIDAVEXActorDataAnalysisType(L, BRIDAVEXActorDataAnalysisType.PARRY_DAMAGE);
				else if(_flag == "BE_PARRY_DAMAGE") 
					translator.PushBRIDAVEXActorDataAnalysisType(L, BRIDAVEXActorDataAnalysisType.BE_PARRY_DAMAGE);
				else if(_flag == "SHIELD_OFFSET") 
					translator.PushBRIDAVEXActorDataAnalysisType(L, BRIDAVEXActorDataAnalysisType.SHIELD_OFFSET);
				else if(_flag == "BE_SHIELD_OFFSET") 
					translator.PushBRIDAVEXActorDataAnalysisType(L, BRIDAVEXActorDataAnalysisType.BE_SHIELD_OFFSET);
				else if(_flag == "REMOVE_BLOOD") 
					translator.PushBRIDAVEXActorDataAnalysisType(L, BRIDAVEXActorDataAnalysisType.REMOVE_BLOOD);
				else if(_flag == "BE_REMOVE_BLOOD") 
					translator.PushBRIDAVEXActorDataAnalysisType(L, BRIDAVEXActorDataAnalysisType.BE_REMOVE_BLOOD);
				else if(_flag == "TOTALDAMAGE") 
					translator.PushBRIDAVEXActorDataAnalysisType(L, BRIDAVEXActorDataAnalysisType.TOTALDAMAGE);
				else if(_flag == "DAMAGE") 
					translator.PushBRIDAVEXActorDataAnalysisType(L, BRIDAVEXActorDataAnalysisType.DAMAGE);
				else if(_flag == "TOTALINJURED") 
					translator.PushBRIDAVEXActorDataAnalysisType(L, BRIDAVEXActorDataAnalysisType.TOTALINJURED);
				else if(_flag == "INJURED") 
					translator.PushBRIDAVEXActorDataAnalysisType(L, BRIDAVEXActorDataAnalysisType.INJURED);
				else
					return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXActorDataAnalysisType!");
            }
            else
            {
                // Tables, booleans, nil and other non-number, non-string values end up here. The
                // result comes from luaL_error, which reports the error instead of pushing a
                // value.
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXActorDataAnalysisType! Expect number or string, got + " + lua_type);
            }

            // One result, the enum just pushed, is left on the stack for the caller.
            return 1;
        }
    }
}
