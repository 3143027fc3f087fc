/*
 * Drives one character in a networked match, whether a local player, an AI character (id above
 * GameConst.AiId) or a remote copy. Start builds lookup tables from animator parameter names of
 * the form "AToB", sets up the navigation agent and stats, decides whether the copy is remote and
 * registers it in Match.Instance lists. Each frame, Update moves the health bar, runs the death
 * countdown, then calls remote smoothing, local AI or local player code and the shared per-state
 * code. State changes go through SynchronizeTriggerToOthers, and BeforeReciveTrigger applies each
 * received transition's side effects. Touch handlers record skill presses, and animation events
 * then fire the skill methods.
 */
using BehaviorDesigner.Runtime;
using Photon;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using XLua;

/// <summary>
/// 可攻击的物体
/// </summary>
[LuaCallCSharp(XLua.GenFlag.No)]
[Hotfix(XLua.HotfixFlag.Stateless)]
public class LifeObject : BaseObject
{
    /// <summary>
    /// Base stats copied into m_pCurrentData in Start. They are read again later as the maximum for
    /// the health ratio and heals, as the per-frame speed base, as the full cooldown lengths and as
    /// the experience thresholds for skills B and C.
    /// </summary>
    public InitialData m_pInitialData;
    /// <summary>
    /// Created in Start from this object. It holds the mutable health, attack, speed, stamina,
    /// cooldowns, experience and spore values that the skill and death code read and change.
    /// </summary>
    public CurrentData m_pCurrentData;
    /// <summary>
    /// These three are filled only by SetHealthBarColor. Update and SetInvisible dereference them,
    /// so SetHealthBarColor must have run before the match reaches the Start state.
    /// </summary>
    RectTransform m_pHealthBarTransform;
    Transform m_pHealthBar;
    Image m_pHealthBarImage;
    [HideInInspector]
    public Image m_pCommunicationImage;
    [HideInInspector]
    public Text m_pCommunicationText;
    [HideInInspector]
    public Text m_pPlayerNameText;
    public Transform m_pHandPos;
    [HideInInspector]
    public BehaviorTree m_pBehaviourTree;
    [HideInInspector]
    public ESpeciesType m_eSpeciesType;
    [HideInInspector]
    public Animator m_pAnim;
    /// <summary>
    /// Last blend state applied through SynchronizeBlendStateToOthers. LocalAndRemoteExecute ramps
    /// m_fBlendLocomotion toward 1 or 0 from it.
    /// </summary>
    public EBlendState m_eBlendState;
    public ETeam m_eTeam;
    public MatchPlayerData m_pMatchPlayerData;
    /// <summary>
    /// Set in Start. On the master client, only ids below GameConst.AiId that differ from the local
    /// player are remote, so the master simulates every AI character. On other clients, every id
    /// but the local player's is remote, AI included.
    /// </summary>
    public bool m_bIsRemote;
    public NavMeshAgent m_pNavMeshAgent;
    /// <summary>
    /// Desired facing on the XZ plane, set by Move, SkillFly and SkillGoBallistic.
    /// LocalPlayerAndAIExecute turns toward it while it is non-zero, and ClimbUpTree measures its
    /// angle to trees.
    /// </summary>
    Vector3 m_vDirection = Vector3.zero;
    /// <summary>
    /// Four tables built in Start from animator parameters. The state tables map a state name's
    /// hash to and from the name. The transition tables map a parameter name such as "MoveToDeath"
    /// to and from the hash of "Move -&gt; Death".
    /// </summary>
    public Dictionary<int, string> m_pStateHashToStringDict = new Dictionary<int, string>();
    public Dictionary<string, int> m_pStateStringToHashDict = new Dictionary<string, int>();
    public Dictionary<int, string> m_pTransionHashToStringDict = new Dictionary<int, string>();
    public Dictionary<string, int> m_pTransionStringToHashDict = new Dictionary<string, int>();
    /// <summary>
    /// Filled in Start from the initial feature set plus the first skill. Every Skill method and
    /// many state branches test membership here, so a character acts only on the skills listed.
    /// </summary>
    public List<ESkill> m_pSkillList = new List<ESkill>();
    public GameObject m_pHouse;
    public Egg m_pEgg;
    public Grenade m_pGrenade;
    public List<ParticleSystem> m_pPushSmoke = new List<ParticleSystem>();
    public HashSet<Vector2> m_pAICaculatedCellHashSet = new HashSet<Vector2>();
    /// <summary>
    /// Counts down while stunned and restarts at GameConst.StunTime when the stun ends.
    /// </summary>
    public float m_fStunTime = GameConst.StunTime;
    float m_fDeathTime;
    public float m_fDeathTimeInitial = GameConst.DeathTime;
    /// <summary>
    /// Shared scratch vectors that many methods overwrite. m_vTempVector2 also carries the target
    /// cell from the BackFist walk in BeforeReciveTrigger into PlayBackFistEffect, and
    /// m_vTempVector3 carries positions into trigger parameters, so a call between the write and
    /// the read would change the result.
    /// </summary>
    public Vector2 m_vTempVector2 = Vector2.zero;
    public Vector3 m_vTempVector3 = Vector3.zero;
    SkinnedMeshRenderer m_pSkinnedMeshRenderer;
    Material m_pMaterial;
    SkinnedMeshRenderer m_pSkinnedMeshRendererOthers;
    Material m_pMaterialOthers;
    /// <summary>
    /// -1 means not held. Touch start stores Time.time, and touch up resets the field after copying
    /// it, so the hold length is Time.time minus the copy.
    /// </summary>
    public float m_fSkillAPressTime = -1f;
    public float m_fSkillBPressTime = -1f;
    public float m_fSkillCPressTime = -1f;
    /// <summary>
    /// Drag axes for the three skill buttons. They are cleared at touch start when the cooldown is
    /// ready, and they change only while the matching m_bUsable flag is set. Utility.IsDragButton
    /// decides whether an axis counts as a drag.
    /// </summary>
    public Vector2 m_vAxisA = Vector2.zero;
    public Vector2 m_vAxisB = Vector2.zero;
    public Vector2 m_vAxisC = Vector2.zero;
    /// <summary>
    /// Sent as the single parameter of the Death trigger in LocalPlayerAndAIExecute. The Death
    /// branch of BeforeReciveTrigger reads it back as the killer id.
    /// </summary>
    public short m_iExecutorId = GameConst.InvalidId;
    public GameObject m_pMushroom;
    public ParticleSystem m_pGrowEffect;
    public ThrowMushroom m_pThrowMushroom;
    /// <summary>
    /// The Fly transition sets the start and end positions. The Fly branch of LocalAndRemoteExecute
    /// interpolates between them using m_fFlyTime, and the burrow branch reuses m_fFlyTime as its
    /// own timer.
    /// </summary>
    public Vector3 m_vFlyDesirePos = Vector3.zero;
    public Vector3 m_vFlyPrePos = Vector3.zero;
    float m_fFlyTime;
    /// <summary>
    /// True while the character carries a mushroom. It is set by a kill or by the Recieve
    /// transition and shows m_pMushroom in Update. GrowMushroom and SkillPassMushroom require it,
    /// and SkillEatMushroom requires it to be false.
    /// </summary>
    public bool m_bCanDrop;
    /// <summary>
    /// Throttles OnGrow to one accepted press per 0.5 seconds.
    /// </summary>
    public float m_fGrowTimeCD;
    /// <summary>
    /// Last facing-cell angle sent for toy dogs. The toy-dog RPC in LocalPlayerAndAIExecute goes
    /// out only when the angle differs from this value.
    /// </summary>
    public float m_fPreCellAngle;
    /// <summary>
    /// Effect timers that LocalAndRemoteExecute counts down on every client. m_fTrackTime is set to
    /// 10 by the SkillB transition. A positive m_fGaleControlTime makes GaleControl push the
    /// character and makes Move refuse.
    /// </summary>
    public float m_fStealthTime;
    public float m_fBoostTime;
    public float m_fTrackTime;
    public float m_fGaleControlTime;
    /// <summary>
    /// Computed when the CrabStorage SkillA transition arrives, and applied as damage by
    /// SkillCrabStorage when the animation event fires.
    /// </summary>
    public float m_fCrabStorageForce;
    public bool m_bBurrow;
    /// <summary>
    /// LocalPlayerAndAIExecute compares Time.time with this value and heals a third of maximum
    /// health whenever more than GameConst.AutoCureTime has passed. This class only reads the
    /// field.
    /// </summary>
    public float m_fAutoCureTime;
    /// <summary>
    /// GaleControl reads its position every frame while m_fGaleControlTime is positive, so it must
    /// be non-null for that whole time.
    /// </summary>
    public LifeObject m_pSuperSuckLifeObject;
    /// <summary>
    /// OnlyLocalAIExecute moves toward this point every frame. Stop resets it to the current
    /// position for AI characters, so the AI stays put until something writes a new target.
    /// </summary>
    public Vector3 m_vAIDestination;
    public Vector3 m_vAIDropPosition;
    /// <summary>
    /// AI targeting caches. Update clears them near the end of each frame when the character is not
    /// dead.
    /// </summary>
    public LifeObject m_pNearstMate;
    public LifeObject m_pNearstRival;
    public LifeObject m_pWeakestMate;
    public LifeObject m_pWeakestRival;
    public LifeObject m_pHostilityRival;
    public LifeObject m_pSmartSelectRival;
    public LifeObject m_pAIDestinationLifeObject;
    public bool m_bOtherDropped;
    public float m_fSmartSortTempValue;
    public bool m_bAIWander;
    public float m_fBeAttackedTime;
    float m_fAILevel;
    /// <summary>
    /// Clamped to [0, 1]. For example, Start assigns a ladder integral of 1500 as 1.5, which is
    /// stored as 1, and a negative integral is stored as 0. AIIgnore uses it as the interpolation
    /// factor.
    /// </summary>
    public float AILevel
    {
        get { return m_fAILevel; }
        set
        {
            m_fAILevel = value;
            if (m_fAILevel > 1f)
            {
                m_fAILevel = 1f;
            }
            if (m_fAILevel < 0f)
            {
                m_fAILevel = 0f;
            }
        }
    }
    /// <summary>
    /// Random values in [0, 1] drawn in Awake.
    /// </summary>
    public float m_fAIBrave = 0f;
    public float m_fAIHostile = 0f;
    public Dictionary<short, int> m_pAIHostilityDict = new Dictionary<short, int>();
    /// <summary>
    /// Written by SetInvisible and read on the target by AIIgnore.
    /// </summary>
    bool m_bInvisible;
    Vector3 m_vRotateTemp = Vector3.zero;
    /// <summary>
    /// Counts down only while the character stands near the pot. It keeps partial progress after
    /// the character walks away.
    /// </summary>
    float m_fEatSoupTime = GameConst.EatSoupTime;
    /// <summary>
    /// Arm the drag-axis capture in OnMoveA/B/C. They are set at touch start only when the skill's
    /// cooldown is ready, and cleared at touch up.
    /// </summary>
    bool m_bUsableA;
    bool m_bUsableB;
    bool m_bUsableC;
    /// <summary>
    /// Position correction for remote copies. A y of -1000 marks that no correction has arrived,
    /// and OnlyRemoteExecute acts only when y is above -999. Update raises m_fCorrectPositionWait
    /// until it passes 0.7.
    /// </summary>
    public Vector3 m_vPrePos = Vector3.zero;
    public float m_fPreRot;
    public float m_fCorrectPositionWait;
    public Vector3 m_vCorrectPos = new Vector3(0, -1000, 0);
    public float m_fCorrectRot;
    float m_fBlendLocomotion;
    float m_fClimbUpTime;
    float m_fClimbDownTime;
    /// <summary>
    /// Health bar scale. Only x changes, to the health ratio; y and z stay 1.
    /// </summary>
    Vector3 m_vHealthBarTemp = Vector3.one;
    public CTree m_pOccupiedTree;
    /// <summary>
    /// Cached from CurrentState at the start of each match-running Update, so checks against it see
    /// the state as of that moment. Move compares the live CurrentState() for most states but this
    /// cached value for SkillC.
    /// </summary>
    public string m_sCurrentState;
    [HideInInspector]
    public float m_fChatVisibleTime = 6f;
    /// <summary>
    /// Limits the tree teleport to once per climb. It is set when the teleport happens and cleared
    /// in the ClimbDown branch.
    /// </summary>
    bool m_bTeleport;
    /// <summary>
    /// Setting this true makes the next Update set health to 0 and clear the flag.
    /// </summary>
    public bool m_bDebugDeath;

