/*
 * Runs a spore producer that counts down m_fProduceTime. Once the time runs out, the owner's local
 * client reports completion through RTManager, both directly and by Photon RPC to the other
 * clients. Start registers it, caches its material instance and derives m_iId from its cell. The
 * Team setter colors the material and progress image blue for the local player's team and red
 * otherwise. During the match, an owned producer shows a progress bar that is created on first use
 * and then kept above the producer on screen.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class SporeProducer : ScaleObject
{
    private ETeam m_eTeam;

    /// <summary>
    /// Seconds left until production completes; the constructor starts it at
    /// GameConst.ProduceSporeTime.
    /// </summary>
    public float m_fProduceTime;

    private Material m_pMaterial;

    /// <summary>
    /// The producing life object; while it is null the countdown still runs, but completion is
    /// never reported.
    /// </summary>
    public LifeObject m_bOwner;

    public Color Blue;

    public Color Red;

    public ETeam Team
    {
        get
        {
            return m_eTeam;
        }
        set
        {
            m_eTeam = value;
            if (Match.Instance.m_pPlayer != null)
            {
                if (m_eTeam == Match.Instance.m_pPlayer.m_eTeam)
                {
                    if (m_pProduceSporeImage != null)
                    {
                        m_pProduceSporeImage.color = GameConst.Blue;
                    }
                    // m_pMaterial is used without a null check, so the setter needs Start to have
                    // run.
                    m_pMaterial.color = Blue;
                }
                else
                {
                    if (m_pProduceSporeImage != null)
                    {
                        m_pProduceSporeImage.color = GameConst.Red;
                    }
                    m_pMaterial.color = Red;
                }
            }
        }
    }

    public SporeProducer()
    {
        m_fProduceTime = GameConst.ProduceSporeTime;
        Blue = new Color(0.192156866f, 0.47058824f, 0.52156866f, 1f);
        Red = new Color(0.5137255f, 0.023529412f, 0.25490198f, 1f);
    }

    public override void Start()
    {
        base.Start();
        Match.Instance.m_pAllSporeProducerList.Add(this);
        m_pMaterial = GetComponent<MeshRenderer>().material;
        // The id is the cell id of the producer's position, the same value sent in the completion
        // RPC below.
        m_iId = Utility.CellConvertToId(Utility.GetCellPostion(m_pTransform));
        m_pMaterial.mainTextureOffset = new Vector2(0.5f ,0f);
    }

    public override void Update()
    {
        base.Update();
        // The progress bar is only shown for an owned producer during the match.
        if (RTManager.Instance.m_eMatchState == EMatchState.Start && m_eTeam != ETeam.None)
        {
            Vector3 vPosition = m_pTransform.position;
            vPosition.y += 2f;
            if (m_pProduceSporeImage == null)
            {
                // The bar is instantiated under the InGamePanel health-bar parent, at the screen
                // point 2 units above the producer. Later frames only move it and update its fill.
                GameObject imageBG = UnityEngine.Object.Instantiate<GameObject>(ResourcesManager.Load<GameObject>("Common/ProduceSporeImageBG"), Camera.main.WorldToScreenPoint(vPosition), Quaternion.identity, SingletonComponent<InGamePanel>.Instance.m_pHealthBarBorderParent);
                m_pProduceSporeImageBG = imageBG.transform;
                m_pProduceSporeImage = imageBG.transform.Find("ProduceSporeImage").GetComponent<Image>();
                if (m_eTeam == Match.Instance.m_pPlayer.m_eTeam)
                {
                    m_pProduceSporeImage.color = GameConst.Blue;
                }
                else
                {
                    m_pProduceSporeImage.color = GameConst.Red;
                }
            }
            else
            {
                m_pProduceSporeImageBG.position = Camera.main.WorldToScreenPoint(vPosition);
                // Fill is the elapsed fraction; e.g. with a total of 10 and 2.5 left, (10 - 2.5) /
                // 10 = 0.75.
                m_pProduceSporeImage.fillAmount = (GameConst.ProduceSporeTime - m_fProduceTime) / GameConst.ProduceSporeTime;
            }
        }
        if (m_fProduceTime > 0f)
        {
            m_fProduceTime -= Time.deltaTime;
        }
        else if (m_bOwner != null && !m_bOwner.m_bIsRemote)
        {
            RTManager.Instance.ProduceSporeComplete(m_iId, m_bOwner.m_iId);
            RTManager.Instance.m_pPhotonView.RPC(ERequestType.ProduceSporeComplete.ToString(), PhotonTargets.Others, new object[] { m_iId, m_bOwner.m_iId });
        }
    }
}
