/*
 * Registers a set of SLGGame enums with xLua so that Lua scripts can use them as named constants
 * and convert numbers or names into enum values. Each wrapper class does this the same way. A
 * static __Register fills the Lua class table for one enum, with one entry per member plus a
 * __CastFrom function. A static callback does the conversion: it reads argument 1 from the Lua
 * stack, pushes the matching enum value through the ObjectTranslator found for that Lua state, and
 * raises a Lua error for anything else. In every __Register, the object-register pair runs before
 * the class-register pair, and every member is added between BeginClassRegister and
 * EndClassRegister.
 */
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Lua-side wrapper for SLGGame.HeroInfoTogType, which exposes six named members and a
    /// __CastFrom converter.
    /// </summary>
    public class SLGGameHeroInfoTogTypeWrap
    {
		/// <summary>
		/// Builds the Lua class table for HeroInfoTogType in state L, and must run before Lua code
		/// refers to the type. The End calls have to follow their matching Begin calls, because the
		/// Begin calls put the tables being filled on the Lua stack.
		/// </summary>
		public static void __Register(System.IntPtr L)
        {
			// The translator is looked up per Lua state rather than stored, so each state's
			// registrations go through its own translator.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// All member counts here are zero, because an enum value has no instance methods,
			// fields or properties to expose. EndObjectRegister therefore receives nulls for every
			// accessor.
			Utils.BeginObjectRegister(typeof(SLGGame.HeroInfoTogType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(SLGGame.HeroInfoTogType), L, translator, null, null, null, null, null);

			// The 7 is the number of class-level entries that follow: the six enum members plus
			// __CastFrom.
			Utils.BeginClassRegister(typeof(SLGGame.HeroInfoTogType), L, null, 7, 0, 0);
			// The -4 stack index addresses the class table that BeginClassRegister left on the
			// stack, so each member becomes a field such as HeroInfoTogType.Rune in Lua.
			Utils.RegisterObject(L, translator, -4, "Rune", SLGGame.HeroInfoTogType.Rune);
			Utils.RegisterObject(L, translator, -4, "Skill", SLGGame.HeroInfoTogType.Skill);
			Utils.RegisterObject(L, translator, -4, "UpgradeStar", SLGGame.HeroInfoTogType.UpgradeStar);
			Utils.RegisterObject(L, translator, -4, "Equipment", SLGGame.HeroInfoTogType.Equipment);
			Utils.RegisterObject(L, translator, -4, "Artifact", SLGGame.HeroInfoTogType.Artifact);
			Utils.RegisterObject(L, translator, -4, "Fate", SLGGame.HeroInfoTogType.Fate);
			// __CastFrom gives Lua a way to turn a number or a member name into a HeroInfoTogType
			// value.
			Utils.RegisterFunc(L, -4, "__CastFrom", _CreateSLGGameHeroInfoTogType);

			// Closes the class registration and takes off the stack the tables that
			// BeginClassRegister set up.
			Utils.EndClassRegister(typeof(SLGGame.HeroInfoTogType), L, translator);
		}

        static XLua.LuaDLL.lua_CSFunction castFromFunction;

        /// <summary>
        /// The attribute lets native Lua code call this static method when the build is
        /// AOT-compiled. The method receives only the state pointer, so everything it needs comes
        /// from L.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _CreateSLGGameHeroInfoTogType(System.IntPtr L)
        {
			// A static callback has no translator of its own, so it finds the one bound to this
			// Lua state.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only argument 1 is inspected, and any further arguments are ignored.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            // Numbers and strings are the only accepted kinds. Every other Lua type falls through
            // to the error branch below.
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
				// The integer is cast as it is, without checking membership. For example, a 99
				// produces a HeroInfoTogType holding 99 even if no member has that value.
				translator.PushSLGGameHeroInfoTogType(L, (SLGGame.HeroInfoTogType)LuaAPI.xlua_tointeger(L, 1));
            }
            
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // The names are compared one after another in this order, and the first match is
                // pushed. A name that matches none of the six reaches the error branch.
                if (LuaAPI.xlua_is_eq_str(L, 1, "Rune"))
				{
					translator.PushSLGGameHeroInfoTogType(L, SLGGame.HeroInfoTogType.Rune);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Skill"))
				{
					translator.PushSLGGameHeroInfoTogType(L, SLGGame.HeroInfoTogType.Skill);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "UpgradeStar"))
				{
					translator.PushSLGGameHeroInfoTogType(L, SLGGame.HeroInfoTogType.UpgradeStar);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Equipment"))
				{
					translator.PushSLGGameHeroInfoTogType(L, SLGGame.HeroInfoTogType.Equipment);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Artifact"))
				{
					translator.PushSLGGameHeroInfoTogType(L, SLGGame.HeroInfoTogType.Artifact);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Fate"))
				{
					translator.PushSLGGameHeroInfoTogType(L, SLGGame.HeroInfoTogType.Fate);
				}
				else
				{
					// luaL_error raises a Lua error in the calling script, so nothing is pushed
					// for an unknown name.
					return LuaAPI.luaL_error(L, "invalid string for SLGGame.HeroInfoTogType!");
				}
            }
            else
            {
                // The Lua type code is appended to the message so the caller can see what was
                // passed, for example a table or nil.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.HeroInfoTogType! Expect number or string, got + " + lua_type);
            }
            
            // Reports exactly one return value to Lua: the enum value pushed by whichever branch
            // matched.
            return 1;
        }
    }

    /// <summary>
    /// Lua-side wrapper for SLGGame.ItemTogType, which follows the same register-then-convert
    /// pattern with fourteen named members.
    /// </summary>
    public class SLGGameItemTogTypeWrap
    {
		/// <summary>
		/// Fills the Lua class table for ItemTogType, using the same Begin/End order as the other
		/// wrappers here.
		/// </summary>
		public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(SLGGame.ItemTogType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(SLGGame.ItemTogType), L, translator, null, null, null, null, null);

			// The 15 counts the fourteen member entries below plus the __CastFrom function.
			Utils.BeginClassRegister(typeof(SLGGame.ItemTogType), L, null, 15, 0, 0);
			// Each member is stored in the class table at stack index -4, under the same name it
			// has in C#.
			Utils.RegisterObject(L, translator, -4, "None", SLGGame.ItemTogType.None);
			Utils.RegisterObject(L, translator, -4, "ItemAll", SLGGame.ItemTogType.ItemAll);
			Utils.RegisterObject(L, translator, -4, "Resource", SLGGame.ItemTogType.Resource);
			Utils.RegisterObject(L, translator, -4, "Buff", SLGGame.ItemTogType.Buff);
			Utils.RegisterObject(L, translator, -4, "Bundle", SLGGame.ItemTogType.Bundle);
			Utils.RegisterObject(L, translator, -4, "SpeedUp", SLGGame.ItemTogType.SpeedUp);
			Utils.RegisterObject(L, translator, -4, "Other", SLGGame.ItemTogType.Other);
			Utils.RegisterObject(L, translator, -4, "Equip", SLGGame.ItemTogType.Equip);
			Utils.RegisterObject(L, translator, -4, "EquipFragment", SLGGame.ItemTogType.EquipFragment);
			Utils.RegisterObject(L, translator, -4, "Treasure", SLGGame.ItemTogType.Treasure);
			Utils.RegisterObject(L, translator, -4, "HeroCard", SLGGame.ItemTogType.HeroCard);
			Utils.RegisterObject(L, translator, -4, "HeroCardShard", SLGGame.ItemTogType.HeroCardShard);
			Utils.RegisterObject(L, translator, -4, "HeroRune", SLGGame.ItemTogType.HeroRune);
			Utils.RegisterObject(L, translator, -4, "Material", SLGGame.ItemTogType.Material);
			// Lua code can call ItemTogType.__CastFrom(3) or ItemTogType.__CastFrom("Buff") to get
			// a typed value.
			Utils.RegisterFunc(L, -4, "__CastFrom", _CreateSLGGameItemTogType);

			Utils.EndClassRegister(typeof(SLGGame.ItemTogType), L, translator);
		}

        static XLua.LuaDLL.lua_CSFunction castFromFunction;

        /// <summary>
        /// Converts argument 1 into an ItemTogType and leaves it on the Lua stack, returning 1 on
        /// success.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _CreateSLGGameItemTogType(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
				// Out-of-range integers are not rejected. A number that matches no member still
				// becomes an ItemTogType with that numeric value.
				translator.PushSLGGameItemTogType(L, (SLGGame.ItemTogType)LuaAPI.xlua_tointeger(L, 1));
            }
            
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Up to fourteen string comparisons run in sequence. "Material" is checked last,
                // so it costs the most comparisons to reach.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
				{
					translator.PushSLGGameItemTogType(L, SLGGame.ItemTogType.None);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "ItemAll"))
				{
					translator.PushSLGGameItemTogType(L, SLGGame.ItemTogType.ItemAll);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Resource"))
				{
					translator.PushSLGGameItemTogType(L, SLGGame.ItemTogType.Resource);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Buff"))
				{
					translator.PushSLGGameItemTogType(L, SLGGame.ItemTogType.Buff);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Bundle"))
				{
					translator.PushSLGGameItemTogType(L, SLGGame.ItemTogType.Bundle);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "SpeedUp"))
				{
					translator.PushSLGGameItemTogType(L, SLGGame.ItemTogType.SpeedUp);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Other"))
				{
					translator.PushSLGGameItemTogType(L, SLGGame.ItemTogType.Other);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Equip"))
				{
					translator.PushSLGGameItemTogType(L, SLGGame.ItemTogType.Equip);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "EquipFragment"))
				{
					translator.PushSLGGameItemTogType(L, SLGGame.ItemTogType.EquipFragment);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Treasure"))
				{
					translator.PushSLGGameItemTogType(L, SLGGame.ItemTogType.Treasure);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "HeroCard"))
				{
					translator.PushSLGGameItemTogType(L, SLGGame.ItemTogType.HeroCard);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "HeroCardShard"))
				{
					translator.PushSLGGameItemTogType(L, SLGGame.ItemTogType.HeroCardShard);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "HeroRune"))
				{
					translator.PushSLGGameItemTogType(L, SLGGame.ItemTogType.HeroRune);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Material"))
				{
					translator.PushSLGGameItemTogType(L, SLGGame.ItemTogType.Material);
				}
				else
				{
					// An unrecognised name raises a Lua error instead of returning a default such
					// as None.
					return LuaAPI.luaL_error(L, "invalid string for SLGGame.ItemTogType!");
				}
            }
            else
            {
                // Booleans, tables, nil and other non-number, non-string arguments all end here.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.ItemTogType! Expect number or string, got + " + lua_type);
            }
            
            // One value was pushed above, so one result is reported.
            return 1;
        }
    }

    /// <summary>
    /// Lua-side wrapper for SLGGame.WorldMapMenuType, which exposes three members and a converter.
    /// </summary>
    public class SLGGameWorldMapMenuTypeWrap
    {
		/// <summary>
		/// Registers WorldMapMenuType in state L, with no instance members and four class-level
		/// entries.
		/// </summary>
		public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(SLGGame.WorldMapMenuType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(SLGGame.WorldMapMenuType), L, translator, null, null, null, null, null);

			// 4 = the three members None, Menu and MoveCertain, plus __CastFrom.
			Utils.BeginClassRegister(typeof(SLGGame.WorldMapMenuType), L, null, 4, 0, 0);
			Utils.RegisterObject(L, translator, -4, "None", SLGGame.WorldMapMenuType.None);
			Utils.RegisterObject(L, translator, -4, "Menu", SLGGame.WorldMapMenuType.Menu);
			Utils.RegisterObject(L, translator, -4, "MoveCertain", SLGGame.WorldMapMenuType.MoveCertain);
			// This conversion entry point is added to the class table in the same way as the
			// constants above it.
			Utils.RegisterFunc(L, -4, "__CastFrom", _CreateSLGGameWorldMapMenuType);

			Utils.EndClassRegister(typeof(SLGGame.WorldMapMenuType), L, translator);
		}

        static XLua.LuaDLL.lua_CSFunction castFromFunction;

        /// <summary>
        /// Number-or-name conversion for WorldMapMenuType, following the same branch structure as
        /// the other converters here.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _CreateSLGGameWorldMapMenuType(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
				// An integer argument is cast straight to WorldMapMenuType without a range check.
				translator.PushSLGGameWorldMapMenuType(L, (SLGGame.WorldMapMenuType)LuaAPI.xlua_tointeger(L, 1));
            }
            
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // The string is checked against each of the three member names in order.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
				{
					translator.PushSLGGameWorldMapMenuType(L, SLGGame.WorldMapMenuType.None);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Menu"))
				{
					translator.PushSLGGameWorldMapMenuType(L, SLGGame.WorldMapMenuType.Menu);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "MoveCertain"))
				{
					translator.PushSLGGameWorldMapMenuType(L, SLGGame.WorldMapMenuType.MoveCertain);
				}
				else
				{
					// A string that is not one of the three names stops the call with a Lua error.
					return LuaAPI.luaL_error(L, "invalid string for SLGGame.WorldMapMenuType!");
				}
            }
            else
            {
                // Any argument that is neither a number nor a string is rejected here.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.WorldMapMenuType! Expect number or string, got + " + lua_type);
            }
            
            // Returning 1 tells Lua that the converted value on top of the stack is the result.
            return 1;
        }
    }

    /// <summary>
    /// Exposes SLGGame.BRIDAVEXNoticeContentType to Lua as values plus a __CastFrom converter.
    /// </summary>
    public class SLGGameBRIDAVEXNoticeContentTypeWrap
    {
		/// <summary>
		/// Builds the class table with two constants and the converter. The object-side
		/// registration is empty for the same reason as in the other enum wrappers.
		/// </summary>
		public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(SLGGame.BRIDAVEXNoticeContentType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(SLGGame.BRIDAVEXNoticeContentType), L, translator, null, null, null, null, null);

			// The 3 covers TEXT, IMAGE and __CastFrom.
			Utils.BeginClassRegister(typeof(SLGGame.BRIDAVEXNoticeContentType), L, null, 3, 0, 0);
			Utils.RegisterObject(L, translator, -4, "TEXT", SLGGame.BRIDAVEXNoticeContentType.TEXT);
			Utils.RegisterObject(L, translator, -4, "IMAGE", SLGGame.BRIDAVEXNoticeContentType.IMAGE);
			Utils.RegisterFunc(L, -4, "__CastFrom", _CreateSLGGameBRIDAVEXNoticeContentType);

			Utils.EndClassRegister(typeof(SLGGame.BRIDAVEXNoticeContentType), L, translator);
		}

        static XLua.LuaDLL.lua_CSFunction castFromFunction;

        /// <summary>
        /// Accepts either an integer or one of the upper-case names "TEXT" and "IMAGE".
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _CreateSLGGameBRIDAVEXNoticeContentType(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
				// Integers are cast without validation, so any number produces a
				// BRIDAVEXNoticeContentType.
				translator.PushSLGGameBRIDAVEXNoticeContentType(L, (SLGGame.BRIDAVEXNoticeContentType)LuaAPI.xlua_tointeger(L, 1));
            }
            
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Only the two upper-case member names are listed, and a string matching neither
                // reaches the error branch.
                if (LuaAPI.xlua_is_eq_str(L, 1, "TEXT"))
				{
					translator.PushSLGGameBRIDAVEXNoticeContentType(L, SLGGame.BRIDAVEXNoticeContentType.TEXT);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "IMAGE"))
				{
					translator.PushSLGGameBRIDAVEXNoticeContentType(L, SLGGame.BRIDAVEXNoticeContentType.IMAGE);
				}
				else
				{
					// Raises a Lua error naming the enum, so the failing conversion can be traced
					// in script logs.
					return LuaAPI.luaL_error(L, "invalid string for SLGGame.BRIDAVEXNoticeContentType!");
				}
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.BRIDAVEXNoticeContentType! Expect number or string, got + " + lua_type);
            }
            
            // Exactly one value is on the stack for the caller at this point.
            return 1;
        }
    }

    /// <summary>
    /// Lua-side wrapper for SLGGame.RechargeGiftBagListWndTabType, which exposes seven members and
    /// a converter.
    /// </summary>
    public class SLGGameRechargeGiftBagListWndTabTypeWrap
    {
		/// <summary>
		/// Registers the tab-type enum, following the Begin/End pairing shared by every wrapper in
		/// this namespace.
		/// </summary>
		public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(SLGGame.RechargeGiftBagListWndTabType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(SLGGame.RechargeGiftBagListWndTabType), L, translator, null, null, null, null, null);

			// The 8 is the seven members from None to DiamondGift plus __CastFrom.
			Utils.BeginClassRegister(typeof(SLGGame.RechargeGiftBagListWndTabType), L, null, 8, 0, 0);
			Utils.RegisterObject(L, translator, -4, "None", SLGGame.RechargeGiftBagListWndTabType.None);
			Utils.RegisterObject(L, translator, -4, "FirstPay", SLGGame.RechargeGiftBagListWndTabType.FirstPay);
			Utils.RegisterObject(L, translator, -4, "LimitTimeSale", SLGGame.RechargeGiftBagListWndTabType.LimitTimeSale);
			Utils.RegisterObject(L, translator, -4, "MonthCard", SLGGame.RechargeGiftBagListWndTabType.MonthCard);
			Utils.RegisterObject(L, translator, -4, "WeekGift", SLGGame.RechargeGiftBagListWndTabType.WeekGift);
			Utils.RegisterObject(L, translator, -4, "MonthGift", SLGGame.RechargeGiftBagListWndTabType.MonthGift);
			Utils.RegisterObject(L, translator, -4, "DiamondGift", SLGGame.RechargeGiftBagListWndTabType.DiamondGift);
			Utils.RegisterFunc(L, -4, "__CastFrom", _CreateSLGGameRechargeGiftBagListWndTabType);

			Utils.EndClassRegister(typeof(SLGGame.RechargeGiftBagListWndTabType), L, translator);
		}

        static XLua.LuaDLL.lua_CSFunction castFromFunction;

        /// <summary>
        /// Converts argument 1 into a RechargeGiftBagListWndTabType, or raises a Lua error if that
        /// is not possible.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _CreateSLGGameRechargeGiftBagListWndTabType(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
				// The cast keeps any integer value, whether or not the enum defines it.
				translator.PushSLGGameRechargeGiftBagListWndTabType(L, (SLGGame.RechargeGiftBagListWndTabType)LuaAPI.xlua_tointeger(L, 1));
            }
            
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // The seven names are tried in declaration order until one matches.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
				{
					translator.PushSLGGameRechargeGiftBagListWndTabType(L, SLGGame.RechargeGiftBagListWndTabType.None);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "FirstPay"))
				{
					translator.PushSLGGameRechargeGiftBagListWndTabType(L, SLGGame.RechargeGiftBagListWndTabType.FirstPay);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "LimitTimeSale"))
				{
					translator.PushSLGGameRechargeGiftBagListWndTabType(L, SLGGame.RechargeGiftBagListWndTabType.LimitTimeSale);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "MonthCard"))
				{
					translator.PushSLGGameRechargeGiftBagListWndTabType(L, SLGGame.RechargeGiftBagListWndTabType.MonthCard);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "WeekGift"))
				{
					translator.PushSLGGameRechargeGiftBagListWndTabType(L, SLGGame.RechargeGiftBagListWndTabType.WeekGift);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "MonthGift"))
				{
					translator.PushSLGGameRechargeGiftBagListWndTabType(L, SLGGame.RechargeGiftBagListWndTabType.MonthGift);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "DiamondGift"))
				{
					translator.PushSLGGameRechargeGiftBagListWndTabType(L, SLGGame.RechargeGiftBagListWndTabType.DiamondGift);
				}
				else
				{
					// A string outside the seven known names is an error, not a fallback to None.
					return LuaAPI.luaL_error(L, "invalid string for SLGGame.RechargeGiftBagListWndTabType!");
				}
            }
            else
            {
                // The message includes the received Lua type to show what kind of value was
                // passed.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RechargeGiftBagListWndTabType! Expect number or string, got + " + lua_type);
            }
            
            // Signals a single return value to Lua.
            return 1;
        }
    }

    /// <summary>
    /// Lua-side wrapper for SLGGame.RecycleType, which exposes five members and a converter.
    /// </summary>
    public class SLGGameRecycleTypeWrap
    {
		/// <summary>
		/// Fills the Lua class table for RecycleType. The counts passed to BeginClassRegister must
		/// match the entries added before EndClassRegister.
		/// </summary>
		public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(SLGGame.RecycleType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(SLGGame.RecycleType), L, translator, null, null, null, null, null);

			// The 6 is the five RecycleType members plus __CastFrom.
			Utils.BeginClassRegister(typeof(SLGGame.RecycleType), L, null, 6, 0, 0);
			Utils.RegisterObject(L, translator, -4, "None", SLGGame.RecycleType.None);
			Utils.RegisterObject(L, translator, -4, "HeroDecomposition", SLGGame.RecycleType.HeroDecomposition);
			Utils.RegisterObject(L, translator, -4, "HeroRebirth", SLGGame.RecycleType.HeroRebirth);
			Utils.RegisterObject(L, translator, -4, "EquipmentDecomposition", SLGGame.RecycleType.EquipmentDecomposition);
			Utils.RegisterObject(L, translator, -4, "TreasureDecomposition", SLGGame.RecycleType.TreasureDecomposition);
			Utils.RegisterFunc(L, -4, "__CastFrom", _CreateSLGGameRecycleType);

			Utils.EndClassRegister(typeof(SLGGame.RecycleType), L, translator);
		}

        static XLua.LuaDLL.lua_CSFunction castFromFunction;

        /// <summary>
        /// Number-or-name conversion for RecycleType, which pushes one value or raises a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _CreateSLGGameRecycleType(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
				// Numeric input becomes a RecycleType by a direct cast with no membership check.
				translator.PushSLGGameRecycleType(L, (SLGGame.RecycleType)LuaAPI.xlua_tointeger(L, 1));
            }
            
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Each of the five member names is compared in turn, and the first match decides
                // the pushed value.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
				{
					translator.PushSLGGameRecycleType(L, SLGGame.RecycleType.None);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "HeroDecomposition"))
				{
					translator.PushSLGGameRecycleType(L, SLGGame.RecycleType.HeroDecomposition);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "HeroRebirth"))
				{
					translator.PushSLGGameRecycleType(L, SLGGame.RecycleType.HeroRebirth);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "EquipmentDecomposition"))
				{
					translator.PushSLGGameRecycleType(L, SLGGame.RecycleType.EquipmentDecomposition);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "TreasureDecomposition"))
				{
					translator.PushSLGGameRecycleType(L, SLGGame.RecycleType.TreasureDecomposition);
				}
				else
				{
					// Unknown names are rejected with a Lua error.
					return LuaAPI.luaL_error(L, "invalid string for SLGGame.RecycleType!");
				}
            }
            else
            {
                // Anything other than a number or a string is rejected here.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RecycleType! Expect number or string, got + " + lua_type);
            }
            
            // The single pushed enum value is the call's result.
            return 1;
        }
    }

    /// <summary>
    /// Lua-side wrapper for SLGGame.UGUISide, which exposes nine position members and a converter.
    /// </summary>
    public class SLGGameUGUISideWrap
    {
		/// <summary>
		/// Registers UGUISide in state L in the same two-phase way as the other enums.
		/// </summary>
		public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(SLGGame.UGUISide), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(SLGGame.UGUISide), L, translator, null, null, null, null, null);

			// The 10 is the nine side and corner members plus __CastFrom.
			Utils.BeginClassRegister(typeof(SLGGame.UGUISide), L, null, 10, 0, 0);
			Utils.RegisterObject(L, translator, -4, "Bottom", SLGGame.UGUISide.Bottom);
			Utils.RegisterObject(L, translator, -4, "BottomLeft", SLGGame.UGUISide.BottomLeft);
			Utils.RegisterObject(L, translator, -4, "BottomRight", SLGGame.UGUISide.BottomRight);
			Utils.RegisterObject(L, translator, -4, "Left", SLGGame.UGUISide.Left);
			Utils.RegisterObject(L, translator, -4, "Center", SLGGame.UGUISide.Center);
			Utils.RegisterObject(L, translator, -4, "Right", SLGGame.UGUISide.Right);
			Utils.RegisterObject(L, translator, -4, "Top", SLGGame.UGUISide.Top);
			Utils.RegisterObject(L, translator, -4, "TopLeft", SLGGame.UGUISide.TopLeft);
			Utils.RegisterObject(L, translator, -4, "TopRight", SLGGame.UGUISide.TopRight);
			Utils.RegisterFunc(L, -4, "__CastFrom", _CreateSLGGameUGUISide);

			Utils.EndClassRegister(typeof(SLGGame.UGUISide), L, translator);
		}

        static XLua.LuaDLL.lua_CSFunction castFromFunction;

        /// <summary>
        /// Converts argument 1 into a UGUISide, taking either a number or a member name.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _CreateSLGGameUGUISide(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
				// Integers are cast as they are, so any number is accepted as a UGUISide.
				translator.PushSLGGameUGUISide(L, (SLGGame.UGUISide)LuaAPI.xlua_tointeger(L, 1));
            }
            
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // The nine names are compared in the listed order. Exact names such as "TopLeft"
                // are required, and a string matching none of the nine raises an error below.
                if (LuaAPI.xlua_is_eq_str(L, 1, "Bottom"))
				{
					translator.PushSLGGameUGUISide(L, SLGGame.UGUISide.Bottom);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "BottomLeft"))
				{
					translator.PushSLGGameUGUISide(L, SLGGame.UGUISide.BottomLeft);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "BottomRight"))
				{
					translator.PushSLGGameUGUISide(L, SLGGame.UGUISide.BottomRight);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Left"))
				{
					translator.PushSLGGameUGUISide(L, SLGGame.UGUISide.Left);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Center"))
				{
					translator.PushSLGGameUGUISide(L, SLGGame.UGUISide.Center);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Right"))
				{
					translator.PushSLGGameUGUISide(L, SLGGame.UGUISide.Right);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Top"))
				{
					translator.PushSLGGameUGUISide(L, SLGGame.UGUISide.Top);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "TopLeft"))
				{
					translator.PushSLGGameUGUISide(L, SLGGame.UGUISide.TopLeft);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "TopRight"))
				{
					translator.PushSLGGameUGUISide(L, SLGGame.UGUISide.TopRight);
				}
				else
				{
					// A string that names no UGUISide member raises a Lua error.
					return LuaAPI.luaL_error(L, "invalid string for SLGGame.UGUISide!");
				}
            }
            else
            {
                // Anything other than a number or a string ends the call with this error.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.UGUISide! Expect number or string, got + " + lua_type);
            }
            
            // One result, the UGUISide value, is returned to Lua.
            return 1;
        }
    }

    /// <summary>
    /// Lua-side wrapper for SLGGame.ArtifactViewType, which exposes three members and a converter.
    /// </summary>
    public class SLGGameArtifactViewTypeWrap
    {
		/// <summary>
		/// Builds the ArtifactViewType class table, with an empty instance side and four class
		/// entries.
		/// </summary>
		public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(SLGGame.ArtifactViewType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(SLGGame.ArtifactViewType), L, translator, null, null, null, null, null);

			// The 4 is None, Force and Upgrade plus __CastFrom.
			Utils.BeginClassRegister(typeof(SLGGame.ArtifactViewType), L, null, 4, 0, 0);
			Utils.RegisterObject(L, translator, -4, "None", SLGGame.ArtifactViewType.None);
			Utils.RegisterObject(L, translator, -4, "Force", SLGGame.ArtifactViewType.Force);
			Utils.RegisterObject(L, translator, -4, "Upgrade", SLGGame.ArtifactViewType.Upgrade);
			Utils.RegisterFunc(L, -4, "__CastFrom", _CreateSLGGameArtifactViewType);

			Utils.EndClassRegister(typeof(SLGGame.ArtifactViewType), L, translator);
		}

        static XLua.LuaDLL.lua_CSFunction castFromFunction;

        /// <summary>
        /// Converts argument 1 into an ArtifactViewType, or raises a Lua error if the input cannot
        /// be converted.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _CreateSLGGameArtifactViewType(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
				// The integer cast does not check the value, so numbers with no named member pass
				// through.
				translator.PushSLGGameArtifactViewType(L, (SLGGame.ArtifactViewType)LuaAPI.xlua_tointeger(L, 1));
            }
            
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // The three names are tested in order, and only an exact match produces a value.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
				{
					translator.PushSLGGameArtifactViewType(L, SLGGame.ArtifactViewType.None);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Force"))
				{
					translator.PushSLGGameArtifactViewType(L, SLGGame.ArtifactViewType.Force);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Upgrade"))
				{
					translator.PushSLGGameArtifactViewType(L, SLGGame.ArtifactViewType.Upgrade);
				}
				else
				{
					// Unknown names raise a Lua error.
					return LuaAPI.luaL_error(L, "invalid string for SLGGame.ArtifactViewType!");
				}
            }
            else
            {
                // Arguments of any other Lua type fail here, with the received type included in
                // the message.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.ArtifactViewType! Expect number or string, got + " + lua_type);
            }
            
            // Reports the one pushed ArtifactViewType as the result.
            return 1;
        }
    }


}
