// The host's part of Unity's scenes: what each scene the game loads holds at its start. There are
// no scene files; each root object is a prefab description in Resources/ (Scene/..., UI/...),
// instantiated under its scene name. A description that does not exist yet is skipped.
using System;
using UnityEngine;

namespace Start
{
    public static class Scenes
    {
        /// <summary>Scene 0, the boot: the persistent managers, and Loading, which sets the game going and loads the lobby.</summary>
        public const int BootScene = 0;
        /// <summary>Scene 1, the lobby (Loading and InGamePanel.BackToLobby load it).</summary>
        public const int LobbyScene = 1;
        /// <summary>Scene 2, the match (RTManager's MatchSceneData.m_iSceneId).</summary>
        public const int MatchScene = 2;

        /// <summary>Frames run after the boot, so that the first screen is up (1 s at 30 frames a second).</summary>
        public const int StartFrames = 30;

        /// <summary>Registers every scene's set-up with the engine.</summary>
        public static void Register()
        {
            EngineHost.RegisterScene(BootScene, SetUpBoot);
            EngineHost.RegisterScene(LobbyScene, SetUpLobby);
            EngineHost.RegisterScene(MatchScene, SetUpMatch);
        }

        /// <summary>
        /// What starting the program does: registers the scenes, loads scene 0 and runs the first
        /// frames, after which the first screen (the login panel, or the lobby) is shown.
        /// </summary>
        public static void Boot()
        {
            Register();
            EngineHost.LoadScene(BootScene);
            EngineHost.RunFrames(StartFrames);
        }

        private static void SetUpBoot()
        {
            // The persistent managers (DontDestroy) live in the scene that is loaded only once:
            // a copy placed in the lobby would, on the way back from a match, destroy itself in
            // RTManager.Awake and its OnDestroy would clear RTManager.Instance.
            Spawn("Scene/RTManager", null);
            Spawn("Scene/UISceneManager", null);
            Spawn("Scene/Loading", null);
        }

        private static void SetUpLobby()
        {
            GameObject pUIRoot = Spawn("Scene/UIRoot", null);
            Spawn("Scene/MainCamera", null);
            Spawn("Scene/SDK", null);
            Spawn("UI/LobbyPanel", pUIRoot.transform);
            Spawn("UI/LoginPanel", pUIRoot.transform);
        }

        private static void SetUpMatch()
        {
            GameObject pUIRoot = Spawn("Scene/UIRoot", null);
            Spawn("Scene/MatchCamera", null);
            // The scene's navmesh is the floor the map is laid on.
            EngineHost.NavMeshArea = new Rect(-GameConst.HalfFloorWidth, -GameConst.HalfFloorHeight, GameConst.HalfFloorWidth * 2f, GameConst.HalfFloorHeight * 2f);
            // The parents Match.Awake finds by name must exist before Match wakes.
            foreach (string sName in new string[] { "Trees", "Mushrooms", "Tracks", "Eggs", "Others" })
            {
                new GameObject(sName);
            }
            Spawn("Scene/Match", null);
            Spawn("UI/InGamePanel", pUIRoot.transform);
        }

        /// <summary>
        /// Places a scene object: the prefab at sPath instantiated under pParent (a root when null),
        /// keeping the prefab's name as a scene object has it. Null when no such description exists.
        /// </summary>
        private static GameObject Spawn(string sPath, Transform pParent)
        {
            GameObject pPrefab = Resources.Load<GameObject>(sPath);
            if (pPrefab == null)
            {
                return null;
            }
            GameObject pObject = pParent == null ? UnityEngine.Object.Instantiate(pPrefab) : UnityEngine.Object.Instantiate(pPrefab, pParent);
            pObject.name = pPrefab.name;
            return pObject;
        }
    }
}
