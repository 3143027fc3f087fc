/*
 * Holds the runtime stats of one LifeObject. Health changes only through SetHealth. SetHealth
 * ignores updates that change nothing, adds the damage to the executor's hostility, clamps the
 * value to the range from zero to the initial maximum, and can send an RPC. Attack, ThrowSpeed,
 * AttackAngle, AttackDistance, Stamina, Acceleration and Honey store the value and then send a
 * SynchronizeCurrentData RPC to other clients, tagged with an EField. Speed, Radius, Height, Spore
 * and Score change only locally. The Experience setter adds the species' second and third skills
 * once their thresholds are reached.
 */
using System;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
[Serializable]
public class CurrentData
{
    /// <summary>
    /// Back reference used by every member, including the NavMeshAgent-backed properties, so the
    /// constructor must receive a non-null LifeObject.
    /// </summary>
    private LifeObject m_pLifeObject;
    /// <summary>
    /// Private so that writes go through SetHealth, which applies clamping, hostility and sync.
    /// </summary>
    private float m_fHealth;
    public float m_fAttack;
    public float m_fThrowSpeed;
    public float m_fAttackAngle;
    public float m_fAttackDistance;
    public float m_fStamina;
    /// <summary>
    /// A float despite its prefix; the Spore setter clamps it, but the field is public, so direct
    /// writes skip the clamp.
    /// </summary>
    public float m_iSpore;
    public float m_fHoney;
    private int m_iScore;
    private int m_iExperience;

    /// <summary>
    /// The Experience setter resets B and C to 0 when it adds the matching skill.
    /// </summary>
    public float m_fSkillATimeCD;
    public float m_fSkillBTimeCD;
    public float m_fSkillCTimeCD;

    public CurrentData(LifeObject pLifeObject)
    {
        m_pLifeObject = pLifeObject;
    }

    public float Health
    {
        get { return m_fHealth; }
    }

    #region 服务器方法
    /// <summary>
    /// 设置当前生命值
    /// </summary>
    /// <param name="fHealth">当前生命值</param>
    /// <param name="bSynch">是否需要同步</param>
    /// <param name="iExecutorId">执行者编号</param>
    public void SetHealth(float fHealth, bool bSynch, short iExecutorId = GameConst.InvalidId)
    {
        // If health is already at the initial maximum and the request is that maximum or higher,
        // nothing changes: no hostility, timer update or RPC.
        if (m_pLifeObject.m_pInitialData.m_fHealth == m_pLifeObject.m_pCurrentData.Health && fHealth >= m_pLifeObject.m_pInitialData.m_fHealth) return;
        // A creature at zero health that is given zero or less is left alone, so it is not hit or
        // synced again.
        if (m_pLifeObject.m_pCurrentData.Health <= 0 && fHealth <= 0) return;
        // GameConst.InvalidId means no executor; only a real executor marks the creature as attacked and gains
        // hostility.
        if (iExecutorId != GameConst.InvalidId)
        {
            m_pLifeObject.m_fBeAttackedTime = Time.time;
            m_pLifeObject.m_iExecutorId = iExecutorId;
            // Hostility grows by the damage, old minus new, truncated to int, so this must run
            // before m_fHealth is overwritten. Example: 80 to 55.5 adds 24. A heal with an
            // executor gives a negative amount and lowers hostility.
            if (m_pLifeObject.m_pAIHostilityDict.ContainsKey(iExecutorId)) m_pLifeObject.m_pAIHostilityDict[iExecutorId] += (int)(m_fHealth - fHealth);
            else m_pLifeObject.m_pAIHostilityDict.Add(iExecutorId, (int)(m_fHealth - fHealth));
        }
        // For local objects, any health change that gets past the guards restarts the auto-cure
        // timer.
        if (!m_pLifeObject.m_bIsRemote) m_pLifeObject.m_fAutoCureTime = Time.time;
        m_fHealth = fHealth;
        // Clamp example: with an initial maximum of 100, a request of 130 stores 100, and a
        // request of -10 stores 0 on the next line.
        if (m_pLifeObject.m_pInitialData.m_fHealth < m_fHealth) m_fHealth = m_pLifeObject.m_pInitialData.m_fHealth;
        if (m_fHealth <= 0) m_fHealth = 0;
        // Sends the clamped value, not the requested one, along with the executor id.
        if (bSynch) RTManager.Instance.m_pPhotonView.RPC(ERequestType.SynchronizeHealth.ToString(), PhotonTargets.Others, m_pLifeObject.m_iId, m_fHealth, iExecutorId);
    }

    /// <summary>
    /// 攻击力
    /// </summary>
    public float Attack
    {
        get { return m_fAttack; }
        set
        {
            m_fAttack = value;
            // Every assignment broadcasts, even when the value is unchanged, and the setter itself
            // reads no guard before sending.
            RTManager.Instance.m_pPhotonView.RPC(ERequestType.SynchronizeCurrentData.ToString(), PhotonTargets.Others, m_pLifeObject.m_iId, EField.Attack, value);
        }
    }

    /// <summary>
    /// 投掷速度
    /// </summary>
    public float ThrowSpeed
    {
        get { return m_fThrowSpeed; }
        set
        {
            m_fThrowSpeed = value;
            RTManager.Instance.m_pPhotonView.RPC(ERequestType.SynchronizeCurrentData.ToString(), PhotonTargets.Others, m_pLifeObject.m_iId, EField.ThrowSpeed, value);
        }
    }

