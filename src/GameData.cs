/*
 * Protobuf-net contracts for the game configuration and for match messages. The GameProtocol
 * singleton keeps one reusable instance each of GameData, ToyDogSyn and IdList. GameData's field
 * initializers are the default settings, InitialData gives each species its base stats, and the
 * other classes carry positions, ids and eliminated cells between clients. The ProtoMember numbers
 * set the wire format, so renumbering one breaks compatibility with data already serialized.
 */
using System.Collections.Generic;
using ProtoBuf;

/// <summary>
/// Each field is a single shared instance, so a change made through one caller is seen by all of
/// them.
/// </summary>
public class GameProtocol : Singleton<GameProtocol>
{
    public GameData m_pGameData = new GameData();
    public ToyDogSyn m_pToyDogSyn = new ToyDogSyn();
    public IdList m_pIdList = new IdList();
}

#region 游戏设置
[ProtoContract]
public class GameData
{
    /// <summary>
    /// CurrentData reads from InitialData entries such as the maximum health, the experience
    /// thresholds and the second and third skills.
    /// </summary>
    [ProtoMember(1)] public Dictionary<ESpeciesType, InitialData> m_pSpeciesInitialData = new Dictionary<ESpeciesType, InitialData>();//初始数据
    [ProtoMember(2)] public string PhotonRTVersion = "3";//PhotonRT版本
    [ProtoMember(3)] public string LobbyName = "GoHero3";//大厅名字
    /// <summary>
    /// Twelve floats read as six two-coordinate pairs, the first being (-3.5, -3.5).
    /// </summary>
    [ProtoMember(4)] public float[] m_pHousePosArray = { -3.5f, -3.5f, 3.5f, -3.5f, 0.5f, 1.5f, -0.5f, -1.5f, -3.5f, 3.5f, 3.5f, 3.5f };//房子位置数组
    /// <summary>
    /// Same layout: twelve floats, six coordinate pairs.
    /// </summary>
    [ProtoMember(5)] public float[] m_pSporeProducerPosArray = { -5.5f, -2.5f, 1.5f, -1.5f, 5.5f, -2.5f, -5.5f, 2.5f, -1.5f, 1.5f, 5.5f, 2.5f };//蘑菇生产者位置数组 
    /// <summary>
    /// With a half width of 7 and a half height of 5, the full floor is 14 by 10 units.
    /// </summary>
    [ProtoMember(6)] public float HalfFloorWidth = 7f;//地板半宽
    [ProtoMember(7)] public float HalfFloorHeight = 5f;//地板半高
    [ProtoMember(8)] public int MaxTreeCount = 3;//树木最大数量
    [ProtoMember(9)] public int MaxRockCount = 16;//岩石最大数量
    [ProtoMember(10)] public int MaxConnectRockCount = 1;//并排岩石的最大数量
    [ProtoMember(11)] public int MaxBushCount = 15;//灌木最大数量
    [ProtoMember(12)] public int MaxConnectBushCount = 6;//并排灌木的最大数量
    [ProtoMember(13)] public int MaxMushroomCount = 23;//蘑菇最大数量
    [ProtoMember(14)] public int MaxEggCount = 3;//蛋最大数量
    [ProtoMember(15)] public int MaxCoinCount = 2;//币最大数量
    /// <summary>
    /// Together with GenerateEggMaxTime, sets an 8 to 12 second range; the item pair that follows
    /// sets 10 to 16.
    /// </summary>
    [ProtoMember(16)] public float GenerateEggMinTime = 8f;//刷新蛋最小时间
    [ProtoMember(17)] public float GenerateEggMaxTime = 12f;//刷新蛋最大时间
    [ProtoMember(18)] public float GenerateItemMinTime = 10f;//刷新线索最小时间
    [ProtoMember(19)] public float GenerateItemMaxTime = 16f;//刷新线索最大时间
    [ProtoMember(20)] public float CompensateSporeTime = 15f;//补偿蘑菇时间
    [ProtoMember(21)] public float StealthTime = 10f;//隐身时间
    [ProtoMember(22)] public float BoostTime = 10f;//加速时间
    [ProtoMember(23)] public float GaleTime = 4f;//飓风时间
    [ProtoMember(24)] public int LandMineRange = 4;//地雷范围
    [ProtoMember(25)] public float LandMineExplodeTime = 4f;//地雷爆炸时间
    [ProtoMember(26)] public float GameStartCountdown = 10f;//游戏开始倒计时
    [ProtoMember(27)] public float GameOverCountdown = 550f;//游戏结束倒计时
    [ProtoMember(28)] public float ResetPotCountdown = 17f;//重置汤锅时间
    [ProtoMember(29)] public int TreeAroundRadius = 2;//树木周围半径
    [ProtoMember(30)] public int EliminateLimit = 6000;//淘汰限制
    [ProtoMember(31)] public int RecursionLimit = 40;//递归限制
    [ProtoMember(32)] public float StunTime = 6f;//眩晕时间
    [ProtoMember(33)] public int EliminateMushroomScore = 4;//淘汰蘑菇分数
    [ProtoMember(34)] public float DeathTime = 8f;//死亡时间
    [ProtoMember(35)] public float WinScoreCount = 70f;//胜利分数数量
    [ProtoMember(36)] public float EatSoupTime = 2f;//吃汤时间
    [ProtoMember(37)] public float WeakestAIThinkTime = 5f;//最弱的AI思考时间
    [ProtoMember(38)] public int PotExperienceTime = 30;//在汤锅里保鲜时间
    [ProtoMember(39)] public float MushroomIncreaseSpeed = 1.8f;//蘑菇增加速度
    [ProtoMember(40)] public float MushroomReduceSpeed = 0.3f;//蘑菇减小速度
    [ProtoMember(41)] public int AIChangeDrop = 3;//AIChangeDrop
    [ProtoMember(42)] public float AISmartDropRate = 10;//AISmartDropRate
    [ProtoMember(43)] public float ProduceSporeTime = 50;//生产蘑菇时间
    [ProtoMember(44)] public float TrackLifeTime = 10f;//线索消失时间
    [ProtoMember(45)] public int MaxToyDog = 8;//最大玩具狗数量
    [ProtoMember(46)] public float DestoryHouseRate = 0.66f;//摧毁房子加成
    [ProtoMember(47)] public float AutoCureTime = 6f;//自动治疗间隔
    /// <summary>
    /// Three language versions joined by '|': simplified Chinese, traditional Chinese, then
    /// English. Splitting on '|' gives three entries, so the text must not contain '|' itself.
    /// </summary>
    [ProtoMember(48)] public string GuideText = "如何获胜？  分数条先充满的一方获胜。\n\n如何获得分数？  用蓝蘑菇围住红蘑菇会发生爆炸，爆炸的红色蘑菇会变为分数。（可以借助岩石，地图边缘，树，彩球）。\n\n如何获得蓝蘑菇？  击杀对手可以获得额外的蓝蘑菇，游戏在每隔一段时间也会补充蓝蘑菇。\n\n白蘑菇的作用？  爆炸后被占领，会持续获得分数。\n\n房子的作用？  双方各有3个房子，全被摧毁的一方会引发一次全图爆炸。不过只能获得60%的分数" +
                                                "|如何獲勝？  分數條先充滿的壹方獲勝。\n\n如何獲得分數？  用藍蘑菇圍住紅蘑菇會發生爆炸，爆炸的紅色蘑菇會變為分數。（可以借助巖石，地圖邊緣，樹，彩球）。\n\n如何獲得藍蘑菇？  擊殺對手可以獲得額外的藍蘑菇，遊戲在每隔壹段時間也會補充藍蘑菇。\n\n白蘑菇的作用？  爆炸後被占領，會持續獲得分數。\n\n房子的作用？  雙方各有3個房子，全被摧毀的壹方會引發壹次全圖爆炸。不過只能獲得60%的分數" +
                                                "|How to win? who's score bar filled first wins.\n\nHow to get the score? Use blue mushrooms to enclose red mushrooms will explode and the exploding red mushrooms will turn into points.(You can make use of the rock, edge of the map, tree, ball) \n\nHow to get blue mushroom? Kill rival can get extra blue mushrooms, the game will also supply blue mushrooms at regular intervals.\n\nWhat is the white mushrooms? After the explosion will be occupied, continuing get scores.\n\nWhat is the house? Each team has three houses,if one team's houses all get destroyed will triggered a full-scale explosion. However, it only get 60% of the points";
}

