/*
 * Exposes the C# enum SLGGame.RefData.EnumProduceType to Lua through xLua. __Register takes a Lua
 * state and finds that state's ObjectTranslator. It builds an empty instance metatable, then fills
 * the class table with each named enum value and a __CastFrom function. __CastFrom turns a Lua
 * number or member name into the enum and pushes it back through the same translator. Object
 * registration must finish before class registration begins, and every RegisterObject or
 * RegisterFunc call must sit between BeginClassRegister and EndClassRegister.
 */
using System;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds no instance state; all work is done by the static __Register and __CastFrom.
    /// </summary>
    public class SLGGameRefDataEnumProduceTypeWrap 
    {
		
        private static LuaCSFunction cachedFunction = null;
		
		public SLGGameRefDataEnumProduceTypeWrap() { }
	
		public static void __Register(RealStatePtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			// The zero counts declare no instance methods, getters, setters or fields for enum
			// values; Begin and End must pair in this order before the class table is started.
			Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumProduceType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumProduceType), L, translator, null, null, null, null, null);
			
			// 16 is the number of class-table entries registered next: 15 enum values plus
			// __CastFrom. Keep it in step when members are added or removed.
			Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumProduceType), L, null, 16, 0, 0);
			// -4 locates the class table relative to the top of the Lua stack as
			// BeginClassRegister leaves it, so nothing may be left pushed between these calls.
			Utils.RegisterObject(L, translator, -4, "None", SLGGame.RefData.EnumProduceType.None);
			Utils.RegisterObject(L, translator, -4, "HeroShop", SLGGame.RefData.EnumProduceType.HeroShop);
			Utils.RegisterObject(L, translator, -4, "GuildShop", SLGGame.RefData.EnumProduceType.GuildShop);
			Utils.RegisterObject(L, translator, -4, "MerchantMan", SLGGame.RefData.EnumProduceType.MerchantMan);
			Utils.RegisterObject(L, translator, -4, "Arena", SLGGame.RefData.EnumProduceType.Arena);
			Utils.RegisterObject(L, translator, -4, "WorldMap", SLGGame.RefData.EnumProduceType.WorldMap);
			Utils.RegisterObject(L, translator, -4, "Summon", SLGGame.RefData.EnumProduceType.Summon);
			Utils.RegisterObject(L, translator, -4, "Diamond", SLGGame.RefData.EnumProduceType.Diamond);
			Utils.RegisterObject(L, translator, -4, "NormalLevel", SLGGame.RefData.EnumProduceType.NormalLevel);
			Utils.RegisterObject(L, translator, -4, "EliteLevel", SLGGame.RefData.EnumProduceType.EliteLevel);
			Utils.RegisterObject(L, translator, -4, "RecentlyNormalLevel", SLGGame.RefData.EnumProduceType.RecentlyNormalLevel);
			Utils.RegisterObject(L, translator, -4, "WorldMapSearch", SLGGame.RefData.EnumProduceType.WorldMapSearch);
			Utils.RegisterObject(L, translator, -4, "RecycleBin", SLGGame.RefData.EnumProduceType.RecycleBin);
			Utils.RegisterObject(L, translator, -4, "Guildplay", SLGGame.RefData.EnumProduceType.Guildplay);
			Utils.RegisterObject(L, translator, -4, "SpaceTimeActivity", SLGGame.RefData.EnumProduceType.SpaceTimeActivity);
            // Lua code calls this through the class table, passing either a number or a member
            // name, to get a typed enum value.
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumProduceType), L, translator);
		}
		
		/// <summary>
		/// Marks the method as a native callback so Lua can call into it on AOT platforms such as
		/// IL2CPP.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int __CastFrom(RealStatePtr L)
		{
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    // Only the first argument is examined; any further arguments are ignored.
		    LuaTypes lua_type = LuaAPI.lua_type(L, 1);
		    
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is narrowed to sbyte before the enum cast, so only its low 8 bits
                // survive: 3 gives 3, 300 gives 44 and 255 gives -1. A number with no named member
                // still yields an enum value rather than an error.
                translator.PushSLGGameRefDataEnumProduceType(L, (SLGGame.RefData.EnumProduceType)(sbyte)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Names are compared exactly, so "arena" or " Arena" matches nothing and falls
                // through to the error branch.
                if(LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumProduceType(L, SLGGame.RefData.EnumProduceType.None);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "HeroShop"))
                {
                    translator.PushSLGGameRefDataEnumProduceType(L, SLGGame.RefData.EnumProduceType.HeroShop);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "GuildShop"))
                {
                    translator.PushSLGGameRefDataEnumProduceType(L, SLGGame.RefData.EnumProduceType.GuildShop);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "MerchantMan"))
                {
                    translator.PushSLGGameRefDataEnumProduceType(L, SLGGame.RefData.EnumProduceType.MerchantMan);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Arena"))
                {
                    translator.PushSLGGameRefDataEnumProduceType(L, SLGGame.RefData.EnumProduceType.Arena);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "WorldMap"))
                {
                    translator.PushSLGGameRefDataEnumProduceType(L, SLGGame.RefData.EnumProduceType.WorldMap);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Summon"))
                {
                    translator.PushSLGGameRefDataEnumProduceType(L, SLGGame.RefData.EnumProduceType.Summon);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Diamond"))
                {
                    translator.PushSLGGameRefDataEnumProduceType(L, SLGGame.RefData.EnumProduceType.Diamond);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "NormalLevel"))
                {
                    translator.PushSLGGameRefDataEnumProduceType(L, SLGGame.RefData.EnumProduceType.NormalLevel);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "EliteLevel"))
                {
                    translator.PushSLGGameRefDataEnumProduceType(L, SLGGame.RefData.EnumProduceType.EliteLevel);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "RecentlyNormalLevel"))
                {
                    translator.PushSLGGameRefDataEnumProduceType(L, SLGGame.RefData.EnumProduceType.RecentlyNormalLevel);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "WorldMapSearch"))
                {
                    translator.PushSLGGameRefDataEnumProduceType(L, SLGGame.RefData.EnumProduceType.WorldMapSearch);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "RecycleBin"))
                {
                    translator.PushSLGGameRefDataEnumProduceType(L, SLGGame.RefData.EnumProduceType.RecycleBin);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Guildplay"))
                {
                    translator.PushSLGGameRefDataEnumProduceType(L, SLGGame.RefData.EnumProduceType.Guildplay);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "SpaceTimeActivity"))
                {
                    translator.PushSLGGameRefDataEnumProduceType(L, SLGGame.RefData.EnumProduceType.SpaceTimeActivity);
                }
                else
                {
                    // luaL_error raises a Lua error in the calling script; the returned int only
                    // satisfies the callback signature.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumProduceType!");
                }
            }
            else
            {
                // Booleans, tables, nil and every other non-number, non-string type end here, and
                // the message names the type that arrived.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumProduceType! Expect number or string, got + " + lua_type);
            }
            
            // Tells Lua that one result, the enum value pushed above, is on the stack.
            return 1;
        }
	}
}
