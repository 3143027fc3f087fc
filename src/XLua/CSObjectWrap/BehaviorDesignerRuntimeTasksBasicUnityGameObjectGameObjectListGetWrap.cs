/*
 * Binds the GameObjectListGet task to Lua through xLua. __Register installs two methods, plus a
 * getter and a setter for each of the three shared fields, then gives the class table a
 * no-argument constructor. Each callback resolves the ObjectTranslator for the calling Lua state,
 * takes the task from stack slot 1 and does one member access. Values cross through the
 * translator's Push and GetObject. The return value tells Lua how many results were pushed, and
 * any C# exception becomes a Lua error carrying the exception text.
 */
using System;
using XLua;
using BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject;
namespace XLua.CSObjectWrap
{
    public class BehaviorDesignerRuntimeTasksBasicUnityGameObjectGameObjectListGetWrap 
    {
        public static void __Register(System.IntPtr L)
        {
			// The translator is tied to this Lua state, and every callback repeats the lookup
			// because it gets only the state pointer.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.GameObjectListGet);
			// The 2, 3, 3 counts correspond to the two methods, three getters and three setters
			// registered before EndObjectRegister, and must change with them.
			Utils.BeginObjectRegister(type, L, translator, 0, 2, 3, 3, -1);
            
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnUpdate", _m_OnUpdate);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnReset", _m_OnReset);
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "index", _g_get_index);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "list", _g_get_list);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "storeValue", _g_get_storeValue);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "index", _s_set_index);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "list", _s_set_list);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "storeValue", _s_set_storeValue);
            
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

			// Only the constructor goes on the class table, so no static members are registered.
			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
			Utils.EndClassRegister(type, L, translator);
        }

        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// Construction needs exactly one value on the stack. Any other count skips to the
				// invalid-arguments error below.
				if(LuaDLL.Lua.lua_gettop(L) == 1)
				{
					
					BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.GameObjectListGet gen_ret = new BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.GameObjectListGet();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			}
            catch(System.Exception gen_e) {
                // Turning the exception into a Lua error keeps it from crossing into the native
                // Lua caller. The message includes the exception's ToString output.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the stack count is not one, and raises a Lua error with this fixed
            // message.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.GameObjectListGet constructor!");
            
        }
        
		
        
		
        
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnUpdate(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // The receiver comes from slot 1. A value of another type makes the cast throw,
                // which the catch reports.
                BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.GameObjectListGet gen_to_be_invoked = (BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.GameObjectListGet)translator.FastGetCSObj(L, 1);
            
            
                
                    // The TaskStatus result is pushed through the translator, and the callback
                    // reports one result to Lua.
                    BehaviorDesigner.Runtime.Tasks.TaskStatus gen_ret = gen_to_be_invoked.OnUpdate(  );
                    translator.Push(L, gen_ret);
                    
                    
                    return 1;
                
        } catch(System.Exception gen_e) {
            return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnReset(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.GameObjectListGet gen_to_be_invoked = (BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.GameObjectListGet)translator.FastGetCSObj(L, 1);
            
            
                
                    // OnReset returns nothing, so nothing is pushed and the result count is zero.
                    gen_to_be_invoked.OnReset(  );
                    
                    
                    return 0;
                
        } catch(System.Exception gen_e) {
            return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_index(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.GameObjectListGet gen_to_be_invoked = (BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.GameObjectListGet)translator.FastGetCSObj(L, 1);
                // The SharedInt field goes through the translator's general Push, not a number
                // push, so Lua receives the SharedInt value rather than a plain integer.
                translator.Push(L, gen_to_be_invoked.index);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_list(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.GameObjectListGet gen_to_be_invoked = (BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.GameObjectListGet)translator.FastGetCSObj(L, 1);
                // The SharedGameObjectList field is pushed the same way, as one translated value.
                translator.Push(L, gen_to_be_invoked.list);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
		
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_storeValue(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.GameObjectListGet gen_to_be_invoked = (BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.GameObjectListGet)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.storeValue);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_index(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.GameObjectListGet gen_to_be_invoked = (BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.GameObjectListGet)translator.FastGetCSObj(L, 1);
                // Slot 2 is converted to SharedInt by the translator and cast. A value that cannot
                // become a SharedInt throws into the catch, and the field keeps its old value.
                gen_to_be_invoked.index = (BehaviorDesigner.Runtime.SharedInt)translator.GetObject(L, 2, typeof(BehaviorDesigner.Runtime.SharedInt));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Setters leave no results, so they return zero.
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_list(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.GameObjectListGet gen_to_be_invoked = (BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.GameObjectListGet)translator.FastGetCSObj(L, 1);
                // Same pattern as the index setter, with slot 2 converted to SharedGameObjectList.
                gen_to_be_invoked.list = (BehaviorDesigner.Runtime.SharedGameObjectList)translator.GetObject(L, 2, typeof(BehaviorDesigner.Runtime.SharedGameObjectList));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_storeValue(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.GameObjectListGet gen_to_be_invoked = (BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.GameObjectListGet)translator.FastGetCSObj(L, 1);
                // Slot 2 is converted to SharedGameObject before assignment, and a failed
                // conversion or cast is reported as a Lua error.
                gen_to_be_invoked.storeValue = (BehaviorDesigner.Runtime.SharedGameObject)translator.GetObject(L, 2, typeof(BehaviorDesigner.Runtime.SharedGameObject));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
    }
}
