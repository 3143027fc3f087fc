/*
 * Checks game rules without running a match: the built-in hero stats, a round trip through
 * SerializeTool, the map's cell and id conversions and clamping, and picking one language's part
 * of a "|"-split text. The stat and map tests call Init on the GameConst singleton before reading
 * from it. The language test changes a static field and puts the old value back in a finally
 * block, so later tests are not affected.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules the build alone reaches: built-in hero data, the protocol's serialisation, the map's
/// cell and id conversions and the language split of texts.
/// </summary>
public class RulesTests
{
    [Fact]
    public void GameConstInitGivesTheSixHeroesTheirBuiltInStats()
    {
        Singleton<GameConst>.Instance.Init();

        // Walks every species from Witch up to, but not including, Count, so this relies on that
        // enum order.
        for (ESpeciesType eType = ESpeciesType.Witch; eType < ESpeciesType.Count; eType++)
        {
            InitialData pData = Singleton<GameConst>.Instance.GetInitialData(eType);
            Assert.True(pData.m_fHealth > 0f, eType + " has no health");
            // Each hero must need less experience to unlock its second skill than its third.
            Assert.True(pData.m_iSecondExperience < pData.m_iThirdExperience);
        }
        InitialData pCrab = Singleton<GameConst>.Instance.GetInitialData(ESpeciesType.CrabMan);
        Assert.Equal(100f, pCrab.m_fHealth);
        Assert.Equal(5, pCrab.m_iPrice);
        Assert.Equal(ESkill.CrabStorage, pCrab.m_eFirstSkill);
        Assert.Equal(ESkill.Gale, Singleton<GameConst>.Instance.GetInitialData(ESpeciesType.Fanner).m_eSecondSkill);
    }

    [Fact]
    public void MatchPlayerListGoesThroughSerializeToolUnchanged()
    {
        List<MatchPlayerData> pList = new List<MatchPlayerData>();
        pList.Add(new MatchPlayerData { m_eSpeciesType = ESpeciesType.Witch, m_iPlayerId = 1, m_iLadderIntegral = 230, m_fX = -3.5f, m_fZ = 2.5f, m_sName = "Ann", m_pRuneList = new List<ERune>() });
        // This entry sets no rune list and no position, so the round trip must also hold up with
        // default field values.
        pList.Add(new MatchPlayerData { m_eSpeciesType = ESpeciesType.BrownBear, m_iPlayerId = 101, m_sName = "Bot" });

        List<MatchPlayerData> pBack = SerializeTool.Deserialize<List<MatchPlayerData>>(SerializeTool.Serialize(pList));

        Assert.Equal(2, pBack.Count);
        Assert.Equal(ESpeciesType.Witch, pBack[0].m_eSpeciesType);
        // The cast picks the short overload so both sides have the type of m_iPlayerId.
        Assert.Equal((short)1, pBack[0].m_iPlayerId);
        Assert.Equal(230, pBack[0].m_iLadderIntegral);
        Assert.Equal(-3.5f, pBack[0].m_fX);
        Assert.Equal(2.5f, pBack[0].m_fZ);
        Assert.Equal("Ann", pBack[0].m_sName);
        Assert.Equal(ESpeciesType.BrownBear, pBack[1].m_eSpeciesType);
        Assert.Equal((short)101, pBack[1].m_iPlayerId);
    }

    [Fact]
    public void CellAndIdConversionsAreInverseOnTheFloor()
    {
        Singleton<GameConst>.Instance.Init();

        // Id 0 is the corner cell; id 33 lies 5 cells right and 2 rows up from it (-6.5+5,
        // -4.5+2).
        Assert.Equal(new Vector2(-6.5f, -4.5f), Utility.IdConvertToCell(0));
        Assert.Equal(new Vector3(-1.5f, 0f, -2.5f), Utility.IdConvertToCell3(33));
        // Covers every id on the floor; each must come back unchanged from id to cell and back to
        // id.
        for (short id = 0; id < GameConst.HalfFloorWidth * GameConst.HalfFloorHeight * 4; id++)
        {
            Assert.Equal(id, Utility.CellConvertToId(Utility.IdConvertToCell(id)));
        }
        // Snaps to the cell centre: 2.7 gives 2.5 and -0.3 gives -0.5.
        Assert.Equal(new Vector2(2.5f, -0.5f), Utility.GetCellPostion(new Vector3(2.7f, 0f, -0.3f)));
        Assert.True(Utility.IsOutBounds(new Vector2(7.5f, 0.5f)));
        Assert.False(Utility.IsOutBounds(new Vector2(6.5f, -4.5f)));
        // Clamps to the centre of the nearest edge cell: 9 becomes 6.5 and -8 becomes -4.5.
        Assert.Equal(new Vector3(6.5f, 0f, -4.5f), Utility.RestrictPosInFloor(new Vector3(9f, 0f, -8f)));
    }

    [Theory]
    [InlineData(Translation.ESystemLanguage.Chinese, "甲")]
    [InlineData(Translation.ESystemLanguage.ChineseTraditional, "乙")]
    [InlineData(Translation.ESystemLanguage.English, "C")]
    [InlineData(Translation.ESystemLanguage.None, "C")]
    public void ConvertLanguagePicksThePartOfTheLanguage(Translation.ESystemLanguage eLanguage, string sExpected)
    {
        Translation.ESystemLanguage eOld = Translation.m_eSystemLanguage;
        Translation.m_eSystemLanguage = eLanguage;
        try
        {
            // Parts are in the order Chinese, ChineseTraditional, then the rest; English and None
            // both take the third part.
            Assert.Equal(sExpected, Translation.ConvertLanguage("甲|乙|C"));
        }
        finally
        {
            Translation.m_eSystemLanguage = eOld;
        }
    }
}
