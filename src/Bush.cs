/*
 * Defines a Bush component whose Start and Update callbacks have empty bodies.
 */
using UnityEngine;

public class Bush : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
    }
}
