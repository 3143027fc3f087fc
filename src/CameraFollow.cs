/*
 * Keeps the camera at a fixed height above a target and eases it toward that point. The first
 * frame with a target records the offset; later frames move the camera a fraction of the remaining
 * gap.
 */
using UnityEngine;
using XLua;
using Msg;

[Hotfix]
[LuaCallCSharp]
public class CameraFollow : SingletonComponent<CameraFollow>
{
    public Transform m_pTarget;
    public float m_fSmoothing = 5f;
    private Vector3 offset = Vector3.zero;

    private void Start()
    {


    }

    private void Update()
    {
        if (offset == Vector3.zero)
        {
            if (m_pTarget != null)
            {
                offset = transform.position - m_pTarget.position;
                // Only the vertical separation is kept, so the camera settles directly above the
                // target.
                offset.x = 0f;
                offset.z = 0f;
                if (Match.Instance.m_pPlayer.m_eTeam == ETeam.TeamA)
                {
                }
            }
        }
        else
        {
            Vector3 l_vTargetPosition = m_pTarget.position + offset;
            // The fraction is m_fSmoothing * deltaTime. At 5 and 60 fps, that closes about 8% of
            // the gap each frame.
            transform.position = Vector3.Lerp(transform.position, l_vTargetPosition, m_fSmoothing * Time.deltaTime);
        }
    }
}
