/*
 * Exposes the instance methods EnergyToSpeed, CrabStorage and SmartSelectRival, plus a no-argument
 * constructor, of Formula to Lua scripts through xLua. __Register puts the three method stubs into
 * the object's method table and __CreateInstance into the class table. Each stub takes the target
 * object from stack slot 1 and the remaining arguments by position. It calls the C# method and
 * pushes its single float result back. Any C# exception thrown on that path is turned into a Lua
 * error carrying the exception text.
 */
using System;
using XLua;
using RealStatePtr = System.IntPtr;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    public class FormulaWrap 
    {
        public FormulaWrap()
		{
			
		}
		
		
        
        public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Formula);
			// The 3 here matches the three RegisterFunc calls below, so adding or removing a
			// method means changing both.
			Utils.BeginObjectRegister(type, L, translator, 0, 3, 0, 0, -1);
			
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "EnergyToSpeed", _m_EnergyToSpeed );
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CrabStorage", _m_CrabStorage );
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SmartSelectRival", _m_SmartSelectRival );
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // __CreateInstance becomes the class's constructor, so calling Formula from Lua
		    // reaches it.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
			Utils.EndClassRegister(type, L, translator);
        }
		
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                // Only a stack of exactly one value creates an object; any other count skips this
                // block and ends in the invalid-arguments error below.
                if(LuaAPI.lua_gettop(L) == 1)
                {
					
					Formula __cl_gen_ret = new Formula();
					translator.Push(L, __cl_gen_ret);
				    
					return 1;
				}
				
			} catch(System.Exception e) {
				// luaL_error raises a Lua error, so the Lua caller receives the C# exception
				// message instead of a return value.
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return LuaAPI.luaL_error(L, "invalid arguments to Formula constructor!");
            
        }
		
		
		
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_EnergyToSpeed(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                
                    // Slot 1 holds the object in a colon call such as obj:EnergyToSpeed(x); if
                    // that slot holds another type, the cast throws and the catch reports it as a
                    // Lua error.
                    Formula gen_to_be_invoked = (Formula)translator.FastGetCSObj(L, 1);
                    
                        // lua_tonumber gives 0 for a value it cannot convert, so a non-numeric
                        // argument reaches EnergyToSpeed as 0 rather than failing. The double is
                        // then narrowed to float.
                        float _checkValue = (float)LuaAPI.lua_tonumber(L, 2);
                        
                    
                    
                        float gen_ret = gen_to_be_invoked.EnergyToSpeed( _checkValue );
                        LuaAPI.lua_pushnumber(L, gen_ret);
                    
                    
                    
                    return 1;
                
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CrabStorage(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                
                    Formula gen_to_be_invoked = (Formula)translator.FastGetCSObj(L, 1);
                    
                        // Arguments are read strictly by position 2 to 4, so their order in the
                        // Lua call must match coeff, beta, b.
                        float _coeff = (float)LuaAPI.lua_tonumber(L, 2);
                        
                    
                        float _beta = (float)LuaAPI.lua_tonumber(L, 3);
                        
                    
                        float _b = (float)LuaAPI.lua_tonumber(L, 4);
                        
                    
                    
                        float gen_ret = gen_to_be_invoked.CrabStorage( _coeff, _beta, _b );
                        LuaAPI.lua_pushnumber(L, gen_ret);
                    
                    
                    
                    return 1;
                
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SmartSelectRival(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                
                    Formula gen_to_be_invoked = (Formula)translator.FastGetCSObj(L, 1);
                    
                        float _idx = (float)LuaAPI.lua_tonumber(L, 2);
                        
                    
                        float _distanceFromRT = (float)LuaAPI.lua_tonumber(L, 3);
                        
                    
                        float _distanceFromDRT = (float)LuaAPI.lua_tonumber(L, 4);
                        
                    
                        float _prawnSeaCucumber = (float)LuaAPI.lua_tonumber(L, 5);
                        
                    
                        // This is the only argument read as an integer; the others are floats
                        // apart from slot 7.
                        int _avoidelymaticSquid = LuaAPI.xlua_tointeger(L, 6);
                        
                    
                        // Lua truthiness applies, so only nil or false gives false; a Lua 0 gives
                        // true.
                        bool _multipleElephantSeals = LuaAPI.lua_toboolean(L, 7);
                        
                    
                        float _r2maxs = (float)LuaAPI.lua_tonumber(L, 8);
                        
                    
                    
                        float gen_ret = gen_to_be_invoked.SmartSelectRival( _idx, _distanceFromRT, _distanceFromDRT, _prawnSeaCucumber, _avoidelymaticSquid, _multipleElephantSeals, _r2maxs );
                        // Exactly one value is pushed, matching the return of 1 below.
                        LuaAPI.lua_pushnumber(L, gen_ret);
                    
                    
                    
                    return 1;
                
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
		
		
		
		
    }
}
