/*
 * Wraps IsDistanceInAttackRange for Lua with a constructor that takes no arguments and a single
 * OnUpdate method. A call on the class table goes to __CreateInstance. obj:OnUpdate() goes to
 * _m_OnUpdate, which runs the C# method and returns its TaskStatus as one value.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using BehaviorDesigner.Runtime.Tasks;

    public class IsDistanceInAttackRangeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(IsDistanceInAttackRange);
            // One method and no properties or metamethods are declared, matching the one
            // RegisterFunc call.
            Utils.BeginObjectRegister(type, L, objectTranslator, 0, 1, 0, 0, -1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnUpdate", _m_OnUpdate);
            Utils.EndObjectRegister(type, L, objectTranslator, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, objectTranslator);
        }

        /// <summary>
        /// Lets the static method be passed as a native Lua callback when code is compiled ahead of
        /// time.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                // Only a bare call, with the class table as the sole stack value, creates an
                // instance.
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    IsDistanceInAttackRange obj = new IsDistanceInAttackRange();
                    objectTranslator.Push(L, obj);
                    return 1;
                }
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to IsDistanceInAttackRange constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnUpdate(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                IsDistanceInAttackRange objAsClass = (IsDistanceInAttackRange) objectTranslator.FastGetCSObj(L, 1);
                TaskStatus status = objAsClass.OnUpdate();
                // The translator converts and pushes the status; the 1 returned tells Lua to take
                // that single value.
                objectTranslator.Push(L, status);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }
    }
}
