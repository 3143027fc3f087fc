/*
 * Loads assets by path: on Android it first looks up the singleton's dictionary by the lowercased
 * last path segment, then falls back to Unity's Resources.Load. The platform suffix is fixed.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class ResourcesManager : Singleton<ResourcesManager>
{
	public ResourcesManager()
	{
		m_pAssetDict = new Dictionary<string, Object>();
	}

	public static T Load<T>(string path) where T : Object
	{
        if (Application.platform == RuntimePlatform.Android)
        {
            // Keeps only the text after the last slash, lowercased, so "UI/Panel/MainView" becomes
            // "mainview".
            string assetName = path.Substring(path.LastIndexOf('/')+1, path.Length - path.LastIndexOf('/') - 1).ToLower();
            if (ResourcesManager.Instance.m_pAssetDict.ContainsKey(assetName))
            {
                return ResourcesManager.Instance.m_pAssetDict[assetName] as T;
            }
        }

        // Only a dictionary hit can return such a path.
        if (path.Contains("gamedataversion"))
            return null;

		return Resources.Load(path) as T;
	}

	/// <summary>
	/// 获得所有预置资源
	/// </summary>
	public Dictionary<string, Object> m_pAssetDict;

	/// <summary>
	/// 获得资源平台名称（用于区分根据平台定义的预制件）
	/// </summary>
	/// <returns>返回平台sn名称</returns>
	public static string GetPlatformName()
	{
		string platformName = string.Empty;

		platformName = "_Android";

		return platformName;
	}
}
