/*
 * Registers the five BRIDAVEXResourceDataAnalysisType values TOTALNUM, CUR_NUM, CREEPSNUM,
 * UTILIZATION and ACTOR_ABOUT on a Lua class table. Registration runs in two phases: an object
 * phase that adds nothing, because the enum has no instance members, and a class phase that adds
 * each value by name plus __CastFrom. __CastFrom reads argument 1 and pushes the enum given as a
 * number or a name. Both methods reach the Lua state through the translator that the pool holds
 * for the state pointer.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Exposes BRIDAVEXResourceDataAnalysisType to Lua as a table of named values plus a __CastFrom
    /// converter. The wrapper holds no state.
    /// </summary>
    public class BRIDAVEXResourceDataAnalysisTypeWrap
    {
        public BRIDAVEXResourceDataAnalysisTypeWrap()
        {

        }

        /// <summary>
        /// The Begin/End pairs must stay matched and in this order, or the class table is not
        /// completed.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
            // The same translator is then passed to every registration call, so each value is
            // pushed as this state's enum.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            Utils.BeginObjectRegister(typeof(BRIDAVEXResourceDataAnalysisType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(BRIDAVEXResourceDataAnalysisType), L, translator, null, null, null, null, null);

            // The 6 counts five values plus __CastFrom.
            Utils.BeginClassRegister(typeof(BRIDAVEXResourceDataAnalysisType), L, null, 6, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TOTALNUM", BRIDAVEXResourceDataAnalysisType.TOTALNUM);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CUR_NUM", BRIDAVEXResourceDataAnalysisType.CUR_NUM);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CREEPSNUM", BRIDAVEXResourceDataAnalysisType.CREEPSNUM);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UTILIZATION", BRIDAVEXResourceDataAnalysisType.UTILIZATION);
            // Each field name here must match the corresponding string case in __CastFrom so that
            // lookup by field and conversion by name agree.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ACTOR_ABOUT", BRIDAVEXResourceDataAnalysisType.ACTOR_ABOUT);

            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof (BRIDAVEXResourceDataAnalysisType), L, translator);
        }

        [MonoPInvokeCallback(typeof (LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is cast as it is, with no range check; for example, 9 becomes an
                // enum value even though only five names exist.
                translator.PushBRIDAVEXResourceDataAnalysisType(L, (BRIDAVEXResourceDataAnalysisType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                string _flag = LuaAPI.lua_tostring(L, 1);
                // Names are compared exactly and case-sensitively; "CUR_NUM" matches, while
                // "CURNUM" or "cur_num" raises the invalid-string error.
                if(_flag == "TOTALNUM") 
					translator.PushBRIDAVEXResourceDataAnalysisType(L, BRIDAVEXResourceDataAnalysisType.TOTALNUM);
				else if(_flag == "CUR_NUM") 
					translator.PushBRIDAVEXResourceDataAnalysisType(L, BRIDAVEXResourceDataAnalysisType.CUR_NUM);
				else if(_flag == "CREEPSNUM") 
					translator.PushBRIDAVEXResourceDataAnalysisType(L, BRIDAVEXResourceDataAnalysisType.CREEPSNUM);
				else if(_flag == "UTILIZATION") 
					translator.PushBRIDAVEXResourceDataAnalysisType(L, BRIDAVEXResourceDataAnalysisType.UTILIZATION);
				else if(_flag == "ACTOR_ABOUT") 
					translator.PushBRIDAVEXResourceDataAnalysisType(L, BRIDAVEXResourceDataAnalysisType.ACTOR_ABOUT);
				else
					return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXResourceDataAnalysisType!");
            }
            else
            {
                // Every other Lua type raises an error that includes the type received, instead of
                // pushing a value.
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXResourceDataAnalysisType! Expect number or string, got + " + lua_type);
            }

            // Returns one value to Lua: the enum just pushed.
            return 1;
        }
    }
}
