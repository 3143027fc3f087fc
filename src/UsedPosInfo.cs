using ProtoBuf;

/// <summary>
/// A used map cell sent in MatchSceneData: position, kind, sub kind and team (an ETeam as byte).
/// </summary>
[ProtoContract]
public struct UsedPosInfo
{
    [ProtoMember(1)] public float m_fX;
    [ProtoMember(2)] public float m_fZ;
    [ProtoMember(3)] public byte m_eType;
    [ProtoMember(4)] public byte m_iSubType;
    [ProtoMember(5)] public byte m_eTeam;
}
