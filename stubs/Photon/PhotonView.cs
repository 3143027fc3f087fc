// Stand-in for Photon PUN classic (Photon Unity Networking), in process: the component RPCs are
// sent through. A call that reaches this process runs the [PunRPC] method of that name, by
// reflection, on every component of the view's GameObject that has one taking these arguments.
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine;

/// <summary>
/// Routes an RPC to PhotonNetwork.RPC, which calls ExecuteRpc only for targets in this process; a
/// null argument array is sent as a single null argument. ExecuteRpc looks at each component of the
/// GameObject, walking its types up to MonoBehaviour, and runs the first [PunRPC] method of that
/// name whose parameters accept the values. Enums and numbers are converted to the parameter's
/// type, and a trailing params array takes the rest. An exception from the method is rethrown as
/// its own exception, and an error is logged when no component matches.
/// </summary>
public class PhotonView : UnityEngine.MonoBehaviour
{
    public void RPC(string methodName, PhotonTargets target, params object[] parameters)
    {
        PhotonNetwork.RPC(this, methodName, target, parameters ?? new object[] { null });
    }

    public void RPC(string methodName, PhotonPlayer targetPlayer, params object[] parameters)
    {
        PhotonNetwork.RPC(this, methodName, targetPlayer, parameters ?? new object[] { null });
    }

    internal void ExecuteRpc(string sMethodName, object[] pParameters)
    {
        bool bFound = false;
        MonoBehaviour[] pComponents = gameObject.GetComponents<MonoBehaviour>();
        for (int i = 0; i < pComponents.Length; i++)
        {
            MonoBehaviour pComponent = pComponents[i];
            if (pComponent == null)
            {
                continue;
            }
            MethodInfo pMethod;
            object[] pArguments;
            if (!FindRpcMethod(pComponent.GetType(), sMethodName, pParameters, out pMethod, out pArguments))
            {
                continue;
            }
            bFound = true;
            try
            {
                pMethod.Invoke(pComponent, pArguments);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
        if (!bFound)
        {
            Debug.LogError("PhotonView on " + gameObject.name + " has no method \"" + sMethodName
                + "\" marked with [PunRPC] that takes " + pParameters.Length + " argument(s).");
        }
    }

    private static bool FindRpcMethod(Type pType, string sMethodName, object[] pParameters, out MethodInfo pFound, out object[] pArguments)
    {
        const BindingFlags eFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        for (Type t = pType; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
        {
            MethodInfo[] pMethods = t.GetMethods(eFlags);
            for (int i = 0; i < pMethods.Length; i++)
            {
                MethodInfo pMethod = pMethods[i];
                if (pMethod.Name != sMethodName || !pMethod.IsDefined(typeof(PunRPCAttribute), true))
                {
                    continue;
                }
                if (TryBind(pMethod.GetParameters(), pParameters, out pArguments))
                {
                    pFound = pMethod;
                    return true;
                }
            }
        }
        pFound = null;
        pArguments = null;
        return false;
    }

    // Matches the sent values to the method's parameters (a trailing params array takes the rest).
    private static bool TryBind(ParameterInfo[] pInfos, object[] pValues, out object[] pArguments)
    {
        pArguments = null;
        int iCount = pInfos.Length;
        bool bParamArray = iCount > 0 && pInfos[iCount - 1].IsDefined(typeof(ParamArrayAttribute), false);
        int iFixed = bParamArray ? iCount - 1 : iCount;
        if (pValues.Length < iFixed || (!bParamArray && pValues.Length != iCount))
        {
            return false;
        }
        object[] pResult = new object[iCount];
        for (int i = 0; i < iFixed; i++)
        {
            if (!TryConvert(pValues[i], pInfos[i].ParameterType, out pResult[i]))
            {
                return false;
            }
        }
        if (bParamArray)
        {
            Type pArrayType = pInfos[iCount - 1].ParameterType;
            if (pValues.Length == iCount && (pValues[iFixed] == null || pArrayType.IsInstanceOfType(pValues[iFixed])))
            {
                pResult[iFixed] = pValues[iFixed];
            }
            else
            {
                Type pElementType = pArrayType.GetElementType();
                Array pRest = Array.CreateInstance(pElementType, pValues.Length - iFixed);
                for (int i = iFixed; i < pValues.Length; i++)
                {
                    object pValue;
                    if (!TryConvert(pValues[i], pElementType, out pValue))
                    {
                        return false;
                    }
                    pRest.SetValue(pValue, i - iFixed);
                }
                pResult[iFixed] = pRest;
            }
        }
        pArguments = pResult;
        return true;
    }

    private static bool TryConvert(object pValue, Type pTarget, out object pResult)
    {
        pResult = pValue;
        if (pValue == null)
        {
            return !pTarget.IsValueType || Nullable.GetUnderlyingType(pTarget) != null;
        }
        if (pTarget.IsInstanceOfType(pValue))
        {
            return true;
        }
        // Enums travel as their numbers and numbers as the receiving width, as after serialisation.
        try
        {
            if (pTarget.IsEnum && (pValue is IConvertible))
            {
                pResult = Enum.ToObject(pTarget, Convert.ChangeType(pValue, Enum.GetUnderlyingType(pTarget)));
                return true;
            }
            if (pTarget.IsPrimitive && (pValue is IConvertible))
            {
                pResult = Convert.ChangeType(pValue, pTarget);
                return true;
            }
        }
        catch (InvalidCastException)
        {
        }
        catch (OverflowException)
        {
        }
        pResult = null;
        return false;
    }
}
