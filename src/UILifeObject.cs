using UnityEngine;

/// <summary>
/// A hero model shown in the lobby: its transform, start position and animator.
/// </summary>
public struct UILifeObject
{
    public Transform m_pTransform;
    public Vector3 m_vPos;
    public Animator m_pAnimator;
}
