using UnityEngine;

namespace Tutorial
{
    /// <summary>
    /// xLua tutorial class used by DrivenClassExtensions: a BaseClass with its own member value.
    /// </summary>
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    public class DrivenClass : BaseClass
    {
        public int DMF { get; set; }

        public void GenericMethod<T>()
        {
            Debug.Log("GenericMethod<" + typeof(T) + ">");
        }
    }
}
