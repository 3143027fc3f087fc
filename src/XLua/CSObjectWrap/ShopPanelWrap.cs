/*
 * Exposes ShopPanel to Lua: one method, BuyConsumable, plus read and write access to seven
 * instance fields, one UnityEngine.GameObject and six UnityEngine.UI.Text references. Each getter
 * takes the panel from slot 1, pushes the field through the ObjectTranslator and returns 1. Each
 * setter takes the panel from slot 1 and the new value from slot 2, converts the value with
 * GetObject, assigns it and returns 0. __Register puts every field name in both the getter table
 * and the setter table, so Lua reads and writes these fields like plain C# fields. Exceptions are
 * reported back as Lua errors.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;

    public class ShopPanelWrap
    {
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A ShopPanel is built with its parameterless constructor only when the call
                // carries nothing beyond the class slot. Any extra argument leads to the
                // invalid-arguments error below.
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    ShopPanel obj = new ShopPanel();
                    translator.Push(L, (object)obj);
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            // Reached when the argument count is wrong and no exception was thrown.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to ShopPanel constructor!");
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_BuyConsumable(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The receiver in slot 1 comes from a colon call such as panel:BuyConsumable().
                // The method returns nothing, so the callback reports 0 values.
                ShopPanel obj = (ShopPanel)translator.FastGetCSObj(L, 1);
                obj.BuyConsumable();
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_m_pCoinType2(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Lua's panel.m_pCoinType2 runs this callback with the panel in slot 1. Push then
                // hands the GameObject to Lua as an object reference.
                ShopPanel obj = (ShopPanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, obj.m_pCoinType2);
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_m_pCoinType1Text(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ShopPanel obj = (ShopPanel)translator.FastGetCSObj(L, 1);
                // Each Text field follows the same pattern: the panel from slot 1, the field
                // pushed through the translator, and a count of 1.
                translator.Push(L, obj.m_pCoinType1Text);
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_m_pCoinType2Text(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ShopPanel obj = (ShopPanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, obj.m_pCoinType2Text);
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_m_pCoinType3Text(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ShopPanel obj = (ShopPanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, obj.m_pCoinType3Text);
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_m_pGotCoinText(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ShopPanel obj = (ShopPanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, obj.m_pGotCoinText);
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_m_pShopText(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ShopPanel obj = (ShopPanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, obj.m_pShopText);
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_m_pRationalConsumptionText(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ShopPanel obj = (ShopPanel)translator.FastGetCSObj(L, 1);
                // This is the last getter; its name must match the one used for the setter,
                // because reads and writes go through separate tables keyed by name.
                translator.Push(L, obj.m_pRationalConsumptionText);
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_m_pCoinType2(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ShopPanel obj = (ShopPanel)translator.FastGetCSObj(L, 1);
                // The assignment panel.m_pCoinType2 = go passes the panel in slot 1 and the new
                // value in slot 2. GetObject converts slot 2 toward GameObject. A non-null result
                // of another type makes the cast throw, and the catch turns that into a Lua error.
                obj.m_pCoinType2 = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_m_pCoinType1Text(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ShopPanel obj = (ShopPanel)translator.FastGetCSObj(L, 1);
                // The Text fields follow the same rule, converting slot 2 to UnityEngine.UI.Text
                // before assigning. Setters return 0 because an assignment gives Lua no value
                // back.
                obj.m_pCoinType1Text = (UnityEngine.UI.Text)translator.GetObject(L, 2, typeof(UnityEngine.UI.Text));
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_m_pCoinType2Text(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ShopPanel obj = (ShopPanel)translator.FastGetCSObj(L, 1);
                obj.m_pCoinType2Text = (UnityEngine.UI.Text)translator.GetObject(L, 2, typeof(UnityEngine.UI.Text));
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_m_pCoinType3Text(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ShopPanel obj = (ShopPanel)translator.FastGetCSObj(L, 1);
                obj.m_pCoinType3Text = (UnityEngine.UI.Text)translator.GetObject(L, 2, typeof(UnityEngine.UI.Text));
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_m_pGotCoinText(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ShopPanel obj = (ShopPanel)translator.FastGetCSObj(L, 1);
                obj.m_pGotCoinText = (UnityEngine.UI.Text)translator.GetObject(L, 2, typeof(UnityEngine.UI.Text));
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_m_pShopText(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ShopPanel obj = (ShopPanel)translator.FastGetCSObj(L, 1);
                obj.m_pShopText = (UnityEngine.UI.Text)translator.GetObject(L, 2, typeof(UnityEngine.UI.Text));
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_m_pRationalConsumptionText(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ShopPanel obj = (ShopPanel)translator.FastGetCSObj(L, 1);
                obj.m_pRationalConsumptionText = (UnityEngine.UI.Text)translator.GetObject(L, 2, typeof(UnityEngine.UI.Text));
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
            System.Type type = typeof(ShopPanel);


            // The counts 0, 1, 7, 7 match what follows: no metamethods, the single method at -3,
            // seven getters at -2 and seven setters at -1. Getters and setters can share field
            // names because they live in separate tables.
            Utils.BeginObjectRegister(type, L, translator, 0, 1, 7, 7);
            Utils.RegisterFunc(L, -3, "BuyConsumable", _m_BuyConsumable);
            Utils.RegisterFunc(L, -2, "m_pCoinType2", _g_get_m_pCoinType2);
            Utils.RegisterFunc(L, -2, "m_pCoinType1Text", _g_get_m_pCoinType1Text);
            Utils.RegisterFunc(L, -2, "m_pCoinType2Text", _g_get_m_pCoinType2Text);
            Utils.RegisterFunc(L, -2, "m_pCoinType3Text", _g_get_m_pCoinType3Text);
            Utils.RegisterFunc(L, -2, "m_pGotCoinText", _g_get_m_pGotCoinText);
            Utils.RegisterFunc(L, -2, "m_pShopText", _g_get_m_pShopText);
            Utils.RegisterFunc(L, -2, "m_pRationalConsumptionText", _g_get_m_pRationalConsumptionText);

            // The setters are registered under the same seven names, which gives each field both
            // read and write access from Lua.
            Utils.RegisterFunc(L, -1, "m_pCoinType2", _s_set_m_pCoinType2);
            Utils.RegisterFunc(L, -1, "m_pCoinType1Text", _s_set_m_pCoinType1Text);
            Utils.RegisterFunc(L, -1, "m_pCoinType2Text", _s_set_m_pCoinType2Text);
            Utils.RegisterFunc(L, -1, "m_pCoinType3Text", _s_set_m_pCoinType3Text);
            Utils.RegisterFunc(L, -1, "m_pGotCoinText", _s_set_m_pGotCoinText);
            Utils.RegisterFunc(L, -1, "m_pShopText", _s_set_m_pShopText);
            Utils.RegisterFunc(L, -1, "m_pRationalConsumptionText", _s_set_m_pRationalConsumptionText);


            Utils.EndObjectRegister(type, L, translator, null, null,
                    null, null, null);

            // The class table gets only the constructor, with no static getters or setters, since
            // ShopPanel exposes no static members to Lua.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);

            Utils.EndClassRegister(type, L, translator);
        }
    }
}
