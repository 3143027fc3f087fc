/*
 * Lets Lua create IsDropPositionValid objects and call their OnUpdate, which returns a TaskStatus.
 * Both entry points get the ObjectTranslator for the calling state and report C# exceptions to Lua
 * as errors holding the exception text.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using BehaviorDesigner.Runtime.Tasks;

    public class IsDropPositionValidWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(IsDropPositionValid);
            // Declares one method and no getters or setters, the same number registered below.
            Utils.BeginObjectRegister(type, L, objectTranslator, 0, 1, 0, 0, -1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnUpdate", _m_OnUpdate);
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
                // Top 1 means the class table alone. Any argument, such as
                // IsDropPositionValid(true), makes top 2 and ends in the invalid-arguments error.
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    IsDropPositionValid obj = new IsDropPositionValid();
                    objectTranslator.Push(L, obj);
                    return 1;
                }
            }
            catch (Exception exception)
            {
                // Exceptions from the constructor or from Push are reported here as Lua errors
                // with the full exception text.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to IsDropPositionValid constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnUpdate(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 must be an IsDropPositionValid instance, or the cast throws and the catch
                // raises a Lua error.
                IsDropPositionValid objAsClass = (IsDropPositionValid) objectTranslator.FastGetCSObj(L, 1);
                TaskStatus status = objAsClass.OnUpdate();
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
