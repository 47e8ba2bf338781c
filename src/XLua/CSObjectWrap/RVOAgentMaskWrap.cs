/*
 * Exposes RVO.AgentMask to Lua through two methods. __Register puts its five lower-camel named
 * members on a class table together with __CastFrom. __CastFrom converts a Lua integer or member
 * name into the enum and pushes it with PushRVOAgentMask.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    public class RVOAgentMaskWrap
    {
	    private static LuaDLL.lua_CSFunction _castFromFunction;
        public RVOAgentMaskWrap()
        {
        }

        public static void __Register(IntPtr L)
        {	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(RVO.AgentMask), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(RVO.AgentMask), L, translator, null, null, null
					, null, null);

			// 6 counts the five members plus __CastFrom and sizes the class table at stack index
			// -4.
			Utils.BeginClassRegister(typeof(RVO.AgentMask), L, null, 6, 0, 0);
			Utils.RegisterObject(L, translator, -4, "none", RVO.AgentMask.none);
			Utils.RegisterObject(L, translator, -4, "atkHero", RVO.AgentMask.atkHero);
			Utils.RegisterObject(L, translator, -4, "atkSoldier", RVO.AgentMask.atkSoldier);
			Utils.RegisterObject(L, translator, -4, "defHero", RVO.AgentMask.defHero);
			Utils.RegisterObject(L, translator, -4, "defSoldier", RVO.AgentMask.defSoldier);
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(RVO.AgentMask), L, translator);
        }
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		private static int __CastFrom(IntPtr L)
		{
		    // The translator for this Lua state is looked up on every call rather than cached.
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
		    if (lua_type == LuaTypes.LUA_TNUMBER)
		    {
		        // The integer is cast as is, so a value outside the named members still passes
		        // through unchanged.
		        translator.PushRVOAgentMask(L, (RVO.AgentMask)LuaDLL.Lua.xlua_tointeger(L, 1));
		    }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Names must be spelled as declared. The comparison is exact, so "AtkHero" would
                // not match.
                if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "none"))
                {
                    translator.PushRVOAgentMask(L, RVO.AgentMask.none);
                }
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "atkHero"))
                {
                    translator.PushRVOAgentMask(L, RVO.AgentMask.atkHero);
                }
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "atkSoldier"))
                {
                    translator.PushRVOAgentMask(L, RVO.AgentMask.atkSoldier);
                }
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "defHero"))
                {
                    translator.PushRVOAgentMask(L, RVO.AgentMask.defHero);
                }
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "defSoldier"))
                {
                    translator.PushRVOAgentMask(L, RVO.AgentMask.defSoldier);
                }
                else
                {
                    return LuaDLL.Lua.luaL_error(L, "invalid string for RVO.AgentMask!");
                }
            }
		    else
		    {
                // Any other Lua type, including nil or no argument, raises a Lua error whose text
                // carries the LuaTypes name of what was passed.
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for RVO.AgentMask! Expect number or string, got + " + lua_type);
            }
		    
            return 1;
		}
		
		
    }
}
