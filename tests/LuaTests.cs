/*
 * Runs Lua chunks, each in its own LuaEnv. Scripts build and call game classes through the CS
 * table and read and write their static fields. Wrong calls come back as Lua errors, or as a
 * LuaException when nothing catches them. xlua.hotfix swaps the body of a C# method for C# callers
 * until the hotfix is set back to nil.
 */
using UnityEngine;
using XLua;
using Xunit;

/// <summary>
/// Lua scripts reach the game's classes through the generated xLua wraps, and a hotfix replaces a
/// method until it is cleared.
/// </summary>
public class LuaTests
{
    [Fact]
    public void ScriptCallsTheGameClassesThroughTheirWraps()
    {
        Singleton<GameConst>.Instance.Init();
        using (LuaEnv pEnv = new LuaEnv())
        {
            // The chunk writes the static Utility.m_vTempVector3 as well as returning values, and
            // the last assertion reads that field back on the C# side; the second argument names
            // the chunk.
            object[] pResult = pEnv.DoString(@"
                local f = CS.Formula()
                local v = CS.Utility.IdConvertToCell(33)
                CS.Utility.m_vTempVector3 = CS.UnityEngine.Vector3(1, 2, 3)
                return f:EnergyToSpeed(10), f:CrabStorage(4, 10, 0.5), v.x, v.y, CS.Utility.CellConvertToId(v)", "wraps");

            // Each returned value is converted with Convert before comparing, since the assertions
            // compare against doubles and longs.
            Assert.Equal(5.0, System.Convert.ToDouble(pResult[0]));
            Assert.Equal(20.0, System.Convert.ToDouble(pResult[1]));
            Assert.Equal(-1.5, System.Convert.ToDouble(pResult[2]));
            Assert.Equal(-2.5, System.Convert.ToDouble(pResult[3]));
            // The cell from IdConvertToCell(33) goes back through CellConvertToId and gives 33
            // again.
            Assert.Equal(33L, System.Convert.ToInt64(pResult[4]));
            Assert.Equal(new Vector3(1f, 2f, 3f), Utility.m_vTempVector3);
        }
    }

    [Fact]
    public void WrongCallReachesTheScriptAsLuaErrorWithTheCSharpMessage()
    {
        using (LuaEnv pEnv = new LuaEnv())
        {
            // pcall keeps each failure inside the script, so it returns false and the error
            // message instead of throwing.
            object[] pResult = pEnv.DoString(@"
                local ok1, e1 = pcall(function() return CS.Formula(1) end)
                local ok2, e2 = pcall(function() return CS.Utility.CellConvertToId('x') end)
                return ok1, e1, ok2, e2", "errors");

            Assert.Equal(false, pResult[0]);
            Assert.Contains("invalid arguments to Formula constructor", (string)pResult[1]);
            Assert.Equal(false, pResult[2]);
            Assert.Contains("c# exception", (string)pResult[3]);
            // Without pcall the same wrong constructor call escapes DoString as a LuaException.
            Assert.Throws<LuaException>(() => pEnv.DoString("CS.Formula(1)", "uncaught"));
        }
    }

    [Fact]
    public void HotfixReplacesFormulaEnergyToSpeedUntilCleared()
    {
        using (LuaEnv pEnv = new LuaEnv())
        {
            // The Lua body now answers plain C# calls too: 10 * 3 gives 30.
            pEnv.DoString("xlua.hotfix(CS.Formula, 'EnergyToSpeed', function(self, e) return e * 3 end)", "hotfix");
            Assert.Equal(30f, new Formula().EnergyToSpeed(10f));

            // Setting the hotfix to nil restores the C# body, which gives 5 for 10 as in the first
            // test.
            pEnv.DoString("xlua.hotfix(CS.Formula, 'EnergyToSpeed', nil)", "clear");
            Assert.Equal(5f, new Formula().EnergyToSpeed(10f));
        }
    }
}