[ProtoContract]
public class InitialData
{
    /// <summary>
    /// Base stats for each species.
    /// </summary>
    [ProtoMember(1)] public string m_sName = string.Empty;//名称
    [ProtoMember(2)] public string m_sFeatureDescription = string.Empty;//特性描述
    [ProtoMember(3)] public string m_sSkillADescription = string.Empty;//技能A描述
    [ProtoMember(4)] public string m_sSkillBDescription = string.Empty;//技能B描述
    [ProtoMember(5)] public string m_sSkillCDescription = string.Empty;//技能C描述
    /// <summary>
    /// The health cap that SetHealth enforces and checks against in its first early return.
    /// </summary>
    [ProtoMember(6)] public float m_fHealth;//生命值
    [ProtoMember(7)] public float m_fAttack;//攻击力
    [ProtoMember(8)] public float m_fThrowSpeed;//投掷速度
    [ProtoMember(9)] public float m_fAttackAngle;//攻击角度
    [ProtoMember(10)] public float m_fAttackDistance;//攻击距离
    [ProtoMember(11)] public float m_fSpeed;//速度
    [ProtoMember(12)] public float m_fAcceleration;//加速度
    [ProtoMember(13)] public float m_fRadius;//半径
    [ProtoMember(14)] public float m_fHeight;//高度
    [ProtoMember(15)] public int m_iPrice;//价格
    /// <summary>
    /// Set of ESkill values.
    /// </summary>
    [ProtoMember(16)] public HashSet<ESkill> m_pFeatureHashSet = new HashSet<ESkill>();//特性集合
    [ProtoMember(17)] public ESkill m_eFirstSkill;//第一个技能
    [ProtoMember(18)] public ESkill m_eSecondSkill;//第二个技能
    [ProtoMember(19)] public ESkill m_eThirdSkill;//第三个技能
    [ProtoMember(20)] public float m_fSkillATimeCD;//技能A施法时间
    [ProtoMember(21)] public float m_fSkillBTimeCD;//技能B施法时间
    [ProtoMember(22)] public float m_fSkillCTimeCD;//技能C施法时间
    /// <summary>
    /// Experience thresholds, compared with &gt;= in CurrentData.Experience to add m_eSecondSkill
    /// and m_eThirdSkill.
    /// </summary>
    [ProtoMember(23)] public int m_iSecondExperience;//第二个经验值
    [ProtoMember(24)] public int m_iThirdExperience;//第三个经验值
    [ProtoMember(25)] public int m_iAttackedWeight;//被攻击权重
}

