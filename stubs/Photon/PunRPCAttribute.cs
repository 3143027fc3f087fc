// Stand-in for Photon PUN classic (Photon Unity Networking), in process: marks the methods that
// PhotonView.RPC may call by name.
using System;

[AttributeUsage(AttributeTargets.Method)]
public class PunRPCAttribute : Attribute
{
}
