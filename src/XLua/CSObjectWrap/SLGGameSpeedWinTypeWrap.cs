/*
 * Exposes SLGGame.SpeedWinType to Lua through xLua. __Register writes its nine members into the
 * type's class table as named constants and adds __CastFrom, which maps a Lua integer or member
 * name to the enum and pushes the result. Both methods resolve the ObjectTranslator for the Lua
 * state given to them, so __Register must have run on that state first.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    public class SLGGameSpeedWinTypeWrap
    {
		
        public SLGGameSpeedWinTypeWrap()
		{
		}
		
		public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Zero member counts and null callbacks leave enum instances without methods or fields
            // from this wrapper.
            Utils.BeginObjectRegister(typeof(SLGGame.SpeedWinType), L, translator, 0, 0, 0, 0, -1);
			
            Utils.EndObjectRegister(typeof(SLGGame.SpeedWinType), L, translator, null, null, null, null, null);
			
            // 10 counts the class entries added before EndClassRegister: nine constants plus
            // __CastFrom; adding a member means raising it.
            Utils.BeginClassRegister(typeof(SLGGame.SpeedWinType), L, null, 10, 0, 0);
            // -4 is the class table BeginClassRegister left on the stack; the quoted string is the
            // key Lua uses, so it must match the name tested in __CastFrom.
            Utils.RegisterObject(L, translator, -4, "None"	, SLGGame.SpeedWinType.None);
            Utils.RegisterObject(L, translator, -4, "BuildingSpeed"	, SLGGame.SpeedWinType.BuildingSpeed);
            Utils.RegisterObject(L, translator, -4, "ScienceSpeed"	, SLGGame.SpeedWinType.ScienceSpeed);
            // Registered under "AtrologySpeed" exactly as spelled, and __CastFrom tests that same
            // spelling.
            Utils.RegisterObject(L, translator, -4, "AtrologySpeed"	, SLGGame.SpeedWinType.AtrologySpeed);
            Utils.RegisterObject(L, translator, -4, "ApparatusSpeed"	, SLGGame.SpeedWinType.ApparatusSpeed);
            Utils.RegisterObject(L, translator, -4, "RecruitOrCureSpeed"	, SLGGame.SpeedWinType.RecruitOrCureSpeed);
            Utils.RegisterObject(L, translator, -4, "WallRecoverSpeed"	, SLGGame.SpeedWinType.WallRecoverSpeed);
            Utils.RegisterObject(L, translator, -4, "ForgeSpeed"	, SLGGame.SpeedWinType.ForgeSpeed);
            Utils.RegisterObject(L, translator, -4, "PubTaskSpeed"	, SLGGame.SpeedWinType.PubTaskSpeed);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.SpeedWinType), L, translator);
            
		}
		
		
		/// <summary>
		/// Lets native Lua call this static method through a function pointer in ahead-of-time
		/// builds.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
			if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // No range check: an integer such as 99 becomes (SLGGame.SpeedWinType)99 even with
                // no matching member.
                translator.PushSLGGameSpeedWinType(L, (SLGGame.SpeedWinType)LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Names are tested in registration order; "PubTaskSpeed" is the ninth and last
                // comparison.
                if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameSpeedWinType(L, SLGGame.SpeedWinType.None);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "BuildingSpeed"))
                {
                    translator.PushSLGGameSpeedWinType(L, SLGGame.SpeedWinType.BuildingSpeed);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ScienceSpeed"))
                {
                    translator.PushSLGGameSpeedWinType(L, SLGGame.SpeedWinType.ScienceSpeed);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "AtrologySpeed"))
                {
                    translator.PushSLGGameSpeedWinType(L, SLGGame.SpeedWinType.AtrologySpeed);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ApparatusSpeed"))
                {
                    translator.PushSLGGameSpeedWinType(L, SLGGame.SpeedWinType.ApparatusSpeed);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "RecruitOrCureSpeed"))
                {
                    translator.PushSLGGameSpeedWinType(L, SLGGame.SpeedWinType.RecruitOrCureSpeed);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "WallRecoverSpeed"))
                {
                    translator.PushSLGGameSpeedWinType(L, SLGGame.SpeedWinType.WallRecoverSpeed);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ForgeSpeed"))
                {
                    translator.PushSLGGameSpeedWinType(L, SLGGame.SpeedWinType.ForgeSpeed);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "PubTaskSpeed"))
                {
                    translator.PushSLGGameSpeedWinType(L, SLGGame.SpeedWinType.PubTaskSpeed);
                }
				else
				{
					// A string matching none of the nine names raises a Lua error; luaL_error
					// never returns normally.
					return LuaDLL.Lua.luaL_error(L, "invalid string for SLGGame.SpeedWinType!");
				}
            }
			else
			{
				// Arguments of any other Lua type, nil included, are rejected here.
				return LuaDLL.Lua.luaL_error(L, "invalid lua type for SLGGame.SpeedWinType! Expect number or string, got + " + lua_type);
			}
            // Exactly one value was pushed, so one result goes back.
            return 1;
        }
	}
}