    /// <summary>
    /// 攻击角度
    /// </summary>
    public float AttackAngle
    {
        get { return m_fAttackAngle; }
        set
        {
            m_fAttackAngle = value;
            RTManager.Instance.m_pPhotonView.RPC(ERequestType.SynchronizeCurrentData.ToString(), PhotonTargets.Others, m_pLifeObject.m_iId, EField.AttackAngle, value);
        }
    }

    /// <summary>
    /// 攻击距离
    /// </summary>
    public float AttackDistance
    {
        get { return m_fAttackDistance; }
        set
        {
            m_fAttackDistance = value;
            RTManager.Instance.m_pPhotonView.RPC(ERequestType.SynchronizeCurrentData.ToString(), PhotonTargets.Others, m_pLifeObject.m_iId, EField.AttackDistance, value);
        }
    }

    /// <summary>
    /// 体力
    /// </summary>
    public float Stamina
    {
        get { return m_fStamina; }
        set
        {
            m_fStamina = value;
            RTManager.Instance.m_pPhotonView.RPC(ERequestType.SynchronizeCurrentData.ToString(), PhotonTargets.Others, m_pLifeObject.m_iId, EField.Stamina, value);
        }
    }

    /// <summary>
    /// 速度
    /// </summary>
    public float Speed
    {
        // Reads and writes the agent directly, with no RPC, unlike Acceleration.
        get { return m_pLifeObject.m_pNavMeshAgent.speed; }
        set { m_pLifeObject.m_pNavMeshAgent.speed = value; }
    }

    /// <summary>
    /// 加速度
    /// </summary>
    public float Acceleration
    {
        get { return m_pLifeObject.m_pNavMeshAgent.acceleration; }
        set
        {
            m_pLifeObject.m_pNavMeshAgent.acceleration = value;
            RTManager.Instance.m_pPhotonView.RPC(ERequestType.SynchronizeCurrentData.ToString(), PhotonTargets.Others, m_pLifeObject.m_iId, EField.Acceleration, value);
        }
    }
    
    /// <summary>
    /// 半径
    /// </summary>
    public float Radius
    {
        get { return m_pLifeObject.m_pNavMeshAgent.radius; }
        set { m_pLifeObject.m_pNavMeshAgent.radius = value; }
    }

    /// <summary>
    /// 高度
    /// </summary>
    public float Height
    {
        get { return m_pLifeObject.m_pNavMeshAgent.height; }
        set { m_pLifeObject.m_pNavMeshAgent.height = value; }
    }

    /// <summary>
    /// 孢子
    /// </summary>
    public float Spore
    {
        get { return m_iSpore; }
        set
        {
            m_iSpore = value;
            // A value above GameConst.MaxSporeCount becomes the maximum, and a negative value
            // becomes 0.
            if (m_iSpore > GameConst.MaxSporeCount) m_iSpore = GameConst.MaxSporeCount;
            if (m_iSpore < 0f) m_iSpore = 0f;
        }
    }

    /// <summary>
    /// 蜂蜜
    /// </summary>
    public float Honey
    {
        get { return m_fHoney; }
        set
        {
            m_fHoney = value;
            // Sends the stored field after assignment.
            RTManager.Instance.m_pPhotonView.RPC(ERequestType.SynchronizeCurrentData.ToString(), PhotonTargets.Others, m_pLifeObject.m_iId, EField.Honey, m_fHoney);
        }
    }

    /// <summary>
    /// 分数
    /// </summary>
    public int Score
    {
        get { return m_iScore; }
        // Score has no clamp and no sync.
        set { m_iScore = value; }
    }

    /// <summary>
    /// 经验
    /// </summary>
    public int Experience
    {
        get { return m_iExperience; }
        set
        {
            m_iExperience = value;
            // True only when the match has a player and that player's id equals this object's id;
            // it gates all UI calls below.
            bool bIsPlayer = SingletonComponent<Match>.Instance.m_pPlayer != null && m_pLifeObject.m_iId == SingletonComponent<Match>.Instance.m_pPlayer.m_iId;
            if (bIsPlayer)
            {
                SingletonComponent<UISceneManager>.Instance.ShowFlowText(Translation.ExperienceAdd, false);
            }
            // Both thresholds are checked on every set, and Contains stops a skill from being
            // added twice. A single large gain can unlock both. Example: with thresholds of 100
            // and 300, going from 0 to 350 adds both skills.
            if (m_iExperience >= m_pLifeObject.m_pInitialData.m_iSecondExperience && !m_pLifeObject.m_pSkillList.Contains(m_pLifeObject.m_pInitialData.m_eSecondSkill))
            {
                if (bIsPlayer) SingletonComponent<InGamePanel>.Instance.m_pSkillBForbid.SetActive(false);
                // A cooldown of zero makes the new skill usable at once.
                m_pLifeObject.m_pCurrentData.m_fSkillBTimeCD = 0;
                m_pLifeObject.m_pSkillList.Add(m_pLifeObject.m_pInitialData.m_eSecondSkill);
            }
            if (m_iExperience >= m_pLifeObject.m_pInitialData.m_iThirdExperience && !m_pLifeObject.m_pSkillList.Contains(m_pLifeObject.m_pInitialData.m_eThirdSkill))
            {
                if (bIsPlayer) SingletonComponent<InGamePanel>.Instance.m_pSkillCForbid.SetActive(false);
                m_pLifeObject.m_pCurrentData.m_fSkillCTimeCD = 0;
                m_pLifeObject.m_pSkillList.Add(m_pLifeObject.m_pInitialData.m_eThirdSkill);
            }
        }
    }
    #endregion
}