/// <summary>
/// 对局场景数据
/// </summary>
[ProtoContract]
public class MatchSceneData
{
    [ProtoMember(1)] public int m_iSceneId;
    /// <summary>
    /// One list of UsedPosInfo for each kind of scene object.
    /// </summary>
    [ProtoMember(2)] public List<UsedPosInfo> m_pTreeSynPosDict = new List<UsedPosInfo>();
    [ProtoMember(3)] public List<UsedPosInfo> m_pMushroomSynPosDict = new List<UsedPosInfo>();
    /// <summary>
    /// Has no initializer, so it is null until assigned.
    /// </summary>
    [ProtoMember(4)] public UsedPosInfo m_pSoupPos;
    [ProtoMember(5)] public List<UsedPosInfo> m_pRockSynHashSet = new List<UsedPosInfo>();
    [ProtoMember(6)] public List<UsedPosInfo> m_pBushSynPosDict = new List<UsedPosInfo>();
}

/// <summary>
/// 对局玩家数据
/// </summary>
[ProtoContract]
public class MatchPlayerData
{
    [ProtoMember(1)] public ESpeciesType m_eSpeciesType;
    [ProtoMember(2)] public short m_iPlayerId;
    [ProtoMember(3)] public int m_iLadderIntegral;
    /// <summary>
    /// The only list here with no initializer, so it starts null.
    /// </summary>
    [ProtoMember(4)] public List<ERune> m_pRuneList;
    [ProtoMember(5)] public float m_fX;
    [ProtoMember(6)] public float m_fZ;
    [ProtoMember(7)] public string m_sName;
}

