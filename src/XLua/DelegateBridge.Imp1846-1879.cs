/*
 * Each method runs one Lua function, the one held by luaReference, as the body of a typed C#
 * delegate. It takes the environment lock and pushes the error handler, then the function. It then
 * moves each C# argument onto the Lua stack and runs lua_pcall. A non-zero status becomes a C#
 * exception; otherwise the single result, if the signature has one, is converted. On success the
 * stack is trimmed back to its height on entry. All methods share one Lua state (luaEnv.rawL), one
 * translator and the two registry references, so they depend on the lock and on returning the
 * stack to the height they found. They differ only in parameter count, the push call chosen per
 * parameter and the read call chosen for the return type.
 */
using System;
using System.Collections.Generic;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with one argument and one result. The result comes back through
        /// translator.Get with an out parameter, which fills the enum from the result slot; a class
        /// result would be read with GetObject instead.
        /// </summary>
        public SLGGame.RefData.EnumScienceType __Gen_Delegate_Imp1846(object p0)
        {
            // The Lua state is shared and has a single stack. The index arithmetic below assumes
            // no other thread pushes or pops between load_error_func and lua_settop, and the lock
            // guarantees that.
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                // errFunc is the stack index of the handler that load_error_func has just pushed,
                // and every later index is relative to it. With 3 values already on the stack, the
                // handler sits at 4, so errFunc is 4.
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                // The function must sit directly below its arguments for lua_pcall, so it is
                // pushed before p0. In the example it lands at errFunc + 1 = 5, and p0 then lands
                // at 6.
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                // nargs 1 matches the single push. With nresults 1, Lua pads with nil when the
                // function returns nothing and drops any extra values. The function and its
                // argument are replaced by the result, which lands at errFunc + 1: slot 5 in the
                // example. On error, the handler at errFunc processes the message first.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.RefData.EnumScienceType ret;
                // The result must be read before the next line, because lua_settop discards the
                // slot that holds it.
                translator.Get(L, errFunc + 1, out ret);
                // Restores the height found on entry. In the example, errFunc is 4, so settop(3)
                // removes both the result at 5 and the handler at 4.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return ret;
            }
        }
        
        /// <summary>
        /// The enum is pushed by a pusher made for that enum type rather than by PushAny. With a
        /// height of 3 on entry: handler at 4, function at 5, p0 at 6, p1 at 7. lua_pcall consumes
        /// slots 5 to 7 and leaves the result at 5.
        /// </summary>
        public WCGGSpriteIndex __Gen_Delegate_Imp1847(object p0, SLGGame.RefData.EnumArmyKindType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumArmyKindType(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // GetObject returns object, and the explicit cast turns it into the declared
                // return type. If the conversion yields an object of some other type, the cast
                // throws InvalidCastException.
                WCGGSpriteIndex __gen_ret = (WCGGSpriteIndex)translator.GetObject(L, errFunc + 1, typeof(WCGGSpriteIndex));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same arguments and push order as the previous method; only the result handling differs,
        /// reading text from the result slot.
        /// </summary>
        public string __Gen_Delegate_Imp1848(object p0, SLGGame.RefData.EnumArmyKindType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumArmyKindType(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Read while the result is still at errFunc + 1. After the settop on the next line
                // that slot no longer belongs to this call.
                string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same call shape as the previous two methods; the result is read as a Lua integer.
        /// </summary>
        public int __Gen_Delegate_Imp1849(object p0, SLGGame.RefData.EnumArmyKindType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumArmyKindType(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // If the Lua function returned nothing, this slot holds the nil that lua_pcall
                // padded in, not a leftover value from earlier on the stack.
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three arguments. The push order, object then int then enum, is the parameter order the
        /// Lua function sees. The int goes through xlua_pushinteger, not the translator.
        /// </summary>
        public WCGGSpriteIndex __Gen_Delegate_Imp1850(object p0, int p1, SLGGame.RefData.EnumArmyKindType p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                translator.PushSLGGameRefDataEnumArmyKindType(L, p2);
                
                // nargs 3 counts p0, p1 and p2. Entry height 3 gives handler 4, function 5 and
                // arguments 6 to 8. The call pops 5 to 8 and leaves one value at 5.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                WCGGSpriteIndex __gen_ret = (WCGGSpriteIndex)translator.GetObject(L, errFunc + 1, typeof(WCGGSpriteIndex));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The enum comes second and the int third, the reverse of the previous method. The Lua
        /// side therefore receives the enum as its second argument. The enum result is read through
        /// the out overload of Get.
        /// </summary>
        public SLGGame.RefData.EnumAttribute __Gen_Delegate_Imp1851(object p0, SLGGame.RefData.EnumArmyKindType p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumArmyKindType(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.RefData.EnumAttribute ret;
                translator.Get(L, errFunc + 1, out ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return ret;
            }
        }
        
        /// <summary>
        /// No return value, so nresults is 0. After the call nothing remains above the handler.
        /// With errFunc 4, the top is 4 after the call and settop(3) removes only the handler.
        /// </summary>
        public void __Gen_Delegate_Imp1852(object p0, SLGGame.RefData.SoliderDoc p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // Push is chosen here, not PushAny, because the parameter's declared type is a
                // concrete class rather than object.
                translator.Push(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// The result slot is handed to GetObject with the dictionary type, and the object returned
        /// is cast to that type. Any conversion from a Lua value to the dictionary happens inside
        /// the translator.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, int> __Gen_Delegate_Imp1853(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.Dictionary<int, int> __gen_ret = (System.Collections.Generic.Dictionary<int, int>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, int>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Both arguments are typed object, so both go through PushAny. The result is converted to
        /// the grid item class and cast.
        /// </summary>
        public SLGGame.GuiWndHospitalGridItem __Gen_Delegate_Imp1854(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.GuiWndHospitalGridItem __gen_ret = (SLGGame.GuiWndHospitalGridItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GuiWndHospitalGridItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// No return value, three arguments. The attribute enum uses its dedicated pusher, and the
        /// ActorLvl value uses the general Push. nargs 3 matches these three pushes after
        /// PushAny(p0).
        /// </summary>
        public void __Gen_Delegate_Imp1855(object p0, SLGGame.RefData.EnumAttribute p1, SLGGame.RefData.ActorLvl p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumAttribute(L, p1);
                translator.Push(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Two arguments, no result. The second value has a declared type other than object and
        /// goes through Push.
        /// </summary>
        public void __Gen_Delegate_Imp1856(object p0, SLGGame.RefData.StructAttributeType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// The passive effect enum is pushed with its own pusher. The single result is converted to
        /// the sprite index type through GetObject and a cast.
        /// </summary>
        public WCGGSpriteIndex __Gen_Delegate_Imp1857(object p0, SLGGame.RefData.EnumPassiveEffectType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumPassiveEffectType(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                WCGGSpriteIndex __gen_ret = (WCGGSpriteIndex)translator.GetObject(L, errFunc + 1, typeof(WCGGSpriteIndex));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same shape as the previous method, except that an attribute enum is the second argument.
        /// </summary>
        public WCGGSpriteIndex __Gen_Delegate_Imp1858(object p0, SLGGame.RefData.EnumAttribute p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumAttribute(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                WCGGSpriteIndex __gen_ret = (WCGGSpriteIndex)translator.GetObject(L, errFunc + 1, typeof(WCGGSpriteIndex));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The argument list matches the void three-argument attribute method above; here the
        /// result is read back as a number.
        /// </summary>
        public float __Gen_Delegate_Imp1859(object p0, SLGGame.RefData.EnumAttribute p1, SLGGame.RefData.ActorLvl p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumAttribute(L, p1);
                translator.Push(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_tonumber yields a double, and the cast narrows it to float. For example, 0.1
                // becomes the nearest float, 0.100000001490116. A Lua result of 1e40 is outside
                // float range and becomes float.PositiveInfinity.
                float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two object arguments via PushAny. The result is converted to the soldier manage item
        /// class and cast.
        /// </summary>
        public SLGGame.GuiWndSoliderManageItem __Gen_Delegate_Imp1860(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.GuiWndSoliderManageItem __gen_ret = (SLGGame.GuiWndSoliderManageItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GuiWndSoliderManageItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object and one item type enum, no result. nresults 0 leaves only the handler to pop
        /// at the end.
        /// </summary>
        public void __Gen_Delegate_Imp1861(object p0, SLGGame.RefData.EnumItemType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumItemType(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Two item type enums are pushed in order, so p1 is the Lua function's second argument and
        /// p2 its third. One boolean result.
        /// </summary>
        public bool __Gen_Delegate_Imp1862(object p0, SLGGame.RefData.EnumItemType p1, SLGGame.RefData.EnumItemType p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumItemType(L, p1);
                translator.PushSLGGameRefDataEnumItemType(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Uses Lua truthiness: only nil and false give false. A Lua return of 0 or an
                // empty string gives true. A function that returns nothing leaves the padded nil,
                // which gives false.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// An object and an int go in. The result slot is converted by GetObject to a list of ints
        /// and cast.
        /// </summary>
        public System.Collections.Generic.List<int> __Gen_Delegate_Imp1863(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<int> __gen_ret = (System.Collections.Generic.List<int>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<int>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Four arguments, pushed with three kinds of call: PushAny for the two objects, Push for
        /// the warehouse value and the enum pusher for the item type. nargs 4 matches.
        /// </summary>
        public void __Gen_Delegate_Imp1864(object p0, object p1, SLGGame.RefData.BuildingWarehouse p2, SLGGame.RefData.EnumItemType p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.Push(L, p2);
                translator.PushSLGGameRefDataEnumItemType(L, p3);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Enum in the middle, object last. PushAny handles p2 because its declared type is object.
        /// </summary>
        public void __Gen_Delegate_Imp1865(object p0, SLGGame.RefData.EnumAttribute p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumAttribute(L, p1);
                translator.PushAny(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Six arguments: five objects via PushAny and a bool via lua_pushboolean, so nargs is 6. A
        /// count of 5 would make lua_pcall take p0 as the function to call and the real function as
        /// an ordinary stack value.
        /// </summary>
        public void __Gen_Delegate_Imp1866(object p0, object p1, object p2, object p3, object p4, bool p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                LuaDLL.Lua.lua_pushboolean(L, p5);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Seven arguments: six objects and a trailing bool, hence nargs 7. No result, so only the
        /// handler is left for the final settop.
        /// </summary>
        public void __Gen_Delegate_Imp1867(object p0, object p1, object p2, object p3, object p4, object p5, bool p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                translator.PushAny(L, p5);
                LuaDLL.Lua.lua_pushboolean(L, p6);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 7, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Eight arguments. Entry height 3 gives handler 4, function 5 and arguments 6 to 13, a top
        /// of 13. lua_pcall(8) pops slots 5 to 13 and keeps nothing, and settop(3) then removes the
        /// handler.
        /// </summary>
        public void __Gen_Delegate_Imp1868(object p0, object p1, object p2, object p3, object p4, object p5, object p6, bool p7)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                translator.PushAny(L, p5);
                translator.PushAny(L, p6);
                LuaDLL.Lua.lua_pushboolean(L, p7);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 8, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// One object and a task requirement enum, pushed with that enum's own pusher. No result.
        /// </summary>
        public void __Gen_Delegate_Imp1869(object p0, SLGGame.RefData.EnumPubTaskRequire p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumPubTaskRequire(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Same arguments as the previous method. One result is converted to the sprite index type
        /// and cast.
        /// </summary>
        public WCGGSpriteIndex __Gen_Delegate_Imp1870(object p0, SLGGame.RefData.EnumPubTaskRequire p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumPubTaskRequire(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                WCGGSpriteIndex __gen_ret = (WCGGSpriteIndex)translator.GetObject(L, errFunc + 1, typeof(WCGGSpriteIndex));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same arguments again, with a text result read from errFunc + 1 before the stack is
        /// trimmed.
        /// </summary>
        public string __Gen_Delegate_Imp1871(object p0, SLGGame.RefData.EnumPubTaskRequire p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumPubTaskRequire(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two object arguments. The result is converted to the guild gift item class and cast.
        /// </summary>
        public SLGGame.GUIWndGuildGiftItem __Gen_Delegate_Imp1872(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.GUIWndGuildGiftItem __gen_ret = (SLGGame.GUIWndGuildGiftItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndGuildGiftItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The gift enum, declared outside the RefData namespace, still has its own pusher. Three
        /// arguments, no result.
        /// </summary>
        public void __Gen_Delegate_Imp1873(object p0, object p1, SLGGame.GuildGiftEnum p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushSLGGameGuildGiftEnum(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Two object arguments. The single result is converted to the city buff item class and
        /// cast.
        /// </summary>
        public SLGGame.GUIWndCityBuffItem __Gen_Delegate_Imp1874(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.GUIWndCityBuffItem __gen_ret = (SLGGame.GUIWndCityBuffItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndCityBuffItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two arguments, the second a toggle enum pushed by its dedicated pusher. Nothing is
        /// returned.
        /// </summary>
        public void __Gen_Delegate_Imp1875(object p0, SLGGame.GuildTogType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameGuildTogType(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Two object arguments. The result becomes the applied-list item class through GetObject
        /// and a cast.
        /// </summary>
        public SLGGame.GUIWndGuildApplyedListItem __Gen_Delegate_Imp1876(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.GUIWndGuildApplyedListItem __gen_ret = (SLGGame.GUIWndGuildApplyedListItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndGuildApplyedListItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same shape as the previous method, with the apply-member item class as the result type.
        /// </summary>
        public SLGGame.GUIWndGuildApplyMemberItem __Gen_Delegate_Imp1877(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.GUIWndGuildApplyMemberItem __gen_ret = (SLGGame.GUIWndGuildApplyMemberItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndGuildApplyMemberItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three arguments, the last a toggle enum pushed by its own pusher. nresults 0.
        /// </summary>
        public void __Gen_Delegate_Imp1878(object p0, object p1, SLGGame.NoneGuildTogType p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushSLGGameNoneGuildTogType(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Two arguments, the second pushed with Push by its declared type. The call keeps no
        /// result, so the final settop removes only the handler.
        /// </summary>
        public void __Gen_Delegate_Imp1879(object p0, SLGGame.RefData.CityScienceTypeDoc p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
    }
}
