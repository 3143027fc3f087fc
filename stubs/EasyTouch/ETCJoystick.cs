// Stand-in for Easy Touch Controls (on-screen joystick of the EasyTouch asset), headless: ETCJoystick.
// There is no screen to touch: the start program drives the stick with SimulateMove / SimulateRelease.
// While the stick is held off centre, onMove fires with its axis on every frame, as a held stick does.
using UnityEngine;
using UnityEngine.Events;

public class ETCJoystick : MonoBehaviour
{
    [System.Serializable]
    public class OnMoveHandler : UnityEvent<Vector2>
    {
    }

    public RectTransform thumb;

    public OnMoveHandler onMove = new OnMoveHandler();
    public UnityEvent onMoveStart = new UnityEvent();
    public UnityEvent onMoveEnd = new UnityEvent();
    public UnityEvent onTouchStart = new UnityEvent();
    public UnityEvent onTouchUp = new UnityEvent();

    private bool m_bTouched;
    private Vector2 m_vAxis = Vector2.zero;

    /// <summary>
    /// Touches the stick (onTouchStart on the first touch) and holds it at vAxis (each component in
    /// -1..1): onMoveStart when it leaves the centre, then onMove now and on every following frame.
    /// Returns false, doing nothing, when the stick is not active and enabled.
    /// </summary>
    public bool SimulateMove(Vector2 vAxis)
    {
        if (!isActiveAndEnabled)
        {
            return false;
        }
        if (!m_bTouched)
        {
            m_bTouched = true;
            onTouchStart.Invoke();
        }
        vAxis = new Vector2(Mathf.Clamp(vAxis.x, -1f, 1f), Mathf.Clamp(vAxis.y, -1f, 1f));
        bool bWasCentred = m_vAxis == Vector2.zero;
        m_vAxis = vAxis;
        if (m_vAxis == Vector2.zero)
        {
            if (!bWasCentred)
            {
                onMoveEnd.Invoke();
            }
            return true;
        }
        if (bWasCentred)
        {
            onMoveStart.Invoke();
        }
        onMove.Invoke(m_vAxis);
        return true;
    }

    /// <summary>
    /// Lifts the finger: onTouchUp, then onMoveEnd if the stick was off centre. Returns false when the
    /// stick was not touched.
    /// </summary>
    public bool SimulateRelease()
    {
        if (!m_bTouched)
        {
            return false;
        }
        m_bTouched = false;
        bool bWasMoving = m_vAxis != Vector2.zero;
        m_vAxis = Vector2.zero;
        onTouchUp.Invoke();
        if (bWasMoving)
        {
            onMoveEnd.Invoke();
        }
        return true;
    }

    private void Update()
    {
        if (m_bTouched && m_vAxis != Vector2.zero)
        {
            onMove.Invoke(m_vAxis);
        }
    }

    private void OnDisable()
    {
        // A hidden stick drops its touch without raising events; the next move starts a new touch.
        m_bTouched = false;
        m_vAxis = Vector2.zero;
    }
}
