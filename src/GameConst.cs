/*
 * Holds game-wide tuning values as statics, the starting stats for each hero species, and a few
 * fixed string keys and UI colours. Init first tries to load a versioned GameData asset into
 * GameProtocol, then copies that object's values into the statics. If the data carries no species
 * entries, Init fills a built-in table of six heroes instead. GetInitialData reads that table, so
 * Init must run before any species lookup. The Photon version and lobby name have startup defaults
 * ("GoHero" + "3.0" gives "GoHero3.0"), and Init overwrites both.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

//游戏常量
[Hotfix]
[LuaCallCSharp]
public class GameConst : Singleton<GameConst>
{
    //游戏版本
    public static string PhotonRTVersion = "3.0";
    //Lobby名字
    public static string LobbyName = "GoHero" + PhotonRTVersion;
    //小屋位置
    public static float[] m_pHousePosArray;
    //孢子产生器位置
    public static float[] m_pSporeProducerPosArray;
    //ID不可用
    public const short InvalidId = -999;
    //AI Id
    public static short AiId = 100;
    //最大蘑菇数量
    public static int MaxMushroomCount;
    //最大蛋数量
    public static int MaxEggCount;
    //最大金币数量
    public static int MaxCoinCount;
    //地板半宽
    public static float HalfFloorWidth;
    //地板半高
    public static float HalfFloorHeight;
    //树最大数量
    public static int MaxTreeCount;
    //岩石最大数量
    public static int MaxRockCount;
    //靠近岩石最大数量
    public static int MaxConnectRockCount;
    //灌木最大数量
    public static int MaxBushCount;
    //靠近灌木最大数量
    public static int MaxConnectBushCount;
    //地图最大孢子数量
    public static int MaxSporeCount = 5;
    //产生蛋最小时间
    public static float GenerateEggMinTime;
    //产生蛋最大时间
    public static float GenerateEggMaxTime;
    //产生道具最小时间
    public static float GenerateItemMinTime;
    //产生道具最大时间
    public static float GenerateItemMaxTime;
    //补偿没有孢子时间
    public static float CompensateSporeTime;
    //隐身时间
    public static float StealthTime;
    //加速时间
    public static float BoostTime;
    //暴风时间
    public static float GaleTime;
    //地雷爆炸范围
    public static int LandMineRange;
    //地雷爆炸时间
    public static float LandMineExplodeTime;
    //游戏开始倒数
    public static float GameStartCountdown;
    //游戏结束倒数
    public static float GameOverCountdown;
    //重置锅倒数
    public static float ResetPotCountdown;

    //以树为中心周围最大格子半长
    public static int TreeAroundRadius;
    //消除限制
    public static int EliminateLimit;
    //递归限制
    public static int RecursionLimit;
    //AI允许接受在树里Tolerance
    public static float AIInTreeTolerance = 0.9f;
    //允许接受误差
    public static float Tolerance = 0.3f;
    //允许接受点击误差
    public static float PickTolerance = 1f;
    //允许自动点击误差
    public static float AutoPickTolerance = 0.5f;
    //允许接受爬到树上的误差
    public static float ClimbTolerance = 1.3f;
    //允许接受爬到树上的角度
    public static float ClimbAngle = 90f;
    //允许接受击中误差
    public static float HitTolerance = 0.5f;

    //眩晕时间
    public static float StunTime;
    //摧毁小屋得分
    public static int DestroyHouseScore;
    //消除蘑菇得分
    public static int EliminateMushroomScore;
    //蛋白质最大值
    public static int MineHealth = 5;
    //死亡需要时间
    public static float DeathTime;
    //死亡之后额外时间
    public static float DeathAdditionalTime = 3f;
    //胜利分数
    public static float WinScoreCount;
    //吃汤的时间
    public static float EatSoupTime;
    //最弱AI考虑时间
    public static float WeakestAIThinkTime;
    //增加栽培经验时间
    public static int PotExperienceTime;
    //蘑菇生长速度
    public static float MushroomIncreaseSpeed;
    //蘑菇减少速度
    public static float MushroomReduceSpeed;


    //AI换钱的孢子数量
    public static int AIChangeDrop;
    //AI聪明放大陷阱的概率
    public static float AISmartDropRate;

    //产生孢子需要的时间
    public static float ProduceSporeTime;

    //轨迹的存活时间
    public static float TrackLifeTime;

    //最多的小狗数量
    public static int MaxToyDog;

    /// <summary>
    /// Has no declared default, so it reads 0 until Init copies GameData's DestoryHouseRate into
    /// it.
    /// </summary>
    public static float DestoryHouseRate;

    /// <summary>
    /// Like DestoryHouseRate, this is 0 until Init assigns the same-named GameData value.
    /// </summary>
    public static float AutoCureTime;

    //图鉴界面文字
    public static string GuideText;
    //物种数据
    Dictionary<ESpeciesType, InitialData> m_pSpeciesInitialData;

    //符文数据
    Dictionary<ERune, InitialData> m_pRuneInitialData;

    /// <summary>
    /// Creates an empty rune dictionary only. The species dictionary stays null until Init assigns
    /// it, so calling GetInitialData before Init fails.
    /// </summary>
    public GameConst() {
		m_pRuneInitialData = new Dictionary<ERune, InitialData>();
	}

	/// <summary>
	/// Fixed string tokens. Because they are const, their values are compiled into every caller, so
	/// changing them needs those callers rebuilt.
	/// </summary>
	public const string Enable = "Enable";
	public const string Disable = "Disable";
    //数据表格
    public const string Coin = "Coin";
    /// <summary>
    /// Fixed key names grouped under the data-table heading above. They are plain compile-time
    /// strings, and nothing in this class reads them.
    /// </summary>
    public const string LadderIntegral = "LadderIntegral";
    public const string PlayerName = "PlayerName";
    public const string Password = "Password";
    public const string Hero = "Hero";
    /// <summary>
    /// Init builds its resource name from its own literal "gamedataversion_" rather than from this
    /// constant, so editing one does not change the other.
    /// </summary>
    public const string gamedataversion = "gamedataversion";
    public const string PhotonSet = "PhotonSet";
    public const string UI = "UI";
    //买金币价格
    public const int BuyCoin = 3000;
    //最大人数
    public const byte MaxRoomPlayer = 6;

    /// <summary>
    /// Unity's Color takes channels from 0 to 1, so each 0–255 byte value is divided by 255. For
    /// example, Green's red channel is 79/255 ≈ 0.31. Alpha is 255/255 = 1, which is fully opaque.
    /// These are static but not readonly, so any code can reassign them.
    /// </summary>
    public static Color Green = new Color(79f / 255f, 203f / 255f, 21f / 255f, 255f / 255f);
    public static Color Blue = new Color(1f / 255f, 188f / 255f, 223f / 255f, 255f / 255f);
    public static Color Red = new Color(255f / 255f, 85f / 255f, 72f / 255f, 255f / 255f);

    /// <summary>
    /// Must run before any code reads the statics filled below or calls GetInitialData. Statics not
    /// assigned here, such as Tolerance, AiId, MaxSporeCount and MineHealth, keep their declared
    /// values.
    /// </summary>
    public void Init()
    {
        // The asset name appends PlayerData's m_iNewVersion to the prefix. A version of 7 would
        // load "gamedataversion_7".
        TextAsset pTextAsset = ResourcesManager.Load<TextAsset>("gamedataversion_" + Singleton<PlayerData>.Instance.m_iNewVersion);
        // When no asset is found, GameProtocol's existing m_pGameData is left as it was and is
        // used for everything below.
        if (pTextAsset != null)
        {
            // Replaces GameProtocol's GameData with the deserialized asset, so other code reading
            // GameProtocol sees the same loaded values.
            Singleton<GameProtocol>.Instance.m_pGameData = SerializeTool.Deserialize<GameData>(pTextAsset.bytes);
        }
        // From here on, m_pGameData is dereferenced directly. It must already be non-null, either
        // from the asset just loaded or from earlier setup of GameProtocol.
        PhotonRTVersion = Singleton<GameProtocol>.Instance.m_pGameData.PhotonRTVersion;
        // The lobby name is taken as stored in the data. It is not rebuilt from the
        // PhotonRTVersion assigned on the line above.
        LobbyName = Singleton<GameProtocol>.Instance.m_pGameData.LobbyName;
        m_pHousePosArray = Singleton<GameProtocol>.Instance.m_pGameData.m_pHousePosArray;
        m_pSporeProducerPosArray = Singleton<GameProtocol>.Instance.m_pGameData.m_pSporeProducerPosArray;
        // Each static assigned in this run has no declared initializer, so it reads as zero until
        // this point and afterwards holds exactly the GameData value.
        HalfFloorWidth = Singleton<GameProtocol>.Instance.m_pGameData.HalfFloorWidth;
        HalfFloorHeight = Singleton<GameProtocol>.Instance.m_pGameData.HalfFloorHeight;
        MaxTreeCount = Singleton<GameProtocol>.Instance.m_pGameData.MaxTreeCount;
        MaxRockCount = Singleton<GameProtocol>.Instance.m_pGameData.MaxRockCount;
        MaxConnectRockCount = Singleton<GameProtocol>.Instance.m_pGameData.MaxConnectRockCount;
        MaxBushCount = Singleton<GameProtocol>.Instance.m_pGameData.MaxBushCount;
        MaxConnectBushCount = Singleton<GameProtocol>.Instance.m_pGameData.MaxConnectBushCount;
        MaxMushroomCount = Singleton<GameProtocol>.Instance.m_pGameData.MaxMushroomCount;
        MaxEggCount = Singleton<GameProtocol>.Instance.m_pGameData.MaxEggCount;
        MaxCoinCount = Singleton<GameProtocol>.Instance.m_pGameData.MaxCoinCount;
        GenerateEggMinTime = Singleton<GameProtocol>.Instance.m_pGameData.GenerateEggMinTime;
        GenerateEggMaxTime = Singleton<GameProtocol>.Instance.m_pGameData.GenerateEggMaxTime;
        GenerateItemMinTime = Singleton<GameProtocol>.Instance.m_pGameData.GenerateItemMinTime;
        GenerateItemMaxTime = Singleton<GameProtocol>.Instance.m_pGameData.GenerateItemMaxTime;
        CompensateSporeTime = Singleton<GameProtocol>.Instance.m_pGameData.CompensateSporeTime;
        StealthTime = Singleton<GameProtocol>.Instance.m_pGameData.StealthTime;
        BoostTime = Singleton<GameProtocol>.Instance.m_pGameData.BoostTime;
        GaleTime = Singleton<GameProtocol>.Instance.m_pGameData.GaleTime;
        LandMineRange = Singleton<GameProtocol>.Instance.m_pGameData.LandMineRange;
        LandMineExplodeTime = Singleton<GameProtocol>.Instance.m_pGameData.LandMineExplodeTime;
        GameStartCountdown = Singleton<GameProtocol>.Instance.m_pGameData.GameStartCountdown;
        GameOverCountdown = Singleton<GameProtocol>.Instance.m_pGameData.GameOverCountdown;
        ResetPotCountdown = Singleton<GameProtocol>.Instance.m_pGameData.ResetPotCountdown;
        TreeAroundRadius = Singleton<GameProtocol>.Instance.m_pGameData.TreeAroundRadius;
        EliminateLimit = Singleton<GameProtocol>.Instance.m_pGameData.EliminateLimit;
        RecursionLimit = Singleton<GameProtocol>.Instance.m_pGameData.RecursionLimit;
        StunTime = Singleton<GameProtocol>.Instance.m_pGameData.StunTime;
        EliminateMushroomScore = Singleton<GameProtocol>.Instance.m_pGameData.EliminateMushroomScore;
        DeathTime = Singleton<GameProtocol>.Instance.m_pGameData.DeathTime;
        WinScoreCount = Singleton<GameProtocol>.Instance.m_pGameData.WinScoreCount;
        EatSoupTime = Singleton<GameProtocol>.Instance.m_pGameData.EatSoupTime;
        WeakestAIThinkTime = Singleton<GameProtocol>.Instance.m_pGameData.WeakestAIThinkTime;
        PotExperienceTime = Singleton<GameProtocol>.Instance.m_pGameData.PotExperienceTime;
        MushroomIncreaseSpeed = Singleton<GameProtocol>.Instance.m_pGameData.MushroomIncreaseSpeed;
        MushroomReduceSpeed = Singleton<GameProtocol>.Instance.m_pGameData.MushroomReduceSpeed;
        AIChangeDrop = Singleton<GameProtocol>.Instance.m_pGameData.AIChangeDrop;
        AISmartDropRate = Singleton<GameProtocol>.Instance.m_pGameData.AISmartDropRate;
        ProduceSporeTime = Singleton<GameProtocol>.Instance.m_pGameData.ProduceSporeTime;
        TrackLifeTime = Singleton<GameProtocol>.Instance.m_pGameData.TrackLifeTime;
        MaxToyDog = Singleton<GameProtocol>.Instance.m_pGameData.MaxToyDog;
        DestoryHouseRate = Singleton<GameProtocol>.Instance.m_pGameData.DestoryHouseRate;
        AutoCureTime = Singleton<GameProtocol>.Instance.m_pGameData.AutoCureTime;
        GuideText = Singleton<GameProtocol>.Instance.m_pGameData.GuideText;
        // Takes the data's species dictionary as-is, which may be null, empty or filled. The check
        // below decides whether the built-in heroes are added.
        m_pSpeciesInitialData = Singleton<GameProtocol>.Instance.m_pGameData.m_pSpeciesInitialData;
        // When the data already holds at least one species, Init ends here and the built-in table
        // is skipped entirely. For example, data listing only two species makes GetInitialData
        // fail for every other species.
        if(Singleton<GameProtocol>.Instance.m_pGameData!= null && Singleton<GameProtocol>.Instance.m_pGameData.m_pSpeciesInitialData != null && Singleton<GameProtocol>.Instance.m_pGameData.m_pSpeciesInitialData.Count>0)
        {
            return;
        }
        // A null dictionary from the data is replaced with a new one. An empty one is kept and
        // filled below.
        if (m_pSpeciesInitialData == null)
        {
            m_pSpeciesInitialData = new Dictionary<ESpeciesType, InitialData>();
        }

        //棕熊
        InitialData pBrownBearInitialData = new InitialData();
        // Display strings hold three entries split by '|', in the same order as the other heroes'
        // strings.
        pBrownBearInitialData.m_sName = "棕熊|棕熊|Brown bear";
        // The built-in stats are hard-coded per species and are used only when the loaded data
        // supplied no species.
        pBrownBearInitialData.m_fHealth = 50f;
        pBrownBearInitialData.m_fAttack = 20f;
        pBrownBearInitialData.m_fThrowSpeed = 10f;
        pBrownBearInitialData.m_fAttackAngle = 90f;
        pBrownBearInitialData.m_fAttackDistance = 1.5f;
        pBrownBearInitialData.m_fSpeed = 1.3f;
        pBrownBearInitialData.m_fAcceleration = 1.5f;
        pBrownBearInitialData.m_fRadius = 0.5f;
        pBrownBearInitialData.m_fHeight = 1f;
        // The brown bear is the only built-in species with price 0. The others cost 5, 200, 300,
        // 1300 and 1500.
        pBrownBearInitialData.m_iPrice = 0;
        pBrownBearInitialData.m_sFeatureDescription = "可怜虫|可憐蟲|Wretch";
        pBrownBearInitialData.m_sSkillADescription = "狗熊拳 移动速度越快,伤害越高|狗熊拳 移動速度越快,傷害越高|BearBoxing Move faster, more damage";
        pBrownBearInitialData.m_sSkillBDescription = "蜂蜜手雷 按住时间越久丢越远|蜂蜜手雷 按住時間越久丟越遠|HoneyGrenade Hold more longer, throw further";
        pBrownBearInitialData.m_sSkillCDescription = "暴走拳 出拳时往前冲|暴走拳 出拳時往前沖|RunawayBoxing Go forward when punching";
        // The skill slots are filled in parallel order throughout: first skill with A description
        // and A cooldown, second with B, third with C.
        pBrownBearInitialData.m_eFirstSkill = ESkill.KnightFist;
        pBrownBearInitialData.m_eSecondSkill = ESkill.Grenade;
        pBrownBearInitialData.m_eThirdSkill = ESkill.GoBallistic;
        pBrownBearInitialData.m_fSkillATimeCD = 2f;
        pBrownBearInitialData.m_fSkillBTimeCD = 4f;
        pBrownBearInitialData.m_fSkillCTimeCD = 20f;
        // In every built-in entry the third value is higher than the second. Here it is 2 then 4.
        pBrownBearInitialData.m_iSecondExperience = 2;
        pBrownBearInitialData.m_iThirdExperience = 4;
        // Built-in attacked weights are 100 for bear and crab, 1200 for fan, dinosaur and bricks
        // man, and 500 for the witch.
        pBrownBearInitialData.m_iAttackedWeight = 100;
        // Dictionary.Add throws ArgumentException on a key that is already present, so each
        // species key must be added only once into this dictionary.
        m_pSpeciesInitialData.Add(ESpeciesType.BrownBear, pBrownBearInitialData);

        //螃蟹
        InitialData pCrabInitialData = new InitialData();
        pCrabInitialData.m_sName = "螃蟹|螃蟹|Crab";
        // At 100, the crab has the highest built-in health, against 30 to 50 for the rest.
        pCrabInitialData.m_fHealth = 100f;
        pCrabInitialData.m_fAttack = 20f;
        pCrabInitialData.m_fThrowSpeed = 3f;
        pCrabInitialData.m_fAttackAngle = 90f;
        pCrabInitialData.m_fAttackDistance = 1.5f;
        pCrabInitialData.m_fSpeed = 0.9f;
        pCrabInitialData.m_fAcceleration = 0.7f;
        pCrabInitialData.m_fRadius = 0.5f;
        pCrabInitialData.m_fHeight = 1f;
        pCrabInitialData.m_iPrice = 5;
        pCrabInitialData.m_sFeatureDescription = "忙碌的上班族|忙碌的上班族|A busy office worker";
        pCrabInitialData.m_sSkillADescription = "螃蟹拳 按住时间越久伤害越高,对自己也会造成伤害|螃蟹拳 按住時間越久傷害越高,對自己也會造成傷害|Crabhammer Hold more longer, More damage,Can harm yourself too";
        pCrabInitialData.m_sSkillBDescription = "传蘑菇 传给队友蘑菇,沿途对对手造成伤害|傳蘑菇 傳給隊友蘑菇,沿途對對手造成傷害|PassMushroom Pass to teammates, cause damage to the rival on the way";
        pCrabInitialData.m_sSkillCDescription = "吃蘑菇 吃掉蓝色蘑菇,获得一个蘑菇，恢复生命值|吃蘑菇 吃掉自己隊伍壹個蘑菇,獲得壹個蘑菇，恢復生命值|EatMushroom Eat a blue mushroom, get a mushroom, restore the health";
        pCrabInitialData.m_eFirstSkill = ESkill.CrabStorage;
        pCrabInitialData.m_eSecondSkill = ESkill.PassMushroom;
        pCrabInitialData.m_eThirdSkill = ESkill.EatMushroom;
        pCrabInitialData.m_fSkillATimeCD = 3f;
        pCrabInitialData.m_fSkillBTimeCD = 8f;
        pCrabInitialData.m_fSkillCTimeCD = 10f;
        pCrabInitialData.m_iSecondExperience = 1;
        pCrabInitialData.m_iThirdExperience = 4;
        pCrabInitialData.m_iAttackedWeight = 100;

        // Stored under CrabMan, while the local variable is named for the crab.
        m_pSpeciesInitialData.Add(ESpeciesType.CrabMan, pCrabInitialData);

        //电扇佬
        InitialData pFannerInitialData = new InitialData();
        pFannerInitialData.m_sName = "电扇|電扇|Fan";
        pFannerInitialData.m_fHealth = 45f;
        pFannerInitialData.m_fAttack = 40f;
        pFannerInitialData.m_fThrowSpeed = 10f;
        // At 40, this is the only built-in attack angle below the 90 the other species use. It is
        // paired with a longer 2.5 attack distance.
        pFannerInitialData.m_fAttackAngle = 40f;
        pFannerInitialData.m_fAttackDistance = 2.5f;
        pFannerInitialData.m_fSpeed = 0.9f;
        pFannerInitialData.m_fAcceleration = 1.1f;
        pFannerInitialData.m_fRadius = 0.5f;
        pFannerInitialData.m_fHeight = 1f;
        pFannerInitialData.m_iPrice = 200;
        pFannerInitialData.m_sFeatureDescription = "淡季打折销售的电扇|淡季打折銷售的電扇|The off-season discount sales fan";
        pFannerInitialData.m_sSkillADescription = "穿透弹 隔着一个阻挡物才能造成伤害|穿透彈 隔著壹個阻擋物才能造成傷害|PenetrateKick cause damage across obstacles";
        pFannerInitialData.m_sSkillBDescription = "暴风 吹动对手并且晕眩|暴風 吹動對手並且暈眩|Gale Blow and stun rival";
        pFannerInitialData.m_sSkillCDescription = "吹蘑菇 吹动面前的蘑菇|吹蘑菇 吹動面前的蘑菇|BlowMushroom Blow mushroom in front of hero";
        pFannerInitialData.m_eFirstSkill = ESkill.BackFist;
        pFannerInitialData.m_eSecondSkill = ESkill.Gale;
        pFannerInitialData.m_eThirdSkill = ESkill.BlowMushroom;
        pFannerInitialData.m_fSkillATimeCD = 1f;
        // An 18-second B cooldown is the longest B cooldown in the built-in table.
        pFannerInitialData.m_fSkillBTimeCD = 18f;
        pFannerInitialData.m_fSkillCTimeCD = 5f;
        pFannerInitialData.m_iSecondExperience = 2;
        pFannerInitialData.m_iThirdExperience = 4;
        pFannerInitialData.m_iAttackedWeight = 1200;
        m_pSpeciesInitialData.Add(ESpeciesType.Fanner, pFannerInitialData);

        //小恐龙
        InitialData pDinosaursInitialData = new InitialData();
        pDinosaursInitialData.m_sName = "尼克龙|尼克龍|Dinosaurs";
        pDinosaursInitialData.m_fHealth = 30f;
        // An attack of 100 is the highest built-in value. It comes with health of 30, the joint
        // lowest, shared with the witch.
        pDinosaursInitialData.m_fAttack = 100f;
        pDinosaursInitialData.m_fThrowSpeed = 10f;
        pDinosaursInitialData.m_fAttackAngle = 90f;
        pDinosaursInitialData.m_fAttackDistance = 5f;
        pDinosaursInitialData.m_fSpeed = 1f;
        pDinosaursInitialData.m_fAcceleration = 2f;
        pDinosaursInitialData.m_fRadius = 0.5f;
        pDinosaursInitialData.m_fHeight = 1f;
        pDinosaursInitialData.m_iPrice = 300;
        pDinosaursInitialData.m_sFeatureDescription = "小恶魔|小惡魔|Little demon";
        pDinosaursInitialData.m_sSkillADescription = "地雷 会被蓝色蘑菇阻挡，不伤害队友|地雷 會被藍色蘑菇阻擋，不傷害隊友|Landmine The landmines will be blocked by blue mushrooms and do not hurt teammates";
        pDinosaursInitialData.m_sSkillBDescription = "潜入地下 短时间无敌|潛入地下 短時間無敵|Dig Unbeatable for a short time";
        pDinosaursInitialData.m_sSkillCDescription = "控制器 立刻引爆地雷|控制器 立刻引爆地雷|Controller Detonating a Landmine immediately";
        pDinosaursInitialData.m_eFirstSkill = ESkill.LandMine;
        pDinosaursInitialData.m_eSecondSkill = ESkill.Burrow;
        pDinosaursInitialData.m_eThirdSkill = ESkill.Detonate;
        pDinosaursInitialData.m_fSkillATimeCD = 2f;
        pDinosaursInitialData.m_fSkillBTimeCD = 3f;
        pDinosaursInitialData.m_fSkillCTimeCD = 13f;
        pDinosaursInitialData.m_iSecondExperience = 3;
        pDinosaursInitialData.m_iThirdExperience = 4;
        pDinosaursInitialData.m_iAttackedWeight = 1200;
        // Stored under SneakerDinosaurs, while the local variable is named for dinosaurs.
        m_pSpeciesInitialData.Add(ESpeciesType.SneakerDinosaurs, pDinosaursInitialData);

        //积木人
        InitialData pBricksManInitialData = new InitialData();
        pBricksManInitialData.m_sName = "积木人|積木人|BricksMan";
        pBricksManInitialData.m_fHealth = 50f;
        pBricksManInitialData.m_fAttack = 15f;
        pBricksManInitialData.m_fThrowSpeed = 1.5f;
        pBricksManInitialData.m_fAttackAngle = 90f;
        pBricksManInitialData.m_fAttackDistance = 2.5f;
        pBricksManInitialData.m_fSpeed = 1.2f;
        pBricksManInitialData.m_fAcceleration = 1f;
        pBricksManInitialData.m_fRadius = 0.5f;
        pBricksManInitialData.m_fHeight = 1f;
        // 1300 is the second-highest built-in price, below only the witch's 1500.
        pBricksManInitialData.m_iPrice = 1300;
        pBricksManInitialData.m_sFeatureDescription = "小朋友们最喜欢的玩具积木|小朋友們最喜歡的玩具積木|Children's favorite toy bricks";
        pBricksManInitialData.m_sSkillADescription = "玩具狗 玩具狗会和积木人一起转向|玩具狗 玩具狗會和積木人壹起轉向|ToyDog The toyDog will turn together with BricksMan";
        pBricksManInitialData.m_sSkillBDescription = "轨迹 有轨迹的地方不能种蘑菇，并且减速对手|軌跡 有軌跡的地方不能種蘑菇，並且減速對手|Track during the track mushroom cannot be growed,and slow down rival";
        pBricksManInitialData.m_sSkillCDescription = "强化玩具狗 玩具狗变大变强|強化玩具狗 玩具狗變大變強|StrengthenToyDog The toyDog becomes bigger and stronger";
        pBricksManInitialData.m_eFirstSkill = ESkill.Summon;
        pBricksManInitialData.m_eSecondSkill = ESkill.Track;
        pBricksManInitialData.m_eThirdSkill = ESkill.Boost;
        pBricksManInitialData.m_fSkillATimeCD = 8f;
        pBricksManInitialData.m_fSkillBTimeCD = 13f;
        pBricksManInitialData.m_fSkillCTimeCD = 12f;
        pBricksManInitialData.m_iSecondExperience = 2;
        pBricksManInitialData.m_iThirdExperience = 5;
        pBricksManInitialData.m_iAttackedWeight = 1200;
        // Stored under ToyBricks, while the local variable is named for the bricks man.
        m_pSpeciesInitialData.Add(ESpeciesType.ToyBricks, pBricksManInitialData);

        //女巫
        InitialData pWitchInitialData = new InitialData();
        pWitchInitialData.m_sName = "女巫|女巫|Witch";
        pWitchInitialData.m_fHealth = 30f;
        pWitchInitialData.m_fAttack = 20f;
        pWitchInitialData.m_fThrowSpeed = 8f;
        pWitchInitialData.m_fAttackAngle = 90f;
        pWitchInitialData.m_fAttackDistance = 5f;
        pWitchInitialData.m_fSpeed = 1f;
        pWitchInitialData.m_fAcceleration = 0.8f;
        pWitchInitialData.m_fRadius = 0.5f;
        pWitchInitialData.m_fHeight = 1f;
        pWitchInitialData.m_iPrice = 1500;
        pWitchInitialData.m_sFeatureDescription = "精通各种魔法|精通各種魔法|Well versed in all kinds of magic";
        pWitchInitialData.m_sSkillADescription = "暗黑弹 会被岩石阻挡|暗黑彈 會被巖石阻擋|BlackBall Will be blocked by rock";
        pWitchInitialData.m_sSkillBDescription = "飞行 骑扫把飞|飛行 騎掃把飛|Fly Flying on a bloom";
        pWitchInitialData.m_sSkillCDescription = "隐身 隐身一段时间|隱身 隱身壹段時間|Stealth Stealth for a moment";
        pWitchInitialData.m_eFirstSkill = ESkill.BlackBall;
        pWitchInitialData.m_eSecondSkill = ESkill.Fly;
        pWitchInitialData.m_eThirdSkill = ESkill.Stealth;
        // A 0.2-second A cooldown is the shortest built-in cooldown of any skill.
        pWitchInitialData.m_fSkillATimeCD = 0.2f;
        pWitchInitialData.m_fSkillBTimeCD = 8f;
        pWitchInitialData.m_fSkillCTimeCD = 12f;
        pWitchInitialData.m_iSecondExperience = 3;
        pWitchInitialData.m_iThirdExperience = 4;
        pWitchInitialData.m_iAttackedWeight = 500;
        // The last built-in species. After this Add, the table holds exactly six entries when it
        // started empty.
        m_pSpeciesInitialData.Add(ESpeciesType.Witch, pWitchInitialData);
    }

    /// <summary>
    /// Looks up a species in the table filled by Init. When the key or the whole table is missing,
    /// it logs an error but does not return early. The indexer on the following line then throws:
    /// KeyNotFoundException for an absent key, or NullReferenceException when the table is null.
    /// The rune list argument does not affect the lookup.
    /// </summary>
    public InitialData GetInitialData(ESpeciesType eSpeciesType, List<ERune> pRuneList = null)
    {
        if (m_pSpeciesInitialData == null || !m_pSpeciesInitialData.ContainsKey(eSpeciesType))
        {
            // Concatenating with string.Empty turns a null dictionary into an empty string and a
            // present one into its type name, followed by the enum name. A missing Witch with a
            // null table logs just "Witch".
            Debug.LogError(m_pSpeciesInitialData + string.Empty + eSpeciesType);
        }
        // Returns the stored InitialData object itself, with no copy made here.
        return m_pSpeciesInitialData[eSpeciesType];
    }
}
