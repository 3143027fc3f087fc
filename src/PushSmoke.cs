/*
 * Pooled push-smoke effect: Play shows the object and starts its particle system, and once
 * playback ends, Update adds it to Match's push-smoke inactive list and hides it.
 */
using UnityEngine;
using XLua;


[LuaCallCSharp, Hotfix]
public class PushSmoke : MonoBehaviour
{
    public void Play()
    {
        base.gameObject.SetActive(true);
        this.m_pPushSmokeParticle.Play();
    }

    private void Update()
    {
        if (!this.m_pPushSmokeParticle.isPlaying)
        {
            SingletonComponent<Match>.Instance.m_pPushSmokeInactiveList.Add(this);
            base.gameObject.SetActive(false);
        }
    }

    public ParticleSystem m_pPushSmokeParticle;
}
