/*
 * Pooled explosion effect: Play activates the object and starts its particle system, and once
 * playback stops, Update hands it back to Match's inactive list and deactivates it.
 */
using UnityEngine;
using XLua;

[LuaCallCSharp, Hotfix]
public class Explode : MonoBehaviour
{
    public void Play()
    {
        base.gameObject.SetActive(true);
        this.m_pExplodeParticle.Play();
    }

    private void Update()
    {
        if (!this.m_pExplodeParticle.isPlaying)
        {
            SingletonComponent<Match>.Instance.m_pExplodeInactiveList.Add(this);
            base.gameObject.SetActive(false);
        }
    }

    public ParticleSystem m_pExplodeParticle;
}
