/*
 * Exposes SDK to Lua: __Register fills xLua's per-type tables with static callbacks, so Lua can
 * construct an SDK, call its seven purchase-related methods and read or write the static string
 * kProductIDConsumable. Each callback looks up the ObjectTranslator bound to the Lua state L and
 * reads its arguments from fixed stack slots. It then calls the C# member, pushes any result and
 * returns how many values it pushed. Instance callbacks expect the SDK in slot 1 and their
 * arguments from slot 2 on, as a Lua colon call supplies them. A C# exception becomes a Lua error
 * instead of crossing the native boundary.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;

    public class SDKWrap
    {
        /// <summary>
        /// MonoPInvokeCallback lets the Lua runtime call this static method through a native
        /// function pointer on ahead-of-time compiled platforms. Construction succeeds only when
        /// the stack holds exactly one value, the slot the class call itself occupies. Any extra
        /// Lua argument falls through to the invalid-arguments error, since only the no-argument
        /// form is bound.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    SDK obj = new SDK();
                    translator.Push(L, (object)obj);
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                // The whole exception, stack trace included, goes into the message, so a C#
                // failure shows up in full on the Lua side.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to SDK constructor!");
        }

        /// <summary>
        /// A static getter needs no translator because a string goes straight onto the stack. It
        /// returns 1 for the single value pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_kProductIDConsumable(System.IntPtr L)
        {
            try
            {
                LuaDLL.Lua.lua_pushstring(L, SDK.kProductIDConsumable);
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_BuyProductID(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 is the receiver from a colon call such as sdk:BuyProductID(id). If it
                // holds an object of another type, the cast throws and the catch reports it as a
                // Lua error.
                SDK obj = (SDK)translator.FastGetCSObj(L, 1);
                // The product id is read from slot 2; lua_tostring turns a Lua number there into
                // its string form.
                string _productId = LuaDLL.Lua.lua_tostring(L, 2);
                obj.BuyProductID(_productId);
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_InitializePurchasing(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SDK obj = (SDK)translator.FastGetCSObj(L, 1);
                obj.InitializePurchasing();
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnInitialized(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SDK obj = (SDK)translator.FastGetCSObj(L, 1);
                // The Unity IAP callback arguments arrive as C# objects in slots 2 and 3.
                // GetObject converts each one to the requested interface type before the cast.
                UnityEngine.Purchasing.IStoreController _controller = (UnityEngine.Purchasing.IStoreController)translator.GetObject(L, 2, typeof(UnityEngine.Purchasing.IStoreController));
                UnityEngine.Purchasing.IExtensionProvider _extensions = (UnityEngine.Purchasing.IExtensionProvider)translator.GetObject(L, 3, typeof(UnityEngine.Purchasing.IExtensionProvider));
                {
                    obj.OnInitialized(_controller, _extensions);



                    return 0;
                }
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnInitializeFailed(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SDK obj = (SDK)translator.FastGetCSObj(L, 1);
                // The failure reason is an enum, so it is read through the translator's typed Get
                // overload with an out parameter rather than through GetObject.
                UnityEngine.Purchasing.InitializationFailureReason _error;
                translator.Get(L, 2, out _error);
                {
                    obj.OnInitializeFailed(_error);



                    return 0;
                }
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ProcessPurchase(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SDK obj = (SDK)translator.FastGetCSObj(L, 1);
                UnityEngine.Purchasing.PurchaseEventArgs _args = (UnityEngine.Purchasing.PurchaseEventArgs)translator.GetObject(L, 2, typeof(UnityEngine.Purchasing.PurchaseEventArgs));
                {
                    // The PurchaseProcessingResult is boxed and handed to the translator, so Lua
                    // receives the enum value and the callback reports one result.
                    UnityEngine.Purchasing.PurchaseProcessingResult __gen_ret = obj.ProcessPurchase(_args);
                    translator.Push(L, (object)__gen_ret);

                    return 1;
                }
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnPurchaseFailed(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SDK obj = (SDK)translator.FastGetCSObj(L, 1);
                UnityEngine.Purchasing.Product _item = (UnityEngine.Purchasing.Product)translator.GetObject(L, 2, typeof(UnityEngine.Purchasing.Product));
                UnityEngine.Purchasing.PurchaseFailureReason _reason;
                // Slot 2 holds the Product and slot 3 the enum reason, in the same order as the C#
                // parameters.
                translator.Get(L, 3, out _reason);
                {
                    obj.OnPurchaseFailed(_item, _reason);



                    return 0;
                }
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_RestorePurchases(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SDK obj = (SDK)translator.FastGetCSObj(L, 1);
                obj.RestorePurchases();
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_kProductIDConsumable(System.IntPtr L)
        {
            try
            {
                // A Lua assignment such as SDK.kProductIDConsumable = v puts the new value in slot
                // 1, since no receiver is involved. Because the field is static, the change is
                // seen by every later read from C# or Lua.
                SDK.kProductIDConsumable = LuaDLL.Lua.lua_tostring(L, 1);
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(SDK);


            // BeginObjectRegister must come before these RegisterFunc calls and EndObjectRegister
            // after them. The counts 0, 7, 0, 0 match no metamethods, the seven methods below, and
            // no getters or setters. Index -3 addresses the method table that BeginObjectRegister
            // left on the stack.
            Utils.BeginObjectRegister(type, L, translator, 0, 7, 0, 0);
            Utils.RegisterFunc(L, -3, "InitializePurchasing", _m_InitializePurchasing);
            Utils.RegisterFunc(L, -3, "BuyProductID", _m_BuyProductID);
            Utils.RegisterFunc(L, -3, "RestorePurchases", _m_RestorePurchases);
            Utils.RegisterFunc(L, -3, "OnInitialized", _m_OnInitialized);
            Utils.RegisterFunc(L, -3, "OnInitializeFailed", _m_OnInitializeFailed);
            Utils.RegisterFunc(L, -3, "ProcessPurchase", _m_ProcessPurchase);
            Utils.RegisterFunc(L, -3, "OnPurchaseFailed", _m_OnPurchaseFailed);


            // Closes the instance tables with no extra handlers, before class registration opens
            // its own set on the stack.
            Utils.EndObjectRegister(type, L, translator, null, null,
                    null, null, null);

            // Class registration installs __CreateInstance as the constructor. Here -2 addresses
            // the static getter table and -1 the static setter table, so the one name
            // kProductIDConsumable gets both a read callback and a write callback.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 1, 1);
            Utils.RegisterFunc(L, -2, "kProductIDConsumable", _g_get_kProductIDConsumable);

            Utils.RegisterFunc(L, -1, "kProductIDConsumable", _s_set_kProductIDConsumable);

            Utils.EndClassRegister(type, L, translator);
        }
    }
}
