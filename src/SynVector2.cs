using ProtoBuf;

/// <summary>
/// An X,Z position sent in ToyDogSyn.
/// </summary>
[ProtoContract]
public struct SynVector2
{
    [ProtoMember(1)] public float m_fX;
    [ProtoMember(2)] public float m_fZ;
}