/// <summary>
/// 刷新蛋
/// </summary>
[ProtoContract]
public class GenerateEgg
{
    [ProtoMember(1)] public short m_iId;
    /// <summary>
    /// Stored as bytes rather than enums.
    /// </summary>
    [ProtoMember(2)] public byte m_eEggType;
    [ProtoMember(3)] public byte m_iSubType;
    [ProtoMember(4)] public float m_fX;
    [ProtoMember(5)] public float m_fZ;
}

[ProtoContract]
public class IdList
{
    /// <summary>
    /// Wraps a list of short ids as a message; GameProtocol holds one shared instance.
    /// </summary>
    [ProtoMember(1)] public List<short> m_pIdList = new List<short>();
}

/// <summary>
/// 刷新物品
/// </summary>
[ProtoContract]
public class GenerateItem
{
    [ProtoMember(1)] public short m_iId;
    [ProtoMember(2)] public EItemType m_eType;
}

/// <summary>
/// 刷新线索
/// </summary>
[ProtoContract]
public class GenerateTrack
{
    [ProtoMember(1)] public ETeam m_eTeam;
    [ProtoMember(2)] public float m_fX;
    [ProtoMember(3)] public float m_fZ;
}

/// <summary>
/// 玩具狗信息
/// </summary>
[ProtoContract]
public class ToyDogSyn
{
    [ProtoMember(1)] public float m_fAngle;
    /// <summary>
    /// Maps a short id to a SynVector2 position; the single m_fAngle applies to the whole message.
    /// </summary>
    [ProtoMember(2)] public Dictionary<short, SynVector2> m_pToyDogIdPosDict = new Dictionary<short, SynVector2>();
}

/// <summary>
/// 刷新蘑菇
/// </summary>
[ProtoContract]
public class GenerateMushroom
{
    [ProtoMember(1)] public short m_iExecutorId;
    [ProtoMember(2)] public short m_iId;
    [ProtoMember(3)] public byte m_bTeam;
    /// <summary>
    /// Short ids of eliminated cells and mushrooms, carried alongside the new mushroom.
    /// </summary>
    [ProtoMember(4)] public List<short> m_pEliminateCellList = new List<short>();
    [ProtoMember(5)] public List<short> m_pEliminateMushroomList = new List<short>();
}

/// <summary>
/// 限制蘑菇
/// </summary>
[ProtoContract]
public class RestrictMushroom
{
    [ProtoMember(1)] public short m_iExecutorId;//主动者编号
    /// <summary>
    /// Hit player and mushroom ids are int here, while the executor id is short.
    /// </summary>
    [ProtoMember(2)] public int m_iHitPlayerId;
    [ProtoMember(3)] public int m_iMushroomId;//蘑菇编号
    [ProtoMember(4)] public float m_fX;
    [ProtoMember(5)] public float m_fZ;
    [ProtoMember(6)] public List<short> m_pEliminateCellList = new List<short>();
    [ProtoMember(7)] public List<short> m_pEliminateMushroomList = new List<short>();
}

/// <summary>
/// Has no members, so it serializes to an empty message.
/// </summary>
[ProtoContract]
public class CPackage
{
    
}
#endregion
