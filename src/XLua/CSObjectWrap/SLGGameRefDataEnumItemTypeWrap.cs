// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RefData.EnumItemType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameRefDataEnumItemTypeWrap
    {
        /// <summary>
        /// Registers EnumItemType for Lua: an instance side with no members, then a class table
        /// carrying every item type by name, plus __CastFrom. The translator found for L is the one
        /// that later pushes values for this state.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Zero metamethods, methods, getters and setters: a value of this type gets no members
            // from this wrap on the Lua side.
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumItemType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumItemType), L, translator, null, null, null, null, null);
            // The 50 counts the 49 values registered below plus __CastFrom. Adding or removing a
            // value means changing this count, the RegisterObject list and the string chain in
            // __CastFrom together.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumItemType), L, null, 50, 0, 0);
            // Each name is stored on the class table at Utils.CLS_IDX, so Lua reads
            // EnumItemType.Gold as a field. These calls must stay between BeginClassRegister and
            // EndClassRegister.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.RefData.EnumItemType.None);
            // The registration order here matches the test order in __CastFrom, which makes it
            // easy to check the two lists against each other when editing.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WarToken", SLGGame.RefData.EnumItemType.WarToken);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HeroCardShard", SLGGame.RefData.EnumItemType.HeroCardShard);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HeroCard", SLGGame.RefData.EnumItemType.HeroCard);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Hero", SLGGame.RefData.EnumItemType.Hero);
            // Gold, GoldItem, Gold_S, GoldBundle and GoldS are five separate members with five
            // separate entries. A Lua name must be spelled exactly as registered to find the right
            // one.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Gold", SLGGame.RefData.EnumItemType.Gold);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GoldItem", SLGGame.RefData.EnumItemType.GoldItem);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ResBundle", SLGGame.RefData.EnumItemType.ResBundle);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GiftBundle", SLGGame.RefData.EnumItemType.GiftBundle);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RecoverPotion", SLGGame.RefData.EnumItemType.RecoverPotion);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Energy", SLGGame.RefData.EnumItemType.Energy);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HuntToken", SLGGame.RefData.EnumItemType.HuntToken);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Diamond", SLGGame.RefData.EnumItemType.Diamond);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PubRefresh", SLGGame.RefData.EnumItemType.PubRefresh);
            // GuildExp, GuildLiveness, GuildContribution and, further down, GuildCurrency are four
            // separate fields, not one grouped value.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GuildExp", SLGGame.RefData.EnumItemType.GuildExp);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GuildLiveness", SLGGame.RefData.EnumItemType.GuildLiveness);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GuildContribution", SLGGame.RefData.EnumItemType.GuildContribution);
            // The _S names sit beside their plain forms as separate members, each with its own
            // field.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Diamond_S", SLGGame.RefData.EnumItemType.Diamond_S);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Gold_S", SLGGame.RefData.EnumItemType.Gold_S);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Iron", SLGGame.RefData.EnumItemType.Iron);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Iron_S", SLGGame.RefData.EnumItemType.Iron_S);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Wood", SLGGame.RefData.EnumItemType.Wood);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Wood_S", SLGGame.RefData.EnumItemType.Wood_S);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Stone", SLGGame.RefData.EnumItemType.Stone);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Stone_S", SLGGame.RefData.EnumItemType.Stone_S);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ExpStive", SLGGame.RefData.EnumItemType.ExpStive);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Grain", SLGGame.RefData.EnumItemType.Grain);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Grain_S", SLGGame.RefData.EnumItemType.Grain_S);
            // Registration order sets no numeric values. Each field holds whatever value its enum
            // member has, so reordering these lines changes nothing in Lua.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WoundedSoldiers", SLGGame.RefData.EnumItemType.WoundedSoldiers);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Soldiers", SLGGame.RefData.EnumItemType.Soldiers);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RusePoint", SLGGame.RefData.EnumItemType.RusePoint);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TalentPoint", SLGGame.RefData.EnumItemType.TalentPoint);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GuildCurrency", SLGGame.RefData.EnumItemType.GuildCurrency);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Medal", SLGGame.RefData.EnumItemType.Medal);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Feats", SLGGame.RefData.EnumItemType.Feats);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SpeedUp", SLGGame.RefData.EnumItemType.SpeedUp);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BuffEffect", SLGGame.RefData.EnumItemType.BuffEffect);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EquipChip", SLGGame.RefData.EnumItemType.EquipChip);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Rune", SLGGame.RefData.EnumItemType.Rune);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MarchSpeedUp", SLGGame.RefData.EnumItemType.MarchSpeedUp);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RandomMoveRoll", SLGGame.RefData.EnumItemType.RandomMoveRoll);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Equip", SLGGame.RefData.EnumItemType.Equip);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SeniorMoveRoll", SLGGame.RefData.EnumItemType.SeniorMoveRoll);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Artifact", SLGGame.RefData.EnumItemType.Artifact);
            // speedMarch keeps its lower-case first letter, so Lua must read
            // EnumItemType.speedMarch. It is a different name from MarchSpeedUp, registered above.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "speedMarch", SLGGame.RefData.EnumItemType.speedMarch);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GoldBundle", SLGGame.RefData.EnumItemType.GoldBundle);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "VipExp", SLGGame.RefData.EnumItemType.VipExp);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TeamExp", SLGGame.RefData.EnumItemType.TeamExp);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GoldS", SLGGame.RefData.EnumItemType.GoldS);
            // __CastFrom is the last class entry and the 50th counted.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            // Closes the class table; nothing may be registered on it after this call.
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumItemType), L, translator);
        }

        /// <summary>
        /// Lets native Lua invoke this static callback, which ahead-of-time builds require.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            // The translator for this Lua state does every push below.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only argument 1 is inspected; any extra arguments are ignored.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // A number is cast straight to EnumItemType with no range check: 1000 yields an
                // EnumItemType holding 1000, even if no listed member has that value.
                translator.PushSLGGameRefDataEnumItemType(L, (SLGGame.RefData.EnumItemType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // The string path tests all 49 names one after another in registration order, so a
                // name near the end, such as GoldS, runs through 48 failed comparisons first.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WarToken"))
                {
                    // Each branch pushes exactly one value and then leaves the chain, so the
                    // shared return 1 after the if statement covers every match.
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.WarToken);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HeroCardShard"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.HeroCardShard);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HeroCard"))
                {
                    // xlua_is_eq_str compares the whole string, so the order of these tests does
                    // not matter: HeroCard is not caught by the HeroCardShard test above, nor Hero
                    // by either of them.
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.HeroCard);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Hero"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.Hero);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Gold"))
                {
                    // The same holds for Gold: an argument of "GoldItem" or "Gold_S" fails this
                    // test and reaches its own branch further down.
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.Gold);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GoldItem"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.GoldItem);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ResBundle"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.ResBundle);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GiftBundle"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.GiftBundle);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RecoverPotion"))
                {
                    // A call to __CastFrom with "RecoverPotion" reaches this branch after nine
                    // failed tests and pushes EnumItemType.RecoverPotion.
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.RecoverPotion);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Energy"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.Energy);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HuntToken"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.HuntToken);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Diamond"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.Diamond);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PubRefresh"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.PubRefresh);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GuildExp"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.GuildExp);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GuildLiveness"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.GuildLiveness);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GuildContribution"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.GuildContribution);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Diamond_S"))
                {
                    // Diamond_S is matched separately from Diamond above; each _S name pushes its
                    // own member.
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.Diamond_S);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Gold_S"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.Gold_S);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Iron"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.Iron);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Iron_S"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.Iron_S);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Wood"))
                {
                    // Wood, Iron, Stone and Grain each appear with and without _S, giving paired
                    // branches. A new pair needs both RegisterObject lines and both branches here.
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.Wood);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Wood_S"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.Wood_S);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Stone"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.Stone);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Stone_S"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.Stone_S);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ExpStive"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.ExpStive);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Grain"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.Grain);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Grain_S"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.Grain_S);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WoundedSoldiers"))
                {
                    // WoundedSoldiers and Soldiers are distinct names with distinct branches.
                    // Testing the longer one first changes nothing, since matches are whole
                    // strings.
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.WoundedSoldiers);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Soldiers"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.Soldiers);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RusePoint"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.RusePoint);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "TalentPoint"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.TalentPoint);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GuildCurrency"))
                {
                    // GuildCurrency comes after the resource names in the chain, so a call with it
                    // fails all 32 earlier tests before matching.
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.GuildCurrency);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Medal"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.Medal);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Feats"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.Feats);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SpeedUp"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.SpeedUp);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BuffEffect"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.BuffEffect);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EquipChip"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.EquipChip);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Rune"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.Rune);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MarchSpeedUp"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.MarchSpeedUp);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RandomMoveRoll"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.RandomMoveRoll);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Equip"))
                {
                    // Equip and EquipChip are separate tests; an "Equip" argument reaching this
                    // branch has already failed the EquipChip test above.
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.Equip);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SeniorMoveRoll"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.SeniorMoveRoll);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Artifact"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.Artifact);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "speedMarch"))
                {
                    // The name is matched as registered, speedMarch; MarchSpeedUp above is a
                    // separate member.
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.speedMarch);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GoldBundle"))
                {
                    // A call with "GoldBundle" fails the earlier Gold and GoldItem tests before
                    // matching here.
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.GoldBundle);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "VipExp"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.VipExp);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "TeamExp"))
                {
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.TeamExp);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GoldS"))
                {
                    // GoldS is the last name tried. It differs from Gold_S by the underscore and
                    // maps to its own member.
                    translator.PushSLGGameRefDataEnumItemType(L, SLGGame.RefData.EnumItemType.GoldS);
                }
                else
                {
                    // A string that equals none of the 49 names raises this Lua error. luaL_error
                    // does not return normally, so this return only satisfies C#, and nothing is
                    // pushed.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumItemType!");
                }
            }
            else
            {
                // Any argument that is neither a number nor a string, nil and tables included,
                // raises an error whose message ends with the Lua type found.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumItemType! Expect number or string, got + " + lua_type);
            }
            // One result, the pushed EnumItemType, is reported to Lua.
            return 1;
        }
    }
}
