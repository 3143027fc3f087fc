/*
 * BaseObject whose Start only calls the base; Update does nothing.
 */
using UnityEngine;

public class Mine : BaseObject
{
    public override void Start()
    {
        base.Start();
    }

    public void Update()
    {
    }
}
