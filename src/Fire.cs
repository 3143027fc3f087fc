/*
 * Team-tinted fire effect: Awake caches the smoke and lava materials, Play recolours them for the
 * given team and starts both particle systems, and Update hides the object once the smoke ends.
 */
using UnityEngine;
using XLua;
[LuaCallCSharp,Hotfix]
public class Fire : MonoBehaviour
{
    private void Awake()
    {
        // Renderer.material gives this renderer its own material instance, so tinting it here
        // leaves other objects that share the asset unchanged.
        this.m_pSmokeMaterial = this.m_pSmokeParticle.GetComponent<Renderer>().material;
        this.m_pLavaMaterial = this.m_pLavaParticle.GetComponent<Renderer>().material;
    }

    public void Play(ETeam eTeam)
    {
        base.gameObject.SetActive(true);
        // Colours are rewritten only when the team differs from the one stored on the previous
        // Play, so repeated plays for one team skip the material writes.
        if (eTeam != this.m_eTeam)
        {
            // Blue marks the local player's team and red marks any other team.
            if (eTeam == SingletonComponent<Match>.Instance.m_pPlayer.m_eTeam)
            {
                this.m_pSmokeMaterial.color = GameConst.Blue;
                this.m_pLavaMaterial.color = GameConst.Blue;
            }
            else
            {
                this.m_pSmokeMaterial.color = GameConst.Red;
                this.m_pLavaMaterial.color = GameConst.Red;
            }
        }
        this.m_eTeam = eTeam;
        this.m_pSmokeParticle.Play();
        this.m_pLavaParticle.Play();
    }

    private void Update()
    {
        // Only the smoke is checked, so the smoke's duration decides when the lava disappears too.
        if (!this.m_pSmokeParticle.isPlaying)
        {
            base.gameObject.SetActive(false);
        }
    }



    public ParticleSystem m_pSmokeParticle;

    public ParticleSystem m_pLavaParticle;

    private Material m_pSmokeMaterial;

    private Material m_pLavaMaterial;

    private ETeam m_eTeam;
}