    /// <summary>
    /// Adds the NavMeshAgent and BehaviorTree at runtime and keeps the tree from starting on its
    /// own. Renderer.material returns a per-renderer copy, so the later _AlphaScale changes affect
    /// only this character. Brave and hostile are drawn once per instance.
    /// </summary>
    public virtual void Awake()
    {
        m_pAnim = GetComponentInChildren<Animator>();
        m_pNavMeshAgent = gameObject.AddComponent<NavMeshAgent>();
        m_pBehaviourTree = gameObject.AddComponent<BehaviorTree>();
        m_pBehaviourTree.StartWhenEnabled = false;
        m_pBehaviourTree.RestartWhenComplete = true;
        m_pSkinnedMeshRenderer = GetComponentInChildren<SkinnedMeshRenderer>();
        m_pMaterial = m_pSkinnedMeshRenderer.material;
        m_fAIBrave = Random.Range(0f, 1f);
        m_fAIHostile = Random.Range(0f, 1f);
    }

    public override void Start()
    {
        base.Start();
        // The mask holds bits 3 and 4, 8 | 16 = 24, so the agent may only path over navmesh areas
        // with those indices.
        m_pNavMeshAgent.areaMask = (int)Mathf.Pow(2, 3) | (int)Mathf.Pow(2, 4);
        // AI characters load a species-specific external tree when one exists. The tree is set to
        // start when enabled but left disabled, so it first runs when OnlyLocalAIExecute enables
        // it, which happens only on the client that owns the AI.
        if (m_iId > GameConst.AiId)
        {
            var externalBehavior = ResourcesManager.Load<ExternalBehaviorTree>("BehaviorTree/BehaviorTree" + m_eSpeciesType.ToString());
            if (externalBehavior != null)
            {
                m_pBehaviourTree = GetComponent<BehaviorTree>();
                m_pBehaviourTree.ExternalBehavior = externalBehavior;
            }
            m_pBehaviourTree.StartWhenEnabled = true;
            m_pBehaviourTree.enabled = false;
        }
        // For a parameter named "MoveToDeath", the split gives "Move" and "Death". Both state
        // names are hashed, and the transition hash comes from "Move -> Death". State entries skip
        // duplicates because one state takes part in many transitions. Parameters whose split
        // yields a single part are ignored.
        for (int i = 0; i < m_pAnim.parameters.Length; i++)
        {
            var temps = Utility.Split(m_pAnim.parameters[i].name, "To");
            if (temps.Length > 1)
            {
                var fromHash = Animator.StringToHash(temps[0]);
                var toHash = Animator.StringToHash(temps[1]);
                var transionHash = Animator.StringToHash(m_pAnim.parameters[i].name.Replace("To", " -> "));
                if (!m_pStateHashToStringDict.ContainsKey(fromHash))
                {
                    m_pStateHashToStringDict.Add(fromHash, temps[0]);
                }
                if (!m_pStateHashToStringDict.ContainsKey(toHash))
                {
                    m_pStateHashToStringDict.Add(toHash, temps[1]);
                }
                if (!m_pStateStringToHashDict.ContainsKey(temps[0]))
                {
                    m_pStateStringToHashDict.Add(temps[0], fromHash);
                }
                if (!m_pStateStringToHashDict.ContainsKey(temps[1]))
                {
                    m_pStateStringToHashDict.Add(temps[1], toHash);
                }
                m_pTransionHashToStringDict.Add(transionHash, m_pAnim.parameters[i].name);
                m_pTransionStringToHashDict.Add(m_pAnim.parameters[i].name, transionHash);
            }
        }
        if(PhotonNetwork.isMasterClient)
        {
            if(m_iId < GameConst.AiId && m_iId != PhotonNetwork.player.ID)
            {
                m_bIsRemote = true;
            }
        }
        else
        {
            if (m_iId != PhotonNetwork.player.ID)
            {
                m_bIsRemote = true;
            }
        }
        m_pCurrentData = new CurrentData(this);
        // Health is set with the second argument false and executor GameConst.InvalidId. The same pair is used
        // for respawn and other self-inflicted changes, not for damage from another player.
        m_pCurrentData.SetHealth(m_pInitialData.m_fHealth, false, GameConst.InvalidId);
        m_pCurrentData.m_fAttack = m_pInitialData.m_fAttack;
        m_pCurrentData.m_fThrowSpeed = m_pInitialData.m_fThrowSpeed;
        m_pCurrentData.m_fAttackAngle = m_pInitialData.m_fAttackAngle;
        m_pCurrentData.m_fAttackDistance = m_pInitialData.m_fAttackDistance;
        m_pSkillList.AddRange(m_pInitialData.m_pFeatureHashSet);
        m_pNavMeshAgent.speed = m_pInitialData.m_fSpeed;
        m_pNavMeshAgent.acceleration = m_pInitialData.m_fAcceleration;
        m_pNavMeshAgent.radius = m_pInitialData.m_fRadius;
        m_pNavMeshAgent.height = m_pInitialData.m_fHeight;
        // All three cooldowns start at float.MaxValue. Skill A is opened below by setting it to
        // -1.
        m_pCurrentData.m_fSkillATimeCD = float.MaxValue;
        m_pCurrentData.m_fSkillBTimeCD = float.MaxValue;
        m_pCurrentData.m_fSkillCTimeCD = float.MaxValue;
        // Every character joins exactly one team list and the all-characters list. The targeting,
        // kill-credit and BackFist loops iterate these lists.
        if (m_eTeam == ETeam.TeamA)
        {
            Match.Instance.m_pTeamAList.Add(this);
        }
        else
        {
            Match.Instance.m_pTeamBList.Add(this);
        }
        Match.Instance.m_pAllLifeObjectList.Add(this);
        // The locally owned character becomes Match's player and the camera target. SetInvisible
        // and SetHealthBarColor on other characters compare teams against it.
        if (PhotonNetwork.player.ID == m_iId)
        {
            Match.Instance.m_pPlayer = this;
            CameraFollow.Instance.m_pTarget = m_pTransform;
        }
        m_fDeathTime = GameConst.DeathTime;
        // A grenade is created inactive in advance if any of the three skill slots is Grenade, and
        // it is bound to this character.
        if (m_pInitialData.m_eFirstSkill == ESkill.Grenade || m_pInitialData.m_eSecondSkill == ESkill.Grenade || m_pInitialData.m_eThirdSkill == ESkill.Grenade)
        {
            var grenade = Instantiate(ResourcesManager.Load<GameObject>("Skill/Grenade"), Vector3.zero, Quaternion.identity, Match.Instance.m_pOthersParent);
            m_pGrenade = grenade.GetComponent<Grenade>();
            m_pGrenade.m_pHoldLifeObject = this;
            m_pGrenade.gameObject.SetActive(false);
        }
        if (m_pInitialData.m_eFirstSkill == ESkill.BlowMushroom || m_pInitialData.m_eSecondSkill == ESkill.BlowMushroom || m_pInitialData.m_eThirdSkill == ESkill.BlowMushroom)
        {
            // Three PushSmoke instances are pooled per BlowMushroom character.
            for (int i = 0; i < 3; i++)
            {
                var pushSmoke = Instantiate(ResourcesManager.Load<GameObject>("Effect/PushSmoke"), Vector3.zero, Quaternion.identity, Match.Instance.m_pOthersParent);
                m_pPushSmoke.Add(pushSmoke.GetComponent<ParticleSystem>());
            }
        }
        // Witch characters have a second renderer found by child name. SetInvisible dereferences
        // it for that species, so the child must exist.
        if (m_eSpeciesType == ESpeciesType.Witch)
        {
            m_pSkinnedMeshRendererOthers = m_pTransform.Find("Cylinder003").GetComponentInChildren<SkinnedMeshRenderer>();
            m_pMaterialOthers = m_pSkinnedMeshRendererOthers.material;
        }
        // Clears the skill A lock overlay on the shared panel and makes skill A usable at once.
        // This runs in every character's Start.
        InGamePanel.Instance.m_pSkillAForbid.SetActive(false);
        m_pCurrentData.m_fSkillATimeCD = -1f;
        m_pSkillList.Add(m_pInitialData.m_eFirstSkill);
        // For example, a ladder integral of 850 gives an AI level of 0.85.
        AILevel = m_pMatchPlayerData.m_iLadderIntegral / 1000f;
        // Appends the id so each instance has a distinct object name, such as "Name 3".
        gameObject.name = gameObject.name + " " + m_iId;
    }

