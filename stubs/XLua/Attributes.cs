// Stand-in for xLua (Tencent's Lua binding for Unity), headless: the marking attributes and flags
// that the game's classes carry for code generation and hotfix injection.
using System;

namespace XLua
{
    public enum HotfixFlag
    {
        Stateless = 0,
    }

    public enum GenFlag
    {
        No = 0,
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface | AttributeTargets.Enum | AttributeTargets.Delegate)]
    public class HotfixAttribute : Attribute
    {
        private HotfixFlag m_eFlag;

        public HotfixFlag Flag
        {
            get { return m_eFlag; }
        }

        public HotfixAttribute(HotfixFlag e = HotfixFlag.Stateless)
        {
            m_eFlag = e;
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface | AttributeTargets.Enum | AttributeTargets.Delegate | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Method)]
    public class LuaCallCSharpAttribute : Attribute
    {
        private GenFlag m_eFlag;

        public GenFlag Flag
        {
            get { return m_eFlag; }
        }

        public LuaCallCSharpAttribute(GenFlag e = GenFlag.No)
        {
            m_eFlag = e;
        }
    }

    // Marks a C# function that native code calls back; kept for the AOT note it carries in Unity.
    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        private Type m_pType;

        public Type DelegateType
        {
            get { return m_pType; }
        }

        public MonoPInvokeCallbackAttribute(Type t)
        {
            m_pType = t;
        }
    }
}
