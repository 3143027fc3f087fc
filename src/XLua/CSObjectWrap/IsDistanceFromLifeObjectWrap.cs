/*
 * Gives Lua access to IsDistanceFromLifeObject: a no-argument constructor on the class table, an
 * OnUpdate method returning TaskStatus, and a Mate property of type SharedBool with a getter and
 * setter. __Register must run for a Lua state before these callbacks can be reached there, and
 * every callback starts by finding that state's ObjectTranslator. Errors come back to Lua as
 * messages holding the exception text.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using BehaviorDesigner.Runtime;
    using BehaviorDesigner.Runtime.Tasks;

    public class IsDistanceFromLifeObjectWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(IsDistanceFromLifeObject);
            // The counts declare one method, one getter and one setter: the three RegisterFunc
            // calls that follow.
            Utils.BeginObjectRegister(type, L, objectTranslator, 0, 1, 1, 1, -1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnUpdate", _m_OnUpdate);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Mate", _g_get_Mate);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Mate", _s_set_Mate);
            Utils.EndObjectRegister(type, L, objectTranslator, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, objectTranslator);
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                // For example, IsDistanceFromLifeObject() in Lua leaves only the class table (top
                // 1) and builds a new object. Passing any argument raises the invalid-arguments
                // error.
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    IsDistanceFromLifeObject obj = new IsDistanceFromLifeObject();
                    objectTranslator.Push(L, obj);
                    return 1;
                }
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to IsDistanceFromLifeObject constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnUpdate(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds the instance the method runs on; the cast throws for any other
                // type.
                IsDistanceFromLifeObject objAsClass = (IsDistanceFromLifeObject) objectTranslator.FastGetCSObj(L, 1);
                TaskStatus status = objAsClass.OnUpdate();
                objectTranslator.Push(L, status);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_Mate(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                IsDistanceFromLifeObject objAsClass = (IsDistanceFromLifeObject) objectTranslator.FastGetCSObj(L, 1);
                // Pushes the Mate reference as one Lua value. An exception here returns through
                // the catch instead of the count of 1.
                objectTranslator.Push(L, objAsClass.Mate);
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_Mate(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                IsDistanceFromLifeObject objAsClass = (IsDistanceFromLifeObject) objectTranslator.FastGetCSObj(L, 1);
                // The new value comes from slot 2 and must convert to SharedBool; the setter then
                // returns 0 results.
                objAsClass.Mate = (SharedBool) objectTranslator.GetObject(L, 2, typeof(SharedBool));
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }
    }
}