    /// <summary>
    /// Returns true only for an invisible enemy, and then at random. The chance of being noticed is
    /// Lerp(0,3,AILevel) out of 10. At level 1 that is 3 in 10, so the target is ignored 70% of the
    /// time. At level 0 the threshold is 0, so an invisible enemy is ignored on every call.
    /// </summary>
    public bool AIIgnore(LifeObject pCheck)
    {
        if (m_eTeam == pCheck.m_eTeam)
        {
            return false;
        }
        if (pCheck.m_bInvisible)
        {
            var value = Random.Range(0f, 10f);
            if (value < Mathf.Lerp(0f, 3f, AILevel))
            {
                return false;
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Visibility depends on the local player's team. To teammates an invisible character is drawn
    /// at alpha 0.3 with its health bar. To enemies its renderer and health bar are hidden. When
    /// visible, alpha is 0.3 in a bush and 1 otherwise, with the bar shown.
    /// </summary>
    public void SetInvisible(bool bInvisible, bool bInBush)
    {
        m_bInvisible = bInvisible;
        if (bInvisible)
        {
            if (Match.Instance.m_pPlayer.m_eTeam == m_eTeam)
            {
                if (m_eSpeciesType == ESpeciesType.Witch)
                {
                    m_pSkinnedMeshRendererOthers.enabled = true;
                    m_pMaterialOthers.SetFloat("_AlphaScale", 0.3f);
                }
                m_pSkinnedMeshRenderer.enabled = true;
                m_pMaterial.SetFloat("_AlphaScale", 0.3f);
                m_pHealthBarTransform.gameObject.SetActive(true);
            }
            else
            {
                if (m_eSpeciesType == ESpeciesType.Witch)
                {
                    m_pSkinnedMeshRendererOthers.enabled = false;
                }
                m_pSkinnedMeshRenderer.enabled = false;
                m_pHealthBarTransform.gameObject.SetActive(false);
            }
        }
        else
        {
            if (m_eSpeciesType == ESpeciesType.Witch)
            {
                m_pSkinnedMeshRendererOthers.enabled = true;
            }
            m_pSkinnedMeshRenderer.enabled = true;
            if (bInBush)
            {
                if (m_eSpeciesType == ESpeciesType.Witch)
                {
                    m_pMaterialOthers.SetFloat("_AlphaScale", 0.3f);
                }
                m_pMaterial.SetFloat("_AlphaScale", 0.3f);
                m_pHealthBarTransform.gameObject.SetActive(true);
            }
            else
            {
                if (m_eSpeciesType == ESpeciesType.Witch)
                {
                    m_pMaterialOthers.SetFloat("_AlphaScale", 1f);
                }
                m_pMaterial.SetFloat("_AlphaScale", 1f);
                m_pHealthBarTransform.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Eases a remote copy toward the last received position and yaw. Each frame closes a
    /// 5*deltaTime fraction of the gap; at 60 fps that is about 0.083, or roughly 8% of the
    /// remaining distance. Height is left unchanged.
    /// </summary>
    public void OnlyRemoteExecute()
    {
        if (m_vCorrectPos.y > -999f)
        {
            var currentPos = Utility.GetXZPostion(m_pTransform);
            currentPos = Vector3.Lerp(currentPos, m_vCorrectPos, Time.deltaTime * 5);
            currentPos.y = m_pTransform.position.y;
            m_pTransform.position = currentPos;
            m_pTransform.rotation = Quaternion.Lerp(m_pTransform.rotation, Quaternion.Euler(0, m_fCorrectRot, 0), Time.deltaTime * 5);
        }
    }

    /// <summary>
    /// A character steered by the local player never runs its behaviour tree, so the tree is turned
    /// off each frame.
    /// </summary>
    public void OnlyLocalPlayerExecute()
    {
        if (m_pBehaviourTree != null)
        {
            m_pBehaviourTree.enabled = false;
        }
    }

    /// <summary>
    /// Enables the behaviour tree and then steers toward m_vAIDestination. Arrival is tested on X
    /// and Z separately against GameConst.Tolerance, which is a square around the target. Until
    /// then Move is reissued every frame.
    /// </summary>
    public void OnlyLocalAIExecute()
    {
        if (!m_pBehaviourTree.enabled)
        {
            m_pBehaviourTree.enabled = true;
        }
        if (Mathf.Abs(m_vAIDestination.x - m_pTransform.position.x) < GameConst.Tolerance
            && Mathf.Abs(m_vAIDestination.z - m_pTransform.position.z) < GameConst.Tolerance)
        {
            Stop();
        }
        else
        {
            Move(m_vAIDestination);
        }
    }
    
    public void LocalPlayerAndAIExecute()
    {
        if (m_iId > GameConst.AiId && !PhotonNetwork.inRoom)
        {
            m_pBehaviourTree.enabled = false;
        }
        // Heals a third of maximum health, for example 100 / 3 ≈ 33.3, through SetHealth. The true
        // flag and invalid executor mark it as self-applied.
        if (Time.time - m_fAutoCureTime > GameConst.AutoCureTime)
        {
            m_pCurrentData.SetHealth(m_pCurrentData.Health + m_pInitialData.m_fHealth / 3f, true, GameConst.InvalidId);
        }
        // Turns toward m_vDirection at 360 degrees per second, with the cross product's y sign
        // picking left or right. Once the remaining angle is under 540*deltaTime, about 9 degrees
        // at 60 fps, it snaps to face the direction exactly so it does not overshoot.
        if (m_vDirection != Vector3.zero)
        {
            var cross = Vector3.Cross(transform.forward, m_vDirection);
            float sign = Mathf.Sign(cross.y);
            if (Vector3.Angle(transform.forward, m_vDirection) < Time.deltaTime * 360 * 1.5f)
            {
                transform.rotation = Quaternion.LookRotation(m_vDirection);
            }
            else
            {
                m_vRotateTemp.x = 0;
                m_vRotateTemp.y = 360 * Time.deltaTime * sign;
                m_vRotateTemp.z = 0;
                transform.Rotate(m_vRotateTemp);
            }
        }
        // Cooldowns decrease only while positive, so they stop just below zero, which the <= 0
        // checks in the touch handlers accept.
        if (m_pCurrentData.m_fSkillATimeCD > 0f)
        {
            m_pCurrentData.m_fSkillATimeCD -= Time.deltaTime;
        }
        if (m_pCurrentData.m_fSkillBTimeCD > 0f)
        {
            m_pCurrentData.m_fSkillBTimeCD -= Time.deltaTime;
        }
        if (m_pCurrentData.m_fSkillCTimeCD > 0f)
        {
            m_pCurrentData.m_fSkillCTimeCD -= Time.deltaTime;
        }
        if (m_fGrowTimeCD > 0f)
        {
            m_fGrowTimeCD -= Time.deltaTime;
        }
        // Speed is reset to the base value each frame, and each later rule reassigns from the base
        // rather than multiplying. The last matching rule wins. For example, with base speed 4, an
        // enemy mine on the cell sets speed to 0.4 whatever the mushroom rule set.
        m_vTempVector2 = Utility.GetCellPostion(m_pTransform);
        m_pCurrentData.Speed = m_pInitialData.m_fSpeed;
        Mushroom pMushroom = null;
        if (Match.Instance.m_pMushroomDict.TryGetValue(m_vTempVector2, out pMushroom))
        {
            if (pMushroom.m_eTeam != m_eTeam)
            {
                m_pCurrentData.Speed = m_pInitialData.m_fSpeed * GameConst.MushroomReduceSpeed;
            }
            else
            {
                m_pCurrentData.Speed = m_pInitialData.m_fSpeed * GameConst.MushroomIncreaseSpeed;
            }
        }
        // Characters with the Track skill are not slowed by active tracks.
        if (!m_pSkillList.Contains(ESkill.Track) && Match.Instance.m_pActiveTrackDict.ContainsKey(m_vTempVector2))
        {
            m_pCurrentData.Speed = m_pInitialData.m_fSpeed * GameConst.MushroomReduceSpeed;
        }
        // A mine slows the character only when it belongs to an enemy and its projected position
        // equals the current cell exactly.
        if (!m_pSkillList.Contains(ESkill.LandMine))
        {
            for (int i = 0; i < Match.Instance.m_pAllLandMineList.Count; i++)
            {
                var mine = Match.Instance.m_pAllLandMineList[i];
                if (mine.m_pHoldLifeObject != null && mine.m_pHoldLifeObject.m_eTeam != m_eTeam)
                {
                    if (mine.transform.position.Projection() == m_vTempVector2)
                    {
                        m_pCurrentData.Speed = m_pInitialData.m_fSpeed * 0.1f;
                    }
                }
            }
        }
        // The toy-dog update is sent only when the facing-cell angle changes. It reuses the shared
        // protocol object, clearing it first, and fills it with the XZ positions of this
        // character's dogs. It is applied locally and then sent to the other clients.
        if (m_pSkillList.Contains(ESkill.Summon))
        {
            var angle = Utility.GetCellDirection(m_pTransform, ref m_vTempVector2);
            if (m_fPreCellAngle != angle)
            {
                m_fPreCellAngle = angle;
                var toyDogSyn = Singleton<GameProtocol>.Instance.m_pToyDogSyn;
                toyDogSyn.m_fAngle = angle;
                toyDogSyn.m_pToyDogIdPosDict.Clear();
                for (int i = 0; i < Match.Instance.m_pAllToyDogList.Count; i++)
                {
                    var toyDog = Match.Instance.m_pAllToyDogList[i];
                    if (toyDog.m_pOwner.m_iId == m_iId)
                    {
                        var pos = new SynVector2();
                        pos.m_fX = toyDog.m_pTransform.position.x;
                        pos.m_fZ = toyDog.m_pTransform.position.z;
                        toyDogSyn.m_pToyDogIdPosDict.Add(toyDog.m_iId, pos);
                    }
                }
                byte[] msg = SerializeTool.Serialize(toyDogSyn);
                RTManager.Instance.ToyDogRotate(msg);
                RTManager.Instance.m_pPhotonView.RPC(ERequestType.ToyDogRotate.ToString(), PhotonTargets.Others, msg);
            }
        }
        // The per-frame checks run in this order, and the death trigger is last.
        // SynchronizeTriggerToOthers skips the trigger when the character is already in or
        // entering Death, so later frames at zero health send nothing more.
        SoupCheck();
        PickItemCheck();
        SkillTrackGenerate();
        SkillGoBallistic();
        GaleControl();
        if (m_pCurrentData.Health <= 0f)
        {
            SynchronizeTriggerToOthers(EAnimatorState.Death.ToString(), m_iExecutorId);
        }
    }

    /// <summary>
    /// Runs only when no egg is held. Thrown eggs are skipped, and the first egg within
    /// GameConst.PickTolerance on the XZ plane is picked up locally and by RPC. The break limits
    /// each call to one pickup.
    /// </summary>
    public void PickEggCheck()
    {
        if (m_pEgg == null)
        {
            for (int i = 0; i < Match.Instance.m_pEggList.Count; i++)
            {
                var egg = Match.Instance.m_pEggList[i];
                if (egg == null)
                {
                    Match.Instance.m_pEggList.Remove(egg);
                    continue;
                }
                if (egg.m_bThrow)
                {
                    continue;
                }
                if (Vector3.SqrMagnitude(Utility.GetXZPostion(egg.m_pTransform) - Utility.GetXZPostion(m_pTransform)) < GameConst.PickTolerance * GameConst.PickTolerance)
                {
                    RTManager.Instance.PickEgg(m_iId, egg.m_iId);
                    RTManager.Instance.m_pPhotonView.RPC(ERequestType.PickEgg.ToString(), PhotonTargets.Others, m_iId, egg.m_iId);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// While the character stands within GameConst.PickTolerance of the pot, the timer runs down.
    /// Each time it expires it heals a fifth of maximum health, for example 20 of 100, and
    /// restarts.
    /// </summary>
    public void SoupCheck()
    {
        if (Match.Instance.m_pPot == null)
        {
            return;
        }
        if (Vector3.SqrMagnitude(Utility.GetXZPostion(Match.Instance.m_pPot.m_pTransform) - Utility.GetXZPostion(m_pTransform)) < GameConst.PickTolerance * GameConst.PickTolerance)
        {
            if (m_fEatSoupTime > 0f)
            {
                m_fEatSoupTime -= Time.deltaTime;
            }
            else
            {
                m_fEatSoupTime = GameConst.EatSoupTime;
                m_pCurrentData.SetHealth(m_pCurrentData.Health + m_pInitialData.m_fHealth / 5f, true, GameConst.InvalidId);
            }
        }
    }

    /// <summary>
    /// Picks up at most one item per call: the first in list order within
    /// GameConst.AutoPickTolerance. The pickup is applied locally and sent to the other clients.
    /// </summary>
    public void PickItemCheck()
    {
        for (int i = 0; i < Match.Instance.m_pItemList.Count; i++)
        {
            var item = Match.Instance.m_pItemList[i];
            if (Vector3.SqrMagnitude(Utility.GetXZPostion(item.m_pTransform) - Utility.GetXZPostion(m_pTransform)) < GameConst.AutoPickTolerance * GameConst.AutoPickTolerance)
            {
                RTManager.Instance.PickItem(m_iId, item.m_iId);
                RTManager.Instance.m_pPhotonView.RPC(ERequestType.PickItem.ToString(), PhotonTargets.Others, m_iId, item.m_iId);
                break;
            }
        }
    }

    public void GrowMushroomForward()
    {
        GrowMushroom(Utility.GetCellPostion(m_pTransform));
    }

    /// <summary>
    /// Sends a request to the master client, and only for a cell listed as unused while the
    /// character carries a mushroom. The master client presumably decides the result, which this
    /// method does not apply locally.
    /// </summary>
    public void GrowMushroom(Vector2 vPos)
    {
        if (RTManager.Instance.m_pUnusedPosList.Contains(vPos) && m_bCanDrop)
        {
            RTManager.Instance.m_pPhotonView.RPC(ERequestType.QuestGenerateMushroom.ToString(), PhotonTargets.MasterClient, m_iId, Utility.CellConvertToId(vPos), m_eTeam);
        }
    }

    /// <summary>
    /// While the track timer runs, a track on the current cell takes this character's team.
    /// </summary>
    public void SkillTrackGenerate()
    {
        if (m_pSkillList.Contains(ESkill.Track) && m_fTrackTime > 0)
        {
            m_vTempVector2 = Utility.GetCellPostion(m_pTransform);
            Track pTrackTemp = null;
            if (Match.Instance.m_pTrackDict.TryGetValue(m_vTempVector2, out pTrackTemp))
            {
                pTrackTemp.SetTeam(m_eTeam, m_bIsRemote);
            }
        }
    }

    /// <summary>
    /// Runs as a coroutine one second after the B touch-up. It collects the id of every usable
    /// character inside the attack angle of the forward direction, with no distance limit, then
    /// applies the gale locally and sends the serialized id list to the other clients.
    /// </summary>
    public IEnumerator SkillGale()
    {
        yield return new WaitForSeconds(1f);
        if (m_pSkillList.Contains(ESkill.Gale))
        {
            var idList = Singleton<GameProtocol>.Instance.m_pIdList;
            idList.m_pIdList.Clear();
            Match.Instance.RefreshUsableLifeObjectList(this, false);
            for (int i = 0; i < Match.Instance.m_pUsableLifeObjectList.Count; i++)
            {
                var usable = Match.Instance.m_pUsableLifeObjectList[i];
                var direction = usable.m_pTransform.position - m_pTransform.position;
                if (Vector3.Angle(m_pTransform.forward, direction) < m_pCurrentData.m_fAttackAngle)
                {
                    idList.m_pIdList.Add(usable.m_iId);
                }
            }
            byte[] msg = SerializeTool.Serialize(idList);
            RTManager.Instance.SkillGale(m_iId, msg);
            RTManager.Instance.m_pPhotonView.RPC(ERequestType.SkillGale.ToString(), PhotonTargets.Others, m_iId, msg);
        }
    }

    /// <summary>
    /// Pushes the mushroom on the facing cell, if any, in the facing-cell angle, locally and by
    /// RPC.
    /// </summary>
    public void SkillBlowBox()
    {
        if (m_pSkillList.Contains(ESkill.BlowMushroom))
        {
            var angle = Utility.GetCellDirection(m_pTransform, ref m_vTempVector2);
            if (Match.Instance.m_pMushroomDict.ContainsKey(m_vTempVector2))
            {
                var mushroom = Match.Instance.m_pMushroomDict[m_vTempVector2];
                RTManager.Instance.PushMushroom(m_iId, mushroom.m_iId, angle);
                RTManager.Instance.m_pPhotonView.RPC(ERequestType.PushMushroom.ToString(), PhotonTargets.Others, m_iId, mushroom.m_iId, angle);
            }
        }
    }

    /// <summary>
    /// Damages only the first valid target inside both the attack distance and the attack angle.
    /// Damage is Attack times a speed factor: the factor is at least 0.3, equals the speed between
    /// 0.3 and 1, and above 1 grows by twice the excess. For example, speed 2 gives 2 + 1*2 = 4.
    /// </summary>
    public void SkillKnightFist()
    {
        if (m_pSkillList.Contains(ESkill.KnightFist))
        {
            Match.Instance.RefreshUsableLifeObjectList(this, false);
            for (int i = 0; i < Match.Instance.m_pUsableLifeObjectList.Count; i++)
            {
                var usable = Match.Instance.m_pUsableLifeObjectList[i];
                if (!usable.CheckStateValid())
                {
                    continue;
                }
                var direction = usable.m_pTransform.position - m_pTransform.position;
                if (Vector3.SqrMagnitude(direction) < m_pCurrentData.m_fAttackDistance * m_pCurrentData.m_fAttackDistance && Vector3.Angle(m_pTransform.forward, direction) < m_pCurrentData.m_fAttackAngle)
                {
                    float speedExtra = m_pNavMeshAgent.velocity.magnitude;
                    if (speedExtra < 0.3f)
                    {
                        speedExtra = 0.3f;
                    }
                    else if (speedExtra > 1f)
                    {
                        speedExtra = speedExtra + (speedExtra - 1) * 2f;
                    }
                    usable.m_pCurrentData.SetHealth(usable.m_pCurrentData.Health - m_pCurrentData.Attack * speedExtra, true, m_iId);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Uses the same cone and single-target rule as SkillKnightFist. The damage is the charge force
    /// computed when the SkillA transition arrived.
    /// </summary>
    public void SkillCrabStorage()
    {
        if (m_pSkillList.Contains(ESkill.CrabStorage))
        {
            Match.Instance.RefreshUsableLifeObjectList(this, false);
            for (int i = 0; i < Match.Instance.m_pUsableLifeObjectList.Count; i++)
            {
                var usable = Match.Instance.m_pUsableLifeObjectList[i];
                if (!usable.CheckStateValid())
                {
                    continue;
                }
                var direction = usable.m_pTransform.position - m_pTransform.position;
                if (Vector3.SqrMagnitude(direction) < m_pCurrentData.m_fAttackDistance * m_pCurrentData.m_fAttackDistance && Vector3.Angle(m_pTransform.forward, direction) < m_pCurrentData.m_fAttackAngle)
                {
                    usable.m_pCurrentData.SetHealth(usable.m_pCurrentData.Health - m_fCrabStorageForce, true, m_iId);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Throws the carried mushroom at a yaw measured from +Z: the drag direction of button B if
    /// dragged, otherwise the facing direction. Without a mushroom, only the local player sees a
    /// message.
    /// </summary>
    public void SkillPassMushroom()
    {
        if (m_pSkillList.Contains(ESkill.PassMushroom))
        {
            if (m_bCanDrop)
            {
                var angle = 0f;
                if (Utility.IsDragButton(m_vAxisB))
                {
                    var xzQuaternion = Quaternion.FromToRotation(new Vector3(0, 0, 1), m_vAxisB.Projection());
                    angle = xzQuaternion.eulerAngles.y;
                }
                else
                {
                    var xzQuaternion = Quaternion.FromToRotation(new Vector3(0, 0, 1), m_pTransform.forward);
                    angle = xzQuaternion.eulerAngles.y;
                }
                RTManager.Instance.PassMushroom(m_iId, angle);
                RTManager.Instance.m_pPhotonView.RPC(ERequestType.PassMushroom.ToString(), PhotonTargets.Others, m_iId, angle);
            }
            else
            {
                if (m_iId == Match.Instance.m_pPlayer.m_iId)
                {
                    UISceneManager.Instance.ShowFlowText(Translation.MushroomNull, false);
                }
            }
        }
    }

    /// <summary>
    /// Works only when no mushroom is carried and this character's own team's mushroom is on the
    /// current cell. An enemy mushroom does nothing, and an empty cell shows a message to the local
    /// player.
    /// </summary>
    public void SkillEatMushroom()
    {
        if (m_pSkillList.Contains(ESkill.EatMushroom) && !m_bCanDrop)
        {
            m_vTempVector2 = Utility.GetCellPostion(m_pTransform);
            if (Match.Instance.m_pMushroomDict.ContainsKey(m_vTempVector2))
            {
                if (Match.Instance.m_pMushroomDict[m_vTempVector2].m_eTeam == m_eTeam)
                {
                    var id = Utility.CellConvertToId(m_vTempVector2);
                    RTManager.Instance.EatMushroom(m_iId, id);
                    RTManager.Instance.m_pPhotonView.RPC(ERequestType.EatMushroom.ToString(), PhotonTargets.Others, m_iId, id);
                }
            }
            else
            {
                if (m_iId == Match.Instance.m_pPlayer.m_iId)
                {
                    UISceneManager.Instance.ShowFlowText(Translation.AboveMushroom, false);
                }
            }
        }
    }

    /// <summary>
    /// Throw distance is 5 units per second held, so a 1.2 second hold gives 6 units, along the
    /// drag or facing direction. The point is clamped to the floor, snapped to the center of its
    /// cell and sent as a cell id.
    /// </summary>
    public void SkillGrenade(float fSkillPressTime)
    {
        if (m_pSkillList.Contains(ESkill.Grenade))
        {
            var delta = Time.time - fSkillPressTime;
            if (Utility.IsDragButton(m_vAxisB))
            {
                m_pGrenade.transform.position = delta * 5 * m_vAxisB.normalized.Projection() + m_pTransform.position;
            }
            else
            {
                m_pGrenade.transform.position = delta * 5 * m_pTransform.forward + m_pTransform.position;
            }
            m_pGrenade.transform.position = Utility.RestrictPosInFloor(m_pGrenade.transform.position);
            m_vTempVector2 = Utility.GetCellPostion(m_pGrenade.transform);
            m_pGrenade.transform.position = Utility.Projection(m_vTempVector2);
            var id = Utility.CellConvertToId(m_vTempVector2);

            RTManager.Instance.ThrowGrenade(m_iId, id);
            RTManager.Instance.m_pPhotonView.RPC(ERequestType.ThrowGrenade.ToString(), PhotonTargets.Others, m_iId, id);
        }
    }

    /// <summary>
    /// Places a mine on the current cell by cell id.
    /// </summary>
    public void SkillLandMine()
    {
        if (m_pSkillList.Contains(ESkill.LandMine))
        {
            var id = Utility.CellConvertToId(Utility.GetCellPostion(m_pTransform));
            RTManager.Instance.ThrowLandMine(m_iId, id);
            RTManager.Instance.m_pPhotonView.RPC(ERequestType.ThrowLandMine.ToString(), PhotonTargets.Others, m_iId, id);
        }
    }

    /// <summary>
    /// The time is sent as whole seconds cut to short. The angle comes from button A's drag or from
    /// the facing direction.
    /// </summary>
    public void SkillBlackBall()
    {
        if (m_pSkillList.Contains(ESkill.BlackBall))
        {
            short serverTime = (short)(Time.time);
            var angle = 0f;
            if (Utility.IsDragButton(m_vAxisA))
            {
                var xzQuaternion = Quaternion.FromToRotation(new Vector3(0, 0, 1), m_vAxisA.Projection());
                angle = xzQuaternion.eulerAngles.y;
            }
            else
            {
                var xzQuaternion = Quaternion.FromToRotation(new Vector3(0, 0, 1), m_pTransform.forward);
                angle = xzQuaternion.eulerAngles.y;
            }
            RTManager.Instance.BlackBall(m_iId, angle, serverTime);
            RTManager.Instance.m_pPhotonView.RPC(ERequestType.BlackBall.ToString(), PhotonTargets.Others, m_iId, angle, serverTime);
        }
    }

    /// <summary>
    /// The fly target uses the same 5-units-per-second hold rule as the grenade. A drag also turns
    /// the character toward it. The target travels as the Fly trigger parameter and becomes
    /// m_vFlyDesirePos when the transition is received.
    /// </summary>
    public void SkillFly(float fSkillBPressTime)
    {
        if (m_pSkillList.Contains(ESkill.Fly))
        {
            var delta = Time.time - fSkillBPressTime;
            if (Utility.IsDragButton(m_vAxisB))
            {
                m_vDirection = m_vAxisB.Projection();
                m_vTempVector3 = Utility.RestrictPosInFloor(delta * 5 * m_vAxisB.normalized.Projection() + m_pTransform.position);
            }
            else
            {
                m_vTempVector3 = Utility.RestrictPosInFloor(delta * 5 * m_pTransform.forward + m_pTransform.position);
            }
            SynchronizeTriggerToOthers(EAnimatorState.Fly.ToString(), m_vTempVector3);
        }
    }

    public void SkillBurrow()
    {
        if (m_pSkillList.Contains(ESkill.Burrow))
        {
            SynchronizeTriggerToOthers(EAnimatorState.SkillB.ToString());
        }
    }

    /// <summary>
    /// Sends the current cell and a one-cell step toward the facing cell. For example, at (3,5)
    /// facing (3,6) the step is (0,1). The receiving code walks the cells along this step.
    /// </summary>
    public void SkillBackFist()
    {
        if (m_pSkillList.Contains(ESkill.BackFist))
        {
            Vector2 vPos = Utility.GetCellPostion(m_pTransform);
            Utility.GetCellDirection(m_pTransform, ref m_vTempVector2);
            Vector2 direction = m_vTempVector2 - vPos;
            SynchronizeTriggerToOthers(EAnimatorState.SkillA.ToString(), vPos, direction);
        }
    }

    /// <summary>
    /// Damages by Attack every valid enemy standing on cell m_vTempVector2, then plays smoke there.
    /// The smoke comes from Match's inactive pool when one is free, or is instantiated otherwise.
    /// </summary>
    void PlayBackFistEffect()
    {
        for (int i = 0; i < Match.Instance.m_pAllLifeObjectList.Count; i++)
        {
            var other = Match.Instance.m_pAllLifeObjectList[i];
            if (!other.CheckStateValid())
            {
                continue;
            }
            if (other.m_eTeam == m_eTeam)
            {
                continue;
            }
            if (m_vTempVector2 == Utility.GetCellPostion(other.m_pTransform))
            {
                other.m_pCurrentData.SetHealth(other.m_pCurrentData.Health - m_pCurrentData.Attack, true, m_iId);
            }
        }
        PushSmoke pPushSmoke = null;
        if (Match.Instance.m_pPushSmokeInactiveList.Count != 0)
        {
            pPushSmoke = Match.Instance.m_pPushSmokeInactiveList[0];
            pPushSmoke.transform.position = Utility.Projection(m_vTempVector2);
            Match.Instance.m_pPushSmokeInactiveList.RemoveAt(0);
        }
        else
        {
            var pushSmoke = Instantiate(ResourcesManager.Load<GameObject>("Effect/PushSmoke"), Utility.Projection(m_vTempVector2), Quaternion.identity, Match.Instance.m_pOthersParent);
            pPushSmoke = pushSmoke.GetComponent<PushSmoke>();
        }
        pPushSmoke.Play();
    }

    /// <summary>
    /// While in the SkillC state, the character charges at three times its speed by moving the
    /// transform directly, and Stop keeps the agent from pulling it back. Skill A's cooldown gates
    /// the hits. Each hit round damages every valid target in the cone by 1.5×Attack, then puts
    /// skill A on its full cooldown, so hits repeat once per cooldown.
    /// </summary>
    public void SkillGoBallistic()
    {
        if (m_pSkillList.Contains(ESkill.GoBallistic))
        {
            if (m_sCurrentState == EAnimatorState.SkillC.ToString())
            {
                m_vDirection = m_vAxisC.Projection();
                if (m_pCurrentData.m_fSkillATimeCD < 0f)
                {
                    bool bAttach = false;
                    Match.Instance.RefreshUsableLifeObjectList(this, false);
                    for (int i = 0; i < Match.Instance.m_pUsableLifeObjectList.Count; i++)
                    {
                        var usable = Match.Instance.m_pUsableLifeObjectList[i];
                        if (!usable.CheckStateValid())
                        {
                            continue;
                        }
                        var direction = usable.m_pTransform.position - m_pTransform.position;
                        if (Vector3.SqrMagnitude(direction) < m_pCurrentData.m_fAttackDistance * m_pCurrentData.m_fAttackDistance && Vector3.Angle(m_pTransform.forward, direction) < m_pCurrentData.m_fAttackAngle)
                        {
                            bAttach = true;
                            usable.m_pCurrentData.SetHealth(usable.m_pCurrentData.Health - m_pCurrentData.Attack * 1.5f, true, m_iId);
                        }
                    }
                    if (bAttach)
                    {
                        m_pCurrentData.m_fSkillATimeCD = m_pInitialData.m_fSkillATimeCD;
                    }
                }
                if (Utility.IsDragButton(m_vAxisC))
                {
                    m_pTransform.position += m_vAxisC.normalized.Projection() * Time.deltaTime * m_pCurrentData.Speed * 3;
                }
                else
                {
                    m_pTransform.position += m_pTransform.forward * Time.deltaTime * m_pCurrentData.Speed * 3;
                }
                Stop();
            }
        }
    }

    /// <summary>
    /// Moves along the vector from the gale source to this character. Because the vector is not
    /// normalized, farther characters move faster. For example, at 2 units away with speed 4 and
    /// deltaTime 0.02, the step is 2*0.02*4*3 = 0.48.
    /// </summary>
    public void GaleControl()
    {
        if (m_fGaleControlTime > 0)
        {
            var delta = m_pTransform.position - m_pSuperSuckLifeObject.m_pTransform.position;
            m_pTransform.position += delta * Time.deltaTime * m_pCurrentData.Speed * 3;
            Stop();
        }
    }

    /// <summary>
    /// The count starts at -4 and rises by one per owned dog, so with 2 dogs it is -2. Summoning
    /// needs experience greater than that value and the value below GameConst.MaxToyDog, so for
    /// example 0 experience allows 4 dogs.
    /// </summary>
    public void SkillSummon()
    {
        var toyDogCount = -4;
        for (int i = 0; i < Match.Instance.m_pAllToyDogList.Count; i++)
        {
            var toyDog = Match.Instance.m_pAllToyDogList[i];
            if (toyDog.m_pOwner != null && toyDog.m_pOwner.m_iId == m_iId)
            {
                toyDogCount++;
            }
        }
        if (m_pSkillList.Contains(ESkill.Summon) && m_pCurrentData.Experience > toyDogCount && toyDogCount < GameConst.MaxToyDog)
        {
            short serverTime = (short)(Time.time);
            var angle = Utility.GetCellDirection(m_pTransform, ref m_vTempVector2);
            RTManager.Instance.Summon(m_iId, Utility.GetCellPostion(m_pTransform), angle, serverTime);
            RTManager.Instance.m_pPhotonView.RPC(ERequestType.Summon.ToString(), PhotonTargets.Others, m_iId, Utility.GetCellPostion(m_pTransform), angle, serverTime);
        }
    }

    /// <summary>
    /// Runs for local and remote copies alike, so timers and state motion stay in step on every
    /// client.
    /// </summary>
    public void LocalAndRemoteExecute()
    {
        if (m_fStealthTime > 0f)
        {
            m_fStealthTime -= Time.deltaTime;
        }
        if (m_fBoostTime > 0f)
        {
            m_fBoostTime -= Time.deltaTime;
        }
        if (m_fTrackTime > 0f)
        {
            m_fTrackTime -= Time.deltaTime;
        }
        if (m_fGaleControlTime > 0f)
        {
            m_fGaleControlTime -= Time.deltaTime;
        }
        if (m_sCurrentState == EAnimatorState.ClimbUp.ToString())
        {
            if (m_pOccupiedTree == null)
            {
                // Sorts Match's shared tree list by XZ distance, nearest first, and claims the
                // nearest tree. The reorder is visible to every other user of the list.
                Match.Instance.m_pTreeList.Sort(delegate (CTree x, CTree y)
                {
                    if (x == y)
                    {
                        return 0;
                    }
                    return Vector3.SqrMagnitude(Utility.GetXZPostion(x.m_pTransform) - Utility.GetXZPostion(m_pTransform)).CompareTo(Vector3.SqrMagnitude(Utility.GetXZPostion(y.m_pTransform) - Utility.GetXZPostion(m_pTransform)));
                });
                m_pOccupiedTree = Match.Instance.m_pTreeList[0];
            }
            // Rises toward height 4. The lerp factor is the climb time, so after one second it
            // reaches 4.
            m_fClimbUpTime += Time.deltaTime;
            m_fClimbDownTime = 0f;
            Utility.SetPositionY(m_pTransform, Mathf.Lerp(m_pTransform.position.y, 4, m_fClimbUpTime / 1));
            // After one second of climbing, the owning client teleports once to the tree nearest
            // the claimed one, skipping the tree with the same id, then sends InTree with the new
            // position.
            if (m_fClimbUpTime > 1 && !m_bIsRemote)
            {
                if (m_pOccupiedTree != null && !m_bTeleport)
                {
                    m_bTeleport = true;
                    float minDistance = float.MaxValue;
                    CTree nearestTree = null;
                    for (int i = 0; i < Match.Instance.m_pTreeList.Count; i++)
                    {
                        if (m_pOccupiedTree.m_iTreeId == Match.Instance.m_pTreeList[i].m_iTreeId)
                        {
                            continue;
                        }
                        var distance = Vector3.SqrMagnitude(m_pOccupiedTree.m_pTransform.position - Match.Instance.m_pTreeList[i].m_pTransform.position);
                        if (distance < minDistance)
                        {
                            minDistance = distance;
                            nearestTree = Match.Instance.m_pTreeList[i];
                        }
                    }
                    m_pOccupiedTree = nearestTree;
                    m_vTempVector3 = nearestTree.transform.position;
                    m_vTempVector3.y = 4;
                    m_pTransform.position = m_vTempVector3;
                }
                SynchronizeTriggerToOthers(EAnimatorState.InTree.ToString(), m_pTransform.position);
            }
        }
        else if (m_sCurrentState == EAnimatorState.InTree.ToString())
        {
            // Pins the owner to its tree at height 4. When the tree's health reaches zero, the
            // character climbs down.
            m_fClimbUpTime = 0f;
            m_fClimbDownTime = 0f;
            if (!m_bIsRemote)
            {
                m_pTransform.position = m_pOccupiedTree.m_pTransform.position;
            }
            Utility.SetPositionY(m_pTransform, 4);
            if (m_pOccupiedTree != null && m_pOccupiedTree.m_fHealth <= 0)
            {
                SynchronizeTriggerToOthers(EAnimatorState.ClimbDown.ToString());
            }
        }
        else if (m_sCurrentState == EAnimatorState.ClimbDown.ToString())
        {
            m_bTeleport = false;
            m_pOccupiedTree = null;
            m_fClimbUpTime = 0f;
            m_fClimbDownTime += Time.deltaTime;
            // Falls as 4.9·t², which is half of 9.8. The height goes from 4 to 0 in proportion to
            // the distance fallen, so it lands after t = √(4/4.9) ≈ 0.9 seconds.
            var climbDownDistance = 4.9f * m_fClimbDownTime * m_fClimbDownTime;
            Utility.SetPositionY(m_pTransform, Mathf.Lerp(4, 0, climbDownDistance / 4));
        }
        else if (m_sCurrentState == EAnimatorState.Move.ToString())
        {
            if (m_eBlendState == EBlendState.BlendLocomotion)
            {
                m_pCurrentData.m_fStamina -= Time.deltaTime;
            }
            else
            {
                m_pCurrentData.m_fStamina -= Time.deltaTime;
            }            
        }
        else if (m_sCurrentState == EAnimatorState.Stun.ToString())
        {
            // When the countdown ends, the character returns to Move. The blend forms a triangle:
            // 0 at the start, 1 at the midpoint, 0 at the end. For example, with StunTime 2 and
            // 1.5 left, the value is (2−1.5)/1 = 0.5.
            if (m_fStunTime > 0f)
            {
                m_fStunTime -= Time.deltaTime;
            }
            else
            {
                m_fStunTime = GameConst.StunTime;
                SynchronizeTriggerToOthers(EAnimatorState.Move.ToString());
            }
            if (m_fStunTime < GameConst.StunTime / 2f)
            {
                m_pAnim.SetFloat(EBlendState.BlendStun.ToString(), m_fStunTime / (GameConst.StunTime / 2f));
            }
            else
            {
                m_pAnim.SetFloat(EBlendState.BlendStun.ToString(), (GameConst.StunTime - m_fStunTime) / (GameConst.StunTime / 2f));
            }
        }
        else if (m_sCurrentState == EAnimatorState.Fly.ToString())
        {
            // Horizontal position interpolates over 2 seconds. Height follows a parabola peaking
            // at 5 when t = 1: at t = 0.5 the drop is 1.225 and the height is 5·(1−0.245) ≈ 3.78.
            // The flight ends and snaps to the target after 2 seconds or below height 0.05.
            if (m_vFlyPrePos != m_vFlyDesirePos)
            {
                m_fFlyTime += Time.deltaTime;

                var yDelta = 4.9f * (m_fFlyTime - 1f) * (m_fFlyTime - 1f);

                m_vTempVector3.x = Mathf.Lerp(m_vFlyPrePos.x, m_vFlyDesirePos.x, m_fFlyTime / 2f);
                m_vTempVector3.y = Mathf.Lerp(5f, 0f, yDelta / 5f);
                m_vTempVector3.z = Mathf.Lerp(m_vFlyPrePos.z, m_vFlyDesirePos.z, m_fFlyTime / 2f);
                m_pTransform.position = m_vTempVector3;

                if (m_fFlyTime > 2f || m_vTempVector3.y < 0.05f)
                {
                    m_vFlyPrePos = m_vFlyDesirePos;
                    m_pTransform.position = m_vFlyDesirePos;
                    Stop();
                    SynchronizeTriggerToOthers(EAnimatorState.Move.ToString());
                    m_fFlyTime = 0;
                }
            }
            else
            {
                SynchronizeTriggerToOthers(EAnimatorState.Move.ToString());
            }
        }
        else if (m_sCurrentState == EAnimatorState.SkillB.ToString()
            && m_pSkillList.Contains(ESkill.Burrow) && m_bBurrow)
        {
            // Burrowing sinks from 0 to −2 and tips toward −180 pitch over 1.8 seconds, then
            // returns to Move.
            m_fFlyTime += Time.deltaTime;
            Utility.SetPositionY(m_pTransform, Mathf.Lerp(0f, -2f, m_fFlyTime / 1.8f));
            m_pTransform.rotation = Quaternion.Lerp(m_pTransform.rotation, Quaternion.Euler(-180f, m_pTransform.rotation.eulerAngles.y, m_pTransform.rotation.eulerAngles.z), m_fFlyTime / 1.8f);
            if (m_fFlyTime > 1.8f)
            {
                m_bBurrow = false;
                SynchronizeTriggerToOthers(EAnimatorState.Move.ToString());
            }
        }
        // The locomotion blend ramps between 0 and 1 over about one second in either direction,
        // driven by the blend state that Move and Stop set.
        if (m_eBlendState == EBlendState.BlendLocomotion)
        {
            if (m_fBlendLocomotion < 1)
            {
                m_fBlendLocomotion += Time.deltaTime;
            }
        }
        else if (m_eBlendState == EBlendState.BlendLocomotionZero)
        {
            if (m_fBlendLocomotion > 0)
            {
                m_fBlendLocomotion -= Time.deltaTime;
            }
        }
        m_pAnim.SetFloat(EBlendState.BlendLocomotion.ToString(), m_fBlendLocomotion);
    }

    /// <summary>
    /// Builds the overhead UI by instantiating the bar and looking up its child objects by name.
    /// The bar is green for the local player, blue for teammates and red for enemies, so
    /// Match.m_pPlayer must already be set for other characters.
    /// </summary>
    public void SetHealthBarColor()
    {
        var position = transform.position;
        position.y += 2;
        var healthBar = Instantiate(ResourcesManager.Load<GameObject>("Common/HealthBarBorder"), Camera.main.WorldToScreenPoint(position), Quaternion.identity, InGamePanel.Instance.m_pHealthBarBorderParent);
        m_pHealthBarTransform = healthBar.GetComponent<RectTransform>();
        m_pHealthBar = m_pHealthBarTransform.transform.Find("HealthBarBack").Find("HealthBar").GetComponent<RectTransform>();
        m_pCommunicationImage = m_pHealthBarTransform.transform.Find("PlayerNameText").Find("CommunicationImage").GetComponent<Image>();
        m_pCommunicationImage.gameObject.SetActive(false);
        m_pCommunicationText = m_pHealthBarTransform.transform.Find("PlayerNameText").Find("CommunicationImage").Find("CommunicationText").GetComponent<Text>();
        m_pPlayerNameText = m_pHealthBarTransform.transform.Find("PlayerNameText").GetComponent<Text>();
        m_pPlayerNameText.text = m_pMatchPlayerData.m_sName;
        m_pHealthBarImage = m_pHealthBar.GetComponent<Image>();
        if (PhotonNetwork.player.ID == m_iId)
        {
            m_pHealthBarImage.color = GameConst.Green;
        }
        else if (Match.Instance.m_pPlayer.m_eTeam == m_eTeam)
        {
            m_pHealthBarImage.color = GameConst.Blue;
        }
        else
        {
            m_pHealthBarImage.color = GameConst.Red;
        }
    }

    public void ResetCurrentData()
    {

    }

    /// <summary>
    /// Treats the joystick axis as an offset from the current position and moves there, but only
    /// while the match is running.
    /// </summary>
    public void OnMove(Vector2 vAxis)
    {
        if (RTManager.Instance.m_eMatchState != EMatchState.Start)
        {
            return;
        }
        m_vTempVector3 = vAxis.Projection();
        m_vTempVector3 = m_pTransform.position + m_vTempVector3;
        Move(m_vTempVector3);
    }

    /// <summary>
    /// Valid means the match is running and the character is not dead, flying or burrowed (SkillB
    /// with Burrow). Skill loops use it to skip targets, and the input handlers use it to refuse
    /// actions.
    /// </summary>
    public bool CheckStateValid()
    {
        if (RTManager.Instance.m_eMatchState != EMatchState.Start)
        {
            return false;
        }
        var state = CurrentState();
        if (state == EAnimatorState.Death.ToString())
        {
            return false;
        }
        if (state == EAnimatorState.Fly.ToString())
        {
            return false;
        }
        if (state == EAnimatorState.SkillB.ToString() && m_pSkillList.Contains(ESkill.Burrow))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// The 0.5 second cooldown starts before the validity check, so rejected presses also consume
    /// it. With a mushroom or egg, the Grow animation runs and its event does the work. Otherwise
    /// the character tries a tree, and a miss messages the local player. Egg pickup is checked on
    /// every press that passes the cooldown.
    /// </summary>
    public void OnGrow()
    {
        if (m_fGrowTimeCD > 0f)
        {
            return;
        }
        m_fGrowTimeCD = 0.5f;
        if (!CheckStateValid())
        {
            return;
        }
        if (m_bCanDrop || m_pEgg != null)
        {
            SynchronizeTriggerToOthers(EAnimatorState.Grow.ToString());
        }
        else
        {
            if (!ClimbUpTree())
            {
                if (m_iId == Match.Instance.m_pPlayer.m_iId)
                {
                    UISceneManager.Instance.ShowFlowText(Translation.MushroomNull, false);
                }
            }
        }
        PickEggCheck();
    }

    /// <summary>
    /// The press time is stored even when the character is not valid. Axis capture is armed only
    /// when the skill is ready.
    /// </summary>
    public void OnTouchStartA()
    {
        m_fSkillAPressTime = Time.time;
        if (!CheckStateValid())
        {
            return;
        }
        if (m_pCurrentData.m_fSkillATimeCD <= 0f)
        {
            m_bUsableA = true;
            m_vAxisA = Vector2.zero;
        }
    }

    public void OnTouchStartB()
    {
        m_fSkillBPressTime = Time.time;
        if (!CheckStateValid())
        {
            return;
        }
        if (m_pCurrentData.m_fSkillBTimeCD <= 0f)
        {
            m_bUsableB = true;
            m_vAxisB = Vector2.zero;
        }
    }

    public void OnTouchStartC()
    {
        m_fSkillCPressTime = Time.time;
        if (!CheckStateValid())
        {
            return;
        }
        if (m_pCurrentData.m_fSkillCTimeCD <= 0f)
        {
            m_bUsableC = true;
            m_vAxisC = Vector2.zero;
        }
    }

    /// <summary>
    /// Picks the skill A action. CrabStorage sends the hold length in seconds, KnightFist sends the
    /// current speed, BackFist sends its cell walk, and other skills send a plain trigger. Every
    /// accepted use restarts the full cooldown.
    /// </summary>
    public void OnTouchUpA()
    {
        m_bUsableA = false;
        var pressTime = m_fSkillAPressTime;
        m_fSkillAPressTime = -1f;
        if (!CheckStateValid())
        {
            return;
        }
        if (m_pCurrentData.m_fSkillATimeCD <= 0f)
        {
            if (m_pSkillList.Contains(ESkill.CrabStorage))
            {
                SynchronizeTriggerToOthers(EAnimatorState.SkillA.ToString(), Time.time - pressTime);
            }
            else if (m_pSkillList.Contains(ESkill.KnightFist))
            {
                SynchronizeTriggerToOthers(EAnimatorState.SkillA.ToString(), m_pNavMeshAgent.velocity.magnitude);
            }
            else if (m_pSkillList.Contains(ESkill.BackFist))
            {
                SkillBackFist();
            }
            else
            {
                SynchronizeTriggerToOthers(EAnimatorState.SkillA.ToString());
            }
            m_pCurrentData.m_fSkillATimeCD = m_pInitialData.m_fSkillATimeCD;
        }
    }

    /// <summary>
    /// Needs m_iSecondExperience. SkillGrenade runs first and acts only for grenade users. Then
    /// Fly, Burrow or a plain SkillB trigger follows, with Gale starting its delayed coroutine.
    /// </summary>
    public void OnTouchUpB()
    {
        m_bUsableB = false;
        var pressTime = m_fSkillBPressTime;
        m_fSkillBPressTime = -1f;
        if (!CheckStateValid())
        {
            return;
        }
        if (m_pCurrentData.Experience < m_pInitialData.m_iSecondExperience)
        {
            return;
        }
        if (m_pCurrentData.m_fSkillBTimeCD <= 0f)
        {
            SkillGrenade(pressTime);
            if (m_pSkillList.Contains(ESkill.Fly))
            {
                SkillFly(pressTime);
            }
            else if (m_pSkillList.Contains(ESkill.Burrow))
            {
                SkillBurrow();
            }
            else
            {
                if (m_pSkillList.Contains(ESkill.Gale))
                {
                    StartCoroutine(SkillGale());
                }
                SynchronizeTriggerToOthers(EAnimatorState.SkillB.ToString());
            }
            m_pCurrentData.m_fSkillBTimeCD = m_pInitialData.m_fSkillBTimeCD;
        }
    }

    /// <summary>
    /// Needs m_iThirdExperience. The SkillC transition handler decides the effect.
    /// </summary>
    public void OnTouchUpC()
    {
        m_bUsableC = false;
        m_fSkillCPressTime = -1f;
        if (!CheckStateValid())
        {
            return;
        }
        if (m_pCurrentData.Experience < m_pInitialData.m_iThirdExperience)
        {
            return;
        }
        if (m_pCurrentData.m_fSkillCTimeCD <= 0f)
        {
            SynchronizeTriggerToOthers(EAnimatorState.SkillC.ToString());
            m_pCurrentData.m_fSkillCTimeCD = m_pInitialData.m_fSkillCTimeCD;
        }
    }

    /// <summary>
    /// Axis values are kept only between an accepted touch start and the touch up.
    /// </summary>
    public void OnMoveA(Vector2 vAxis)
    {
        if (!m_bUsableA)
        {
            return;
        }
        m_vAxisA.x = vAxis.x;
        m_vAxisA.y = vAxis.y;
    }

    public void OnMoveB(Vector2 vAxis)
    {
        if (!m_bUsableB)
        {
            return;
        }
        m_vAxisB.x = vAxis.x;
        m_vAxisB.y = vAxis.y;
    }

    public void OnMoveC(Vector2 vAxis)
    {
        if (!m_bUsableC)
        {
            return;
        }
        m_vAxisC.x = vAxis.x;
        m_vAxisC.y = vAxis.y;
    }

    /// <summary>
    /// Works only from the Move state. The first tree in list order that is alive, not occupied for
    /// this id, within GameConst.ClimbTolerance and within GameConst.ClimbAngle of the facing
    /// direction starts the climb.
    /// </summary>
    bool ClimbUpTree()
    {
        if (m_sCurrentState == EAnimatorState.Move.ToString())
        {
            for (int i = 0; i < Match.Instance.m_pTreeList.Count; i++)
            {
                CTree cTree = Match.Instance.m_pTreeList[i];
                if (cTree.m_fHealth <= 0)
                {
                    continue;
                }
                if (cTree.IsOccupied(m_iId))
                {
                    continue;
                }
                var direction = Utility.GetXZPostion(cTree.m_pTransform) - Utility.GetXZPostion(m_pTransform);
                if (Vector3.SqrMagnitude(direction) < GameConst.ClimbTolerance * GameConst.ClimbTolerance && Vector3.Angle(m_vDirection, direction) < GameConst.ClimbAngle)
                {
                    SynchronizeTriggerToOthers(EAnimatorState.ClimbUp.ToString());
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Only the owning copy reacts, and remote copies get the results by RPC. The event's string
    /// parameter names the state whose action fires.
    /// </summary>
    private void OnAnimationEvent(AnimationEvent pAnimationEvent)
    {
        if (m_bIsRemote)
        {
            return;
        }
        if (EAnimatorState.Grow.ToString() == pAnimationEvent.stringParameter)
        {
            if (m_bCanDrop)
            {
                GrowMushroomForward();
            }
            Match.Instance.RefreshUsableLifeObjectList(this, false);
            // Sorts usable characters by the angle from the facing direction, so the first entry
            // is the one most directly ahead. A held egg is thrown toward it from the hand, or at
            // angle 0 when none is usable.
            Match.Instance.m_pUsableLifeObjectList.Sort(delegate (LifeObject x, LifeObject y)
            {
                if (x == y)
                {
                    return 0;
                }
                var x_direction = Utility.GetXZPostion(x.m_pTransform) - Utility.GetXZPostion(m_pTransform);
                var y_direction = Utility.GetXZPostion(y.m_pTransform) - Utility.GetXZPostion(m_pTransform);
                return Vector3.Angle(x_direction, m_pTransform.forward).CompareTo(Vector3.Angle(y_direction, m_pTransform.forward));
            });
            if (m_pEgg != null)
            {
                var angle = 0f;
                if (Match.Instance.m_pUsableLifeObjectList.Count != 0)
                {
                    angle = Quaternion.LookRotation(Match.Instance.m_pUsableLifeObjectList[0].m_pTransform.position - m_pHandPos.position).eulerAngles.y;
                }
                var eggId = m_pEgg.m_iId;
                RTManager.Instance.ThrowEgg(m_iId, eggId, angle);
                RTManager.Instance.m_pPhotonView.RPC(ERequestType.ThrowEgg.ToString(), PhotonTargets.Others, m_iId, eggId, angle);
            }
        }
        else if (EAnimatorState.SkillA.ToString() == pAnimationEvent.stringParameter)
        {
            // All five are called, and each checks its own skill, so only the character's matching
            // skill acts.
            SkillLandMine();
            SkillCrabStorage();
            SkillKnightFist();
            SkillBlackBall();
            SkillSummon();
        }
        else if (EAnimatorState.SkillB.ToString() == pAnimationEvent.stringParameter)
        {
            SkillPassMushroom();
        }
        else if (EAnimatorState.SkillC.ToString() == pAnimationEvent.stringParameter)
        {
            SkillEatMushroom();
            SkillBlowBox();
        }
    }

    /// <summary>
    /// Refuses to move while dead, climbing up, stunned, growing, flying, in SkillB,
    /// gale-controlled, or in SkillA with BackFist, and stops the agent in all of these but Death.
    /// In SkillC it returns without stopping, because SkillGoBallistic drives the motion. A zero
    /// offset keeps the old facing.
    /// </summary>
    public void Move(Vector3 vDestination)
    {
        var currentState = CurrentState();
        var nextState = NextState();
        if (currentState == EAnimatorState.Death.ToString())
        {
            return;
        }
        if (currentState == EAnimatorState.ClimbUp.ToString())
        {
            Stop();
            return;
        }
        if (currentState == EAnimatorState.Stun.ToString())
        {
            Stop();
            return;
        }
        if (currentState == EAnimatorState.Grow.ToString())
        {
            Stop();
            return;
        }
        if (currentState == EAnimatorState.Fly.ToString())
        {
            Stop();
            return;
        }
        if (m_pSkillList.Contains(ESkill.BackFist))
        {
            if (currentState == EAnimatorState.SkillA.ToString())
            {
                Stop();
                return;
            }
        }
        if (currentState == EAnimatorState.SkillB.ToString())
        {
            Stop();
            return;
        }
        if (m_fGaleControlTime > 0)
        {
            Stop();
            return;
        }
        if (m_sCurrentState == EAnimatorState.SkillC.ToString())
        {
            return;
        }

        var x = vDestination.x - m_pTransform.position.x;
        var z = vDestination.z - m_pTransform.position.z;
        if (x != 0 || z != 0)
        {
            m_vDirection.x = x;
            m_vDirection.y = 0f;
            m_vDirection.z = z;
        }

        m_pNavMeshAgent.SetDestination(vDestination);
        // From a tree, a player climbs down on any move. An AI climbs down only when its
        // destination is farther than GameConst.AIInTreeTolerance.
        if (currentState == EAnimatorState.InTree.ToString())
        {
            if (m_iId > GameConst.AiId)
            {
                if (Vector3.SqrMagnitude(m_vAIDestination - Utility.GetXZPostion(m_pTransform)) > GameConst.AIInTreeTolerance * GameConst.AIInTreeTolerance)
                {
                    SynchronizeTriggerToOthers(EAnimatorState.ClimbDown.ToString());
                }
            }
            else
            {
                SynchronizeTriggerToOthers(EAnimatorState.ClimbDown.ToString());
            }
        }
        else
        {
            SynchronizeTriggerToOthers(EAnimatorState.Move.ToString());
            SynchronizeBlendStateToOthers(EBlendState.BlendLocomotion.ToString());
        }
    }

    /// <summary>
    /// Stopping clears an AI's destination so OnlyLocalAIExecute does not resume the old path.
    /// </summary>
    public void Stop()
    {
        if (RTManager.Instance.m_eMatchState != EMatchState.Start)
        {
            return;
        }
        if (m_iId > GameConst.AiId)
        {
            m_vAIDestination = m_pTransform.position;
        }
        SynchronizeBlendStateToOthers(EBlendState.BlendLocomotionZero.ToString());
        m_pNavMeshAgent.SetDestination(m_pTransform.position);
    }

    /// <summary>
    /// 向其他同步动画的TRIGGER
    /// 当前后动画时添加控制
    /// </summary>
    public void SynchronizeTriggerToOthers(string sAnimatorState, params object[] parameters)
    {
        // Nothing is sent when the character is already in or entering the target state. The
        // transition name joins the current state and the target, for example "Move" and "Death"
        // give "MoveToDeath", and nothing happens when no animator parameter has that name. The
        // RPC goes out before the local apply.
        var sourceState = CurrentState();
        var destState = NextState();
        if (sourceState != sAnimatorState && destState != sAnimatorState)
        {
            //判断交换动画条件是否成立
            var sTransion = GetDesireStateTransition(sAnimatorState);
            if (!string.IsNullOrEmpty(sTransion))
            {
                RTManager.Instance.m_pPhotonView.RPC(ERequestType.SynchronizeTriggerFromOthers.ToString(), PhotonTargets.Others, m_iId, m_pTransionStringToHashDict[sTransion], parameters);
                RTManager.Instance.SynchronizeTriggerFromOthers(m_iId, m_pTransionStringToHashDict[sTransion], parameters);
            }
        }
    }

    /// <summary>
    /// Handles the side effects of a received transition, named as in "MoveToDeath". Parameter
    /// types must match the sender's: Vector2 when leaving Death, Vector3 for InTree and Fly, float
    /// for the KnightFist and CrabStorage SkillA transitions, and short for Death.
    /// </summary>
    public void BeforeReciveTrigger(string sTransion, params object[] parameters)
    {
        var temps = Utility.Split(sTransion, "To");
        if (temps.Length == 2)
        {
            if (temps[0] == EAnimatorState.Death.ToString())
            {
                // Leaving Death respawns the character. Its toy dogs return to the inactive pool,
                // in a backward loop so the removals do not skip entries. The character moves to
                // the sent position with full health and zero spores.
                if (m_pSkillList.Contains(ESkill.Summon))
                {
                    for (int i = Match.Instance.m_pAllToyDogList.Count - 1; i >= 0; i--)
                    {
                        var toyDog = Match.Instance.m_pAllToyDogList[i];
                        if (toyDog.m_pOwner != null && toyDog.m_pOwner.m_iId == m_iId)
                        {
                            Match.Instance.m_pAllToyDogList.Remove(toyDog);
                            Match.Instance.m_pToyDogInactiveList.Add(toyDog);
                            toyDog.m_pOwner = null;
                            toyDog.gameObject.SetActive(false);
                            toyDog.m_pTeamImageBG.gameObject.SetActive(false);
                        }
                    }
                }
                m_pTransform.position = ((Vector2)parameters[0]).Projection();
                m_pCurrentData.SetHealth(m_pInitialData.m_fHealth, false, GameConst.InvalidId);
                m_pCurrentData.Spore = 0;
            }
            var sReceive = temps[1];
            if (sReceive == EAnimatorState.InTree.ToString())
            {
                m_pTransform.position = (Vector3)parameters[0];
                Stop();
            }
            else if (sReceive == EAnimatorState.Fly.ToString())
            {
                m_vFlyDesirePos = (Vector3)parameters[0];
                m_vFlyPrePos = m_pTransform.position;
            }
            else if (sReceive == EAnimatorState.SkillA.ToString())
            {
                float fSkillAPressTime = 0f;
                if (m_pSkillList.Contains(ESkill.KnightFist))
                {
                    // KnightFist picks blend 1 when the sent speed exceeds 1, otherwise 0.
                    m_pAnim.SetFloat(EBlendState.BlendSkillA.ToString(), ((float)parameters[0]) > 1f ? 1 : 0);
                }
                else if (m_pSkillList.Contains(ESkill.CrabStorage))
                {
                    // The hold is capped at 4 seconds. The charge costs the user its own force in
                    // health but never drops it below 10. For example, health 50 and force 45
                    // would leave 5, so health is set to 10.
                    fSkillAPressTime = (float)parameters[0];
                    if (fSkillAPressTime > 4)
                    {
                        fSkillAPressTime = 4;
                    }
                    if (m_iId > GameConst.AiId)
                    {
                        m_fCrabStorageForce = Singleton<Formula>.Instance.CrabStorage(fSkillAPressTime, m_pCurrentData.Attack, AILevel);
                    }
                    else
                    {
                        m_fCrabStorageForce = Singleton<Formula>.Instance.CrabStorage(fSkillAPressTime, m_pCurrentData.Attack, 1f);
                    }
                    if (m_pCurrentData.Health - m_fCrabStorageForce < 10f)
                    {
                        m_pCurrentData.SetHealth(10, false, GameConst.InvalidId);
                    }
                    else
                    {
                        m_pCurrentData.SetHealth(m_pCurrentData.Health - m_fCrabStorageForce, false, GameConst.InvalidId);
                    }
                }
                else if (m_pSkillList.Contains(ESkill.BackFist))
                {
                    Vector2 vPos = (Vector2)parameters[0];
                    Vector2 vDirection = (Vector2)parameters[1];
                    m_vTempVector2 = vPos;
                    bool bReach = false;
                    // Walks up to 10 cells. Mushrooms and the first rock set the reached flag, a
                    // second rock stops the walk, and each empty cell after the flag gets the hit.
                    // For example, from (0,0) with step (1,0): (2,0) mushroom, (3,0) and (4,0)
                    // hit, (5,0) rock ends the walk.
                    for (int i = 0; i < 10; i++)
                    {
                        m_vTempVector2.x += vDirection.x;
                        m_vTempVector2.y += vDirection.y;
                        if (Match.Instance.m_pMushroomDict.ContainsKey(m_vTempVector2))
                        {
                            bReach = true;
                            continue;
                        }
                        else if (RTManager.Instance.m_pRockHashSet.Contains(m_vTempVector2))
                        {
                            if (bReach)
                            {
                                break;
                            }
                            else
                            {
                                bReach = true;
                                continue;
                            }
                        }
                        else
                        {
                            if (!bReach)
                            {
                                continue;
                            }
                        }
                        if (!Utility.IsOutBoundsOrRock(m_vTempVector2))
                        {
                            PlayBackFistEffect();
                        }
                    }
                }
                if (!m_pSkillList.Contains(ESkill.KnightFist))
                {
                    // For non-KnightFist characters, Random.Range(0,4) returns 0 to 3, so the
                    // blend is one of 0, 1/3, 2/3 or 1.
                    m_pAnim.SetFloat(EBlendState.BlendSkillA.ToString(), Random.Range(0, 4) / 3f);
                }
            }
            else if (sReceive == EAnimatorState.SkillB.ToString())
            {
                if (m_pSkillList.Contains(ESkill.Burrow))
                {
                    m_bBurrow = true;
                    m_fFlyTime = 0;
                }
                else if (m_pSkillList.Contains(ESkill.Track))
                {
                    m_fTrackTime = 10f;
                }
            }
            else if (sReceive == EAnimatorState.SkillC.ToString())
            {
                if (m_pSkillList.Contains(ESkill.Stealth))
                {
                    m_fStealthTime = GameConst.StealthTime;
                }
                else if (m_pSkillList.Contains(ESkill.Detonate))
                {
                    // Detonate sets every mine owned by this character to explode at once.
                    for (int i = 0; i < Match.Instance.m_pAllLandMineList.Count; i++)
                    {
                        var mine = Match.Instance.m_pAllLandMineList[i];
                        if (mine.m_pHoldLifeObject.m_iId == m_iId)
                        {
                            mine.m_fExplodeTime = 0f;
                        }
                    }
                }
                else if (m_pSkillList.Contains(ESkill.Boost))
                {
                    m_fBoostTime = GameConst.BoostTime;
                }
            }
            else if (sReceive == EAnimatorState.Death.ToString())
            {
                // The killer, when it is someone other than the victim, gains a mushroom to drop
                // and one experience. The GameConst.InvalidId executor used for self-inflicted damage matches no
                // character.
                var executor = (short)parameters[0];
                for (int i = 0; i < Match.Instance.m_pAllLifeObjectList.Count; i++)
                {
                    var lifeObject = Match.Instance.m_pAllLifeObjectList[i];
                    if (lifeObject.m_iId == executor && executor != m_iId)
                    {
                        lifeObject.m_bCanDrop = true;
                        lifeObject.m_pCurrentData.Experience++;
                        break;
                    }
                }
            }
            else if (sReceive == EAnimatorState.Recieve.ToString())
            {
                m_bCanDrop = true;
            }
        }
    }
    
    /// <summary>
    /// Sends only actual changes. The enum travels to other clients as its byte value.
    /// </summary>
    public void SynchronizeBlendStateToOthers(string sBlendState)
    {
        if (m_eBlendState.ToString() != sBlendState)
        {
            var eBlendState = (EBlendState)System.Enum.Parse(typeof(EBlendState), sBlendState);
            m_eBlendState = eBlendState;
            RTManager.Instance.m_pPhotonView.RPC(ERequestType.SynchronizeBlendStateFromOthers.ToString(), PhotonTargets.Others, m_iId, (byte)eBlendState);
        }
    }

    /// <summary>
    /// Returns an empty string for states missing from the table, so every comparison with a named
    /// state fails for them.
    /// </summary>
    public string CurrentState()
    {
        if (!m_pStateHashToStringDict.ContainsKey(m_pAnim.GetCurrentAnimatorStateInfo(0).shortNameHash))
        {
            return string.Empty;
        }
        return m_pStateHashToStringDict[m_pAnim.GetCurrentAnimatorStateInfo(0).shortNameHash];
    }

    /// <summary>
    /// A hash of 0 means no transition is in progress, so the current state stands in for the next
    /// one.
    /// </summary>
    public string NextState()
    {
        var nextStateInfo = m_pAnim.GetNextAnimatorStateInfo(0);
        if (nextStateInfo.shortNameHash == 0)
        {
            return CurrentState();
        }
        return m_pStateHashToStringDict[m_pAnim.GetNextAnimatorStateInfo(0).shortNameHash];
    }

    /// <summary>
    /// Joins the current state with the target part of the given name. For example, current "Move"
    /// and input "IdleToDeath" check "MoveToDeath".
    /// </summary>
    public bool CanMakeTransition(string sTransition)
    {
        var targetTransion = m_pStateHashToStringDict[m_pAnim.GetCurrentAnimatorStateInfo(0).shortNameHash] + "To" + Utility.Split(sTransition, "To")[1];
        if (m_pTransionStringToHashDict.ContainsKey(targetTransion))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns the transition parameter name from the current state to the target, or an empty
    /// string when the animator has no such parameter.
    /// </summary>
    public string GetDesireStateTransition(string sAnimatorState)
    {
        var sTransition = m_pStateHashToStringDict[m_pAnim.GetCurrentAnimatorStateInfo(0).shortNameHash] + "To" + sAnimatorState;
        if (!m_pTransionStringToHashDict.ContainsKey(sTransition))
        {
            return string.Empty;
        }
        return sTransition;
    }

    /// <summary>
    /// 动画执行器，各状态分割
    /// </summary>
    public void Update()
    {
        if (m_fCorrectPositionWait <= 0.7f)
        {
            m_fCorrectPositionWait += Time.deltaTime;
        }
        if (m_bDebugDeath)
        {
            m_bDebugDeath = false;
            m_pCurrentData.SetHealth(0, false, GameConst.InvalidId);
        }
        if (RTManager.Instance.m_eMatchState != EMatchState.Start)
        {
            return;
        }
        // Cached once per frame for every method called below.
        m_sCurrentState = CurrentState();

        var pos = m_pTransform.position;
        pos.y += 2;
        // Places the bar two units above the character in screen space. The ratio is floored at 0
        // but not capped at 1.
        m_pHealthBarTransform.position = Camera.main.WorldToScreenPoint(pos);
        
        var healthRatio = m_pCurrentData.Health / m_pInitialData.m_fHealth;
        if (healthRatio <= 0)
        {
            healthRatio = 0;
        }
        m_vHealthBarTemp.x = healthRatio;
        m_pHealthBar.transform.localScale = m_vHealthBarTemp;
        // While dead, the character stops, releases its tree and returns before the per-role code,
        // the chat timer and the cache clearing.
        if (m_sCurrentState == EAnimatorState.Death.ToString())
        {
            Stop();
            m_pOccupiedTree = null;
            // Each death lasts GameConst.DeathTime. When it ends, the owning client respawns the
            // character at a random spawn point through the Move trigger. m_fDeathTimeInitial grows by
            // DeathAdditionalTime with each death, but the countdown itself always restarts from
            // DeathTime.
            if (m_fDeathTime > 0)
            {
                m_fDeathTime -= Time.deltaTime;
            }
            else
            {
                m_fDeathTimeInitial += GameConst.DeathAdditionalTime;
                m_fDeathTime = GameConst.DeathTime;
                // Only the owning client picks the respawn point. It goes out as the Move trigger
                // parameter, which BeforeReciveTrigger reads as a Vector2.
                if (!m_bIsRemote)
                {
                    SynchronizeTriggerToOthers(EAnimatorState.Move.ToString(), Match.Instance.m_pRandomPlayerPosList[Random.Range(0, Match.Instance.m_pRandomPlayerPosList.Count)]);
                }
            }
            return;
        }
        else
        {
            // Remote copies only smooth toward corrections. Local copies run their AI or player
            // step plus the shared local step, and every copy then runs LocalAndRemoteExecute.
            if (m_bIsRemote)
            {
                OnlyRemoteExecute();
            }
            else
            {
                if (m_iId > GameConst.AiId)
                {
                    OnlyLocalAIExecute();
                }
                else
                {
                    OnlyLocalPlayerExecute();
                }
                LocalPlayerAndAIExecute();
            }
            LocalAndRemoteExecute();
        }
        if (m_fChatVisibleTime > 0)
        {
            m_fChatVisibleTime -= Time.deltaTime;
        }
        else
        {
            m_pCommunicationImage.gameObject.SetActive(false);
        }
        m_pNearstMate = null;
        m_pNearstRival = null;
        m_pWeakestMate = null;
        m_pWeakestRival = null;
        m_pHostilityRival = null;
        m_pSmartSelectRival = null;
        // The carried mushroom is shown only while alive, matching m_bCanDrop.
        if (m_pCurrentData.Health > 0)
        {
            if (m_bCanDrop)
            {
                m_pMushroom.SetActive(true);
            }
            else
            {
                m_pMushroom.SetActive(false);
            }
        }
    }
}
