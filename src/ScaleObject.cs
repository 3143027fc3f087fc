using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Base of map objects that show a progress bar over themselves (SporeProducer): the bar's
/// background and fill image, and a per-frame Update that subclasses extend.
/// </summary>
public class ScaleObject : BaseObject
{
    public Transform m_pProduceSporeImageBG;

    public Image m_pProduceSporeImage;

    public virtual void Update()
    {
        // Nothing is shared per frame yet; subclasses call this first and add their own work.
    }
}
