// Stand-in for Easy Touch Controls (on-screen button of the EasyTouch asset), headless: ETCButton.
// There is no screen to touch: the start program presses the button with SimulatePress.
using UnityEngine;
using UnityEngine.Events;

public class ETCButton : MonoBehaviour
{
    public UnityEvent onDown = new UnityEvent();
    public UnityEvent onUp = new UnityEvent();

    /// <summary>
    /// A tap: onDown then onUp. Returns false, doing nothing, when the button is not active and enabled.
    /// </summary>
    public bool SimulatePress()
    {
        if (!isActiveAndEnabled)
        {
            return false;
        }
        onDown.Invoke();
        onUp.Invoke();
        return true;
    }
}
