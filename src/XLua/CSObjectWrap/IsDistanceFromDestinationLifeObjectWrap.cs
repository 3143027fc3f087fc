/*
 * Binds IsDistanceFromDestinationLifeObject for Lua: OnUpdate as a method, Mate as a readable and
 * writable property, and a no-argument constructor on the class table. The getter and setter both
 * read the instance from slot 1, and the setter also reads the new value from slot 2 and converts
 * it to SharedBool. Any exception is caught and raised in Lua as an error message.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using BehaviorDesigner.Runtime;
    using BehaviorDesigner.Runtime.Tasks;

    public class IsDistanceFromDestinationLifeObjectWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(IsDistanceFromDestinationLifeObject);
            // 0, 1, 1, 1 are the metamethod, method, getter and setter counts. Adding a member to
            // the RegisterFunc list below means raising the matching count.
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
                // A Lua call on the class table supplies the table as the first value, so a top of
                // 1 is a call with no arguments.
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    IsDistanceFromDestinationLifeObject obj = new IsDistanceFromDestinationLifeObject();
                    objectTranslator.Push(L, obj);
                    return 1;
                }
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to IsDistanceFromDestinationLifeObject constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnUpdate(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                IsDistanceFromDestinationLifeObject objAsClass = (IsDistanceFromDestinationLifeObject) objectTranslator.FastGetCSObj(L, 1);
                // OnUpdate runs directly on the C# instance, and its TaskStatus is pushed as the
                // single result.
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
                IsDistanceFromDestinationLifeObject objAsClass = (IsDistanceFromDestinationLifeObject) objectTranslator.FastGetCSObj(L, 1);
                // The getter leaves one value, the Mate SharedBool, and the return after the try
                // reports that count.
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
                IsDistanceFromDestinationLifeObject objAsClass = (IsDistanceFromDestinationLifeObject) objectTranslator.FastGetCSObj(L, 1);
                // Slot 2 is the right-hand side of obj.Mate = v. If the translator yields a value
                // of another type, the cast throws and Mate is left unchanged.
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
