/*
 * Gameplay formulas on a singleton. Each method first checks its XLua hotfix delegate and, if one
 * is set, returns that delegate's result; otherwise it computes in C#. Energy is halved into a
 * speed. A storage time scales attack by a squared factor. A rival score is built from whether the
 * rival can drop, an attack weight, distance, remaining health and hostility.
 */
using UnityEngine;
using XLua;

[Hotfix(HotfixFlag.Stateless), LuaCallCSharp(GenFlag.No)]
public class Formula : Singleton<Formula>
{
    private static DelegateBridge _c__Hotfix0_ctor;

    private static DelegateBridge __Hotfix0_EnergyToSpeed;
    private static DelegateBridge __Hotfix0_CrabStorage;
    private static DelegateBridge __Hotfix0_SmartSelectRival;

    public Formula()
    {
        DelegateBridge bridge = _c__Hotfix0_ctor;
        if (bridge != null)
        {
            bridge.__Gen_Delegate_Imp15(this);
        }
    }

    public float EnergyToSpeed(float fEnergy)
    {
        DelegateBridge bridge = __Hotfix0_EnergyToSpeed;
        if (bridge != null)
        {
            return bridge.__Gen_Delegate_Imp50(this, fEnergy);
        }
        return (fEnergy / 2f);
    }

    public float CrabStorage(float fStorageTime, float fAttack, float fAILevel)
    {
        DelegateBridge bridge = __Hotfix0_CrabStorage;
        if (bridge != null)
        {
            return bridge.__Gen_Delegate_Imp51(this, fStorageTime, fAttack, fAILevel);
        }
        // Squares half the storage time and scales it by AI level, e.g. time 4 and level 0.5 give
        // (2*2)*0.5 = 2, doubling the attack; the clamp keeps the multiplier at 1 or more.
        float factor = ((fStorageTime / 2f) * (fStorageTime / 2f)) * fAILevel;
        if (factor < 1f)
        {
            factor = 1f;
        }
        return (factor * fAttack);
    }

    public float SmartSelectRival(float fAiLevel, float fHealthPercent, float fAttackDistance, float fDistance, int iAttackedWeight, bool bCanDrop, float fHostility)
    {
        DelegateBridge bridge = __Hotfix0_SmartSelectRival;
        if (bridge != null)
        {
            return bridge.__Gen_Delegate_Imp52(this, fAiLevel, fHealthPercent, fAttackDistance, fDistance, iAttackedWeight, bCanDrop, fHostility);
        }
        float score = 0f;
        if (bCanDrop)
        {
            score = 10f;
        }
        else
        {
            score = 1f;
        }
        // The weight is read as a percent, so 50 halves the base score of 10 or 1.
        score *= iAttackedWeight / 100f;
        // Short-range attackers (range under 2) lose score only to targets farther than 10, others
        // only beyond 15; the score is then divided by the distance, e.g. 10 at distance 20
        // becomes 0.5.
        if (fAttackDistance < 2f)
        {
            if (fDistance > 10f)
            {
                score *= 1f / fDistance;
            }
        }
        else if (fDistance > 15f)
        {
            score *= 1f / fDistance;
        }
        // Missing health adds up to one more score, and hostility adds up to half a score at 1000.
        // Lerp clamps its t, so hostility above 1000 adds no more. Example: score 10, health 0.5,
        // hostility 500 gives 10 + 5 + 2.5 = 17.5.
        return (((score + (score * (1f - fHealthPercent))) + UnityEngine.Mathf.Lerp(0f, score * 0.5f, fHostility / 1000f)));
    }
}
