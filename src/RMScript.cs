/*
 * Generates a water map with islands: it reads the map size, picks the terrain, water and
 * lighting, builds a central island and two team islands, places players along a short line across
 * the centre, then lays out quest areas, small islands, hills, forests, mines, animals, bushes,
 * trees, fish and nuggets. Main runs as one fixed sequence. The distance constraints built near
 * its start are shared by the later placement steps, and classes link the two, since a class
 * constraint measures against whatever areas or objects were added to that class. Progress is
 * reported through SetStatusText at fractions rising from 0.01 to 1.0.
 */
using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    /// <summary>
    /// A starting level of 20, a cap of 40 and 5 levels per tier give five level marks in all: 20,
    /// 25, 30, 35 and 40.
    /// </summary>
    private readonly int _gtStartingPlayerLevel = 20;
    private readonly int _gtMaxPlayerLevel = 40;
    private readonly int _gtLevelsPerTier = 5;
    private readonly string _gtPlayerTier = "GT_PlayerTier";

    /// <summary>
    /// Hit points rise from 150 to 700 across the five entries. The ranged and melee arrays below
    /// also hold five entries each and differ only in their first two values, 0.15 against 0.18.
    /// </summary>
    private readonly float[] _gtNuggetHp =
    {
        150, 180, 225, 450, 700
    };

    private readonly float[] _gtNuggetRangedDps =
    {
        0.15f, 0.15f, 0.27f, 0.55f, 0.7f
    };

    private readonly float[] _gtNuggetMeleeDps =
    {
        0.18f, 0.18f, 0.27f, 0.55f, 0.7f
    };

    //global var definition

    // Text
    private string m_PopupTextResourceBonus = "{61954}";

    // Town Center Tracking
    private int m_CurrentCTTriggerIndex = 1001;

    // Command Hall Tracking
    private int m_CurrentCHTriggerIndex = 1001;

    // Technology variables
    private int m_TechStatusActive = 2;
    private int m_TechStatusObtainable = 1;

    /// <summary>
    /// This array holds eight values, and each of the three age tables below has eight rows of
    /// three. A row index that fits one of them therefore fits all of them.
    /// </summary>
    private int[] m_TechData_Start =
    {
        74, 113, 780, 833, 1916, 1420, 1576, 2364
    };

    private int[,] m_TechData_Age =
    {
        {0, 1, 2},
        {110, 111, 112},
        {773, 774, 775},
        {830, 831, 832},
        {1917, 1918, 1919},
        {1483, 1418, 1419},
        {1573, 1574, 1575},
        {2365, 2366, 2367}
    };

    private int[,] m_TechData_ChampionAge =
    {
        {0, 1498, 1179},
        {110, 111, 112},
        {1777, 1499, 1181},
        {1757, 1500, 1180},
        {1917, 1992, 1993},
        {1483, 1501, 1505},
        {1744, 1646, 1648},
        {2365, 2467, 2468}
    };

    /// <summary>
    /// Here -1 fills the slots that hold no value. Only rows 1 and 5 carry any other number.
    /// </summary>
    private int[,] m_TechData_DummyAge =
    {
        {-1, -1, -1},
        {442, 443, 444},
        {-1, -1, -1},
        {-1, -1, -1},
        {-1, -1, -1},
        {1484, -1, -1},
        {-1, -1, -1},
        {-1, -1, -1}
    };

    private int _gtCurrentTrackingIndex = 1001;

    private string m_DefaultTerrain = "Greek Isles";
    private string m_MapSize = "Standard";
    private string m_MapType = "water";
    /// <summary>
    /// The default, small and large tile counts are all equal, and so are the three multipliers. As
    /// set, the mapSize choice changes neither the 53000 tiles nor the multiplier of 2.
    /// </summary>
    private int m_PlayerTiles = 53000;
    private int m_PlayerTilesS = 53000;
    private int m_PlayerTilesL = 53000;
    private int m_MapSizeMultiplier = 2;
    private int m_MapSizeMultiplierS = 2;
    private int m_MapSizeMultiplierL = 2;
    /// <summary>
    /// Counts consecutive failed builds in the small island and forest loops of Main. A successful
    /// build sets it back to zero.
    /// </summary>
    private int m_FailCount = 0;

    public Dictionary<string, TerrainData> terrainList = new Dictionary<string, TerrainData>();

    public Dictionary<TerrainPickerRegionType, AnimalCollective> animalList =
        new Dictionary<TerrainPickerRegionType, AnimalCollective>();

    private Class playerGroupingClass = new Class("player Grouping");


    public override void Main()
    {
        UtilsGT_PreInit();

        SetStatusText("", 0.01f);

        // m_MapSize goes in as the second argument of VariableGet, and the returned value replaces
        // it. The kept value is passed to GenerateNuggets at the end.
        m_MapSize = VariableGet("mapSize", m_MapSize);

        // The comparison ignores case, so "small" or "SMALL" also match. Any other value, Standard
        // included, keeps the default tiles and multiplier.
        if (string.Compare(m_MapSize, "Small", true) == 0)
        {
            m_PlayerTiles = m_PlayerTilesS;
            m_MapSizeMultiplier = m_MapSizeMultiplierS;
        } else if (string.Compare(m_MapSize, "Large", true) == 0)
        {
            m_PlayerTiles = m_PlayerTilesL;
            m_MapSizeMultiplier = m_MapSizeMultiplierL;
        }

        // The side length is twice the square root of the tile count, truncated to an int. For
        // example, 2 × √53000 ≈ 460.4 gives 460, so the map is 460 by 460.
        var map_size = (int) (2.0*Math.Sqrt(m_PlayerTiles));

        Info("Map size=" + map_size + "m x " + map_size + "m");

        SetMapSize(map_size, map_size);

        // A result of 0 gives Greek Coast and 2 gives Greek Rocky. Any other result keeps the
        // Greek Isles default.
        switch (RandInt(0, 2))
        {
            case 0:
                m_DefaultTerrain = "Greek Coast";
                break;
            case 2:
                m_DefaultTerrain = "Greek Rocky";
                break;
        }

        // This runs after the terrain name is settled, so it receives the final choice.
        GetTerrain(m_DefaultTerrain);

        InitializeAsWater(waterType, 5.0f, 2.0f);

        SetMapType(m_MapType);

        // A result of 0 picks Morning and 1 picks Noon. Any other result falls through to Evening.
        var lightSettingID = RandInt(0, 2);
        if (lightSettingID == 0)
        {
            SetLightingSet("Morning");
        } else if (lightSettingID == 1)
        {
            SetLightingSet("Noon");
        }
        else
        {
            SetLightingSet("Evening");
        }

        SetStatusText("", 0.1f);


        //CLASSES
        Class classPlayer = new Class("player");
        Class cliffClass = new Class("cliff");
        Class forestClass = new Class("forest");
        Class waterClass = new Class("Water");
        Class targ_class = new Class("questTargets");
        Class islandClass = new Class("Island");
        Class questAreaClass = new Class("Quest area");
        Class hillsClass = new Class("hill");



        //PATTERN CONSTRAINTS
        Constraint circleConstraint = new TypeDistanceConstraint("avoid all", "all", 2.0f);
        // avoidWater and landConstraint use the same terrain name and distance and differ only in
        // the boolean. Land objects later use avoidWater, while both fish definitions use
        // landConstraint.
        Constraint avoidWater = new TerrainDistanceConstraint("avoid water", "Land", false, 3.0f);
        Constraint landConstraint = new TerrainDistanceConstraint("land constraint", "Land", true, 3.0f);
        Constraint forestDistance = new ClassDistanceConstraint("avoid forest", forestClass, 5.0f);
        // Berry bushes use the 10 metre player constraint and predators use the 30 metre one. Both
        // only take effect once CreatePlayerAreas has put player areas into classPlayer.
        Constraint playerConstraint = new ClassDistanceConstraint("keep away from the player", classPlayer, 10.0f);
        Constraint long_playerConstraint = new ClassDistanceConstraint("keep away from the player far", classPlayer, 30.0f);
        Constraint quest_targetConstraint =
                new ClassDistanceConstraint("quest target constraint", targ_class, 5.0f);

        // Areas A to E all join questAreaClass. C, D and E carry this 45 metre constraint, so they
        // keep apart from each other and from A and B.
        Constraint questAreaConstraint = new ClassDistanceConstraint("avoid quest areas near each other", questAreaClass, 45.0f);

        Constraint long_quest_targetConstraint = new ClassDistanceConstraint("quest target constraint far", targ_class, 30.0f);

        Constraint islandConstraint = new ClassDistanceConstraint("avoid placed islands", islandClass, 30.0f);


        // The centre, team and small islands use this 20 metre spacing. The 30 metre
        // islandConstraint is applied only to quest areas C, D and E.
        Constraint smallIslandConstraint = new ClassDistanceConstraint("avoid placed islands small", islandClass, 20.0f);

        Constraint forestConstraintSmall = new ClassDistanceConstraint("small avoid forest", forestClass, 3.0f);


        //RESOURCE CONSTRAINTS
        Constraint forestConstraint = new TypeDistanceConstraint("forest", "resource", 4.0f);
        Constraint avoidWaterForest = new TerrainDistanceConstraint("avoid water forest", "Land", false, 6.0f);
        // Forests keep 25 metres from other forest areas through forestClass. forestConstraint
        // separately keeps them 4 metres from any object of type resource.
        Constraint forestFoodConstraint = new ClassDistanceConstraint("forest vs forest", forestClass, 25.0f);
        Constraint goldConstraint = new TypeDistanceConstraint("gold vs gold", "MineGold", 40.0f);
        Constraint minestoneConstraint = new TypeDistanceConstraint("stone vs stone", "MineStone", 40.0f);
        Constraint foodConstraint = new TypeDistanceConstraint("deer vs deer", huntableType, 60.0f);
        Constraint gazelleGoldConstraint = new TypeDistanceConstraint("deer vs gold", "gold", 5.0f);
        gazelleGoldConstraint.SetBufferDistance(10);
        Constraint gazelleStoneConstraint = new TypeDistanceConstraint("deer vs stone", "stone", 5.0f);
        gazelleStoneConstraint.SetBufferDistance(10);
        Constraint gazelleTreeConstraint = new TypeDistanceConstraint("deer vs tree", "tree", 6.0f);
        gazelleTreeConstraint.SetBufferDistance(10);
        Constraint hillConstraint = new ClassDistanceConstraint("hill v hill", hillsClass, 25.0f);
        Constraint foodBushConstraint = new TypeDistanceConstraint("berry vs berry", "BerryBush", 40.0f);
        Constraint shoreFishConstraint = new TypeDistanceConstraint("fish vs fish", "Resource_Fish", 40.0f);
        // Unlike the other constraints here, this one sets a maximum distance to land. Shore fish
        // must therefore lie within 6 metres of it.
        Constraint nearShore = new TerrainMaxDistanceConstraint("fish Near Shore", "Land", true, 6.0f);


        // Predator groups stay 80 metres apart, twice the spacing used for dangerous animals.
        Constraint predatorVsPredatorConstraint =
                new TypeDistanceConstraint("predator vs predator", predatorType, 80.0f);
        Constraint predatorVsForestConstraint = new ClassDistanceConstraint("predator vs forest", forestClass, 5f);
        Constraint DangerousVsDangerousConstraint =
                new TypeDistanceConstraint("dangerous vs dangerous", dangerousType, 40.0f);
        Constraint DangerousVsForestConstraint = new ClassDistanceConstraint("dangerous vs forest", forestClass, 10f);


        SetStatusText("", 0.3f);


        // The centre island spans 0.058 of the map each way. Its influence segment runs from x 0.4
        // to 0.6 along y 0.5, the same line players are later placed on.
        Area Center = new Area("center island");
        Center.SetSize(0.058f, 0.058f);
        Center.SetBaseHeight(4);
        Center.SetMix(baseMix);
        Center.SetLocation(0.5f, 0.5f);
        Center.AddInfluenceSegment(0.4f, 0.5f, 0.6f, 0.5f);
        Center.SetElevationType(ElevationType.ELEVATION_HILLS);
        Center.SetElevationNoiseParams(0.01f, 7, 0.5f, 8.0f, 0.0f);
        Center.SetElevationNoiseBias(1.0f);
        Center.SetCoherence(0.4f);
        Center.SetSmoothDistance(15);
        Center.AddToClass(islandClass);
        Center.SetHeightBlend(3);
        Center.AddConstraint(smallIslandConstraint);


        Area islandTeamA = new Area("Area A island");
        islandTeamA.SetSize(0.047f, 0.047f);
        islandTeamA.SetBaseHeight(4);
        islandTeamA.SetMix(baseMix);

        // Team A's island sits at y 0.78 with a random x between 0.2 and 0.8. The x is kept so
        // quest area A can be built at the same point.
        float teamAloc_x = RandFloat(0.2f, 0.8f);

        const float teamAloc_y = 0.78f;
        islandTeamA.SetLocation(teamAloc_x, teamAloc_y);
        islandTeamA.SetElevationType(ElevationType.ELEVATION_HILLS);
        islandTeamA.SetElevationNoiseParams(0.01f, 7, 0.5f, 8.0f, 0.0f);
        islandTeamA.SetElevationNoiseBias(1.0f);
        islandTeamA.SetCoherence(0.4f);
        islandTeamA.SetSmoothDistance(20);
        islandTeamA.SetHeightBlend(3);
        islandTeamA.AddToClass(islandClass);
        islandTeamA.AddConstraint(smallIslandConstraint);
        // Both team islands turn off the world circle constraint, while the centre island leaves
        // it as it is.
        islandTeamA.SetObeyWorldCircleConstraint(false);

        Area islandTeamB = new Area("Area B Island");
        islandTeamB.SetSize(0.047f, 0.047f);
        islandTeamB.SetBaseHeight(4);
        islandTeamB.SetMix(baseMix);

        // Team B sits opposite team A at y 0.22 and draws its own x, so the two islands need not
        // line up. Its smooth distance is 25, against 20 for A.
        float teamBloc_x = RandFloat(0.2f, 0.8f);

        const float teamBloc_y = 0.22f;
        islandTeamB.SetLocation(teamBloc_x, teamBloc_y);
        islandTeamB.SetElevationType(ElevationType.ELEVATION_HILLS);
        islandTeamB.SetElevationNoiseParams(0.01f, 7, 0.5f, 8.0f, 0.0f);
        islandTeamB.SetElevationNoiseBias(1.0f);
        islandTeamB.SetCoherence(0.4f);
        islandTeamB.SetSmoothDistance(25);
        islandTeamB.SetHeightBlend(3);
        islandTeamB.AddToClass(islandClass);
        islandTeamB.AddConstraint(smallIslandConstraint);
        islandTeamB.SetObeyWorldCircleConstraint(false);


        // The three islands above are only configured up to this point. This call builds them
        // together, before players are placed.
        BuildAllAreas();

        // All players are placed as team 0 along the segment from (0.4, 0.5) to (0.6, 0.5), which
        // is the centre island's influence segment.
        SetPlacementTeam(0);
        PlacePlayersLine(0.4f, 0.5f, 0.6f, 0.5f, 0, 0);

        // Player areas join classPlayer, which the player distance constraints measure against.
        // Those constraints therefore depend on this call having run first.
        CreatePlayerAreas(classPlayer, 100, false);

        SetStatusText("", 0.4f);


        Area questAreaA = new Area("Quest_Area_A");
        questAreaA.SetQuest(true);
        // Each side is 150 tiles converted to a map fraction, and the area is placed on team A's
        // island point. Coherence 1.0 is used for every quest area.
        questAreaA.SetSize(AreaTilesToFraction(150), AreaTilesToFraction(150));
        questAreaA.SetLocation(teamAloc_x, teamAloc_y);
        questAreaA.SetCoherence(1.0f);
        questAreaA.AddToClass(questAreaClass);
        questAreaA.Build();

        Area questAreaB = new Area("Quest_Area_B");
        questAreaB.SetQuest(true);
        questAreaB.SetSize(AreaTilesToFraction(150), AreaTilesToFraction(150));
        // Quest area B reuses team B's stored coordinates in the same way that A reuses team A's.
        questAreaB.SetLocation(teamBloc_x, teamBloc_y);
        questAreaB.SetCoherence(1.0f);
        questAreaB.AddToClass(questAreaClass);
        questAreaB.Build();

        // This centred area covers 0.6 of the map each way and serves as the parent of quest areas
        // C, D and E, so those three are created inside it.
        Area spawnLimiter = new Area("MAP_SPAWN_LIMITER");
        float limiterPercentage = 0.6f;
        spawnLimiter.SetSize(limiterPercentage,  limiterPercentage);

        spawnLimiter.SetCoherence(1.0f);
        spawnLimiter.SetLocation(0.5f, 0.5f);
        spawnLimiter.Build();

        var QuestAreaC = spawnLimiter.CreateChildArea("Quest_Area_C");
        QuestAreaC.SetQuest(true);
        // The size ranges from 50 to 200 tiles. Joining islandClass makes later small islands keep
        // 20 metres from this area, and islandConstraint keeps it 30 metres from islands already
        // built.
        QuestAreaC.SetSize(AreaTilesToFraction(50), AreaTilesToFraction(200));
        QuestAreaC.SetCoherence(1.0f);
        QuestAreaC.AddToClass(islandClass);
        QuestAreaC.AddToClass(questAreaClass);
        QuestAreaC.AddConstraint(islandConstraint);
        QuestAreaC.AddConstraint(questAreaConstraint);
        QuestAreaC.Build();

        var QuestAreaD = spawnLimiter.CreateChildArea("Quest_Area_D");
        QuestAreaD.SetQuest(true);
        QuestAreaD.SetSize(AreaTilesToFraction(50), AreaTilesToFraction(200));
        QuestAreaD.SetCoherence(1.0f);
        QuestAreaD.AddToClass(islandClass);
        QuestAreaD.AddToClass(questAreaClass);
        QuestAreaD.AddConstraint(islandConstraint);
        QuestAreaD.AddConstraint(questAreaConstraint);
        QuestAreaD.Build();

        var QuestAreaE = spawnLimiter.CreateChildArea("Quest_Area_E");
        QuestAreaE.SetQuest(true);
        QuestAreaE.SetSize(AreaTilesToFraction(50), AreaTilesToFraction(200));
        QuestAreaE.SetCoherence(1.0f);
        QuestAreaE.AddToClass(islandClass);
        QuestAreaE.AddToClass(questAreaClass);
        QuestAreaE.AddConstraint(islandConstraint);
        QuestAreaE.AddConstraint(questAreaConstraint);
        QuestAreaE.Build();



        // Only quest areas A and B get avoidWater for their targets, which keeps those targets off
        // the water around the team islands.
        AddQuestTargetConstraint("Quest_Area_A", avoidWater);
        AddQuestTargetConstraint("Quest_Area_B", avoidWater);



        // Objects placed here go into targ_class, which quest_targetConstraint measures against.
        // Every later hill, forest, mine, animal group and tree definition that carries that
        // constraint keeps 5 metres from them.
        PlaceExternalObjects(targ_class, 0f);


        // UtilsGT_Init runs only after players, quest areas and external objects exist, whereas
        // UtilsGT_PreInit ran first in Main.
        UtilsGT_Init();


        SetStatusText("", 0.5f);


        // RandInt(3, 6) sets how many small islands of 400 to 500 tiles are attempted.
        int numSmallIslands = RandInt(3, 6);
        for (var islandCount = 0; islandCount < numSmallIslands; islandCount++)
        {
            var SmallIsland = new Area("small islands" + islandCount);
            SmallIsland.SetWarnFailure(false);
            SmallIsland.SetSize(AreaTilesToFraction(400), AreaTilesToFraction(500));
            SmallIsland.SetBaseHeight(4);
            SmallIsland.SetMix(baseMix);
            SmallIsland.SetCoherence(0.3f);
            SmallIsland.SetSmoothDistance(10);
            SmallIsland.SetHeightBlend(3);
            SmallIsland.AddToClass(islandClass);
            SmallIsland.AddConstraint(circleConstraint);
            SmallIsland.AddConstraint(smallIslandConstraint);
            // A failed build moves on to the next index instead of retrying, so failures still use
            // up the count. A fifth failure in a row ends the loop early, and any success resets
            // the counter.
            if (!SmallIsland.Build())
            {
                m_FailCount++;
                if (m_FailCount < 5)
                {
                    continue;
                }
                break;
            }
            m_FailCount = 0;
        }




        SetStatusText("", 0.6f);

        const int numHills = 12;

        for (var hillCount = 0; hillCount < numHills; hillCount++)
        {
            var hill = new Area("hill" + hillCount);

            // Hill size in tiles also sets the height cap used below.
            var hillTiles = RandInt(100, 400);
            var hillFraction = AreaTilesToFraction(hillTiles);
            hill.SetSize(hillFraction, hillFraction);
            hill.SetCoherence(RandFloat(0.7f, 0.9f));
            hill.SetSmoothDistance(RandInt(5, 10));
            hill.SetMinBlobs(2);
            hill.SetMaxBlobs(4);
            hill.SetMinBlobDistance(5.0f);
            hill.SetMaxBlobDistance(15.0f);
            // The cap grows linearly with size: 100 tiles gives 2, 250 gives 3 and 400 gives 4.
            // The height is then drawn between 2 and that cap.
            float maxHeight = 2 +  2*(hillTiles - 100.0f)/300.0f;

            var height = RandFloat(2.0f, maxHeight);

            hill.SetBaseHeight(height);
            hill.SetElevationType(ElevationType.ELEVATION_NOISE);
            hill.SetElevationEdgeFalloffDist(6.0f);
            hill.SetElevationRelative(true);
            hill.SetHeightBlend(2);
            hill.SetWarnFailure(false);
            hill.AddConstraint(hillConstraint);
            hill.AddConstraint(avoidWater);
            hill.AddConstraint(quest_targetConstraint);
            hill.AddToClass(hillsClass);
            // The result of Build is not checked, so a hill that fails to place is skipped and the
            // loop still makes exactly twelve attempts.
            hill.Build();

        }

        const int numberLandForests = 10;

        // The counter is reset here because the small island loop can leave it above zero.
        m_FailCount = 0;
        for (var forestCount = 0; forestCount < numberLandForests; forestCount++)
        {
            var forest = new Area("forest" + forestCount);
            forest.SetWarnFailure(false);
            forest.SetSize(AreaTilesToFraction(100), AreaTilesToFraction(250));
            forest.SetForestType(forestType);
            forest.SetForestDensity(0.6f);
            forest.SetForestClumpiness(0.4f);
            forest.SetForestUnderbrush(1.0f);
            forest.SetMinBlobs(2);
            forest.SetMaxBlobs(4);
            forest.SetMinBlobDistance(5.0f);
            forest.SetMaxBlobDistance(15.0f);
            forest.SetCoherence(0.15f);
            forest.SetSmoothDistance(4);
            forest.AddToClass(forestClass);
            forest.AddConstraint(circleConstraint);
            forest.AddConstraint(avoidWaterForest);
            forest.AddConstraint(forestFoodConstraint);
            forest.AddConstraint(forestConstraint);
            forest.AddConstraint(quest_targetConstraint);
            if (!forest.Build())
            {
                m_FailCount++;
                if (m_FailCount < 5)
                {
                    continue;
                }
                break;
            }
            m_FailCount = 0;
        }

        SetStatusText("", 0.7f);


        // Four gold mines are placed per non-gaia player, searched from the map centre out to half
        // the map width. Each mine keeps 40 metres from other gold mines and stays off water.
        var numberGoldMines = 4 * cNumberNonGaiaPlayers;
        var goldMine = new ObjectDef("GoldMine");
        goldMine.AddItem("MineGold", 1, 0.0f);
        goldMine.SetMinDistance(0.0f);
        goldMine.SetMaxDistance(XFractionToMeters(0.5f));
        goldMine.AddConstraint(circleConstraint);
        goldMine.AddConstraint(avoidWater);
        goldMine.AddConstraint(quest_targetConstraint);
        goldMine.AddConstraint(goldConstraint);
        goldMine.PlaceAtLoc(0, 0.5f, 0.5f, numberGoldMines);

        var numberStoneMines = 4 * cNumberNonGaiaPlayers;
        var stoneMine = new ObjectDef("StoneMine");
        stoneMine.AddItem("MineStone", 1, 0.0f);
        stoneMine.SetMinDistance(0.0f);
        stoneMine.SetMaxDistance(XFractionToMeters(0.5f));
        stoneMine.AddConstraint(circleConstraint);
        stoneMine.AddConstraint(avoidWater);
        stoneMine.AddConstraint(quest_targetConstraint);
        stoneMine.AddConstraint(minestoneConstraint);
        stoneMine.PlaceAtLoc(0, 0.5f, 0.5f, numberStoneMines);

        SetStatusText("", 0.8f);


        // Five herds are placed per non-gaia player. herdWithRange is drawn once, so every herd
        // has the same number of animals, and each pass of the loop places a single herd.
        var numberHerdables = 5 * cNumberNonGaiaPlayers;
        var herdWithRange = RandInt(4, 6);

        var playerHerdable = new ObjectDef(huntableType);
        playerHerdable.AddItem(huntableType, herdWithRange, 4.0f);
        playerHerdable.SetMinDistance(0.0f);
        playerHerdable.SetMaxDistance(XFractionToMeters(0.5f));
        playerHerdable.AddConstraint(foodConstraint);
        playerHerdable.AddConstraint(gazelleTreeConstraint);
        playerHerdable.AddConstraint(avoidWater);
        playerHerdable.AddConstraint(quest_targetConstraint);
        for (var i = 0; i < numberHerdables; i++)
        {
            playerHerdable.SetCreateHerd(true);
            playerHerdable.PlaceAtLoc(0, 0.5f, 0.5f, 1);
        }

        SetStatusText("", 0.83f);

        var predator = new ObjectDef("predator");
        // The predator group size is drawn once, from 1 to suggestedPredatorNum. With the
        // multiplier of 2, 2 × m_MapSizeMultiplier gives four groups of that size.
        var numberOfPredatorAnimals = RandInt(1, suggestedPredatorNum);
        predator.AddItem(predatorType, numberOfPredatorAnimals, 4);
        predator.SetMinDistance(0.0f);
        predator.SetMaxDistance(XFractionToMeters(0.5f));
        predator.AddConstraint(circleConstraint);
        predator.AddConstraint(avoidWater);
        predator.AddConstraint(predatorVsPredatorConstraint);
        predator.AddConstraint(predatorVsForestConstraint);
        predator.AddConstraint(long_playerConstraint);
        predator.AddConstraint(quest_targetConstraint);
        predator.PlaceAtLoc(0, 0.5f, 0.5f, 2 * m_MapSizeMultiplier);

        SetStatusText("", 0.86f);
        var dangerous = new ObjectDef("dangerous");
        dangerous.AddItem(dangerousType, suggestedDangerousTypeNum, 4);
        dangerous.SetMinDistance(0.0f);
        dangerous.SetMaxDistance(XFractionToMeters(0.5f));
        dangerous.AddConstraint(circleConstraint);
        dangerous.AddConstraint(avoidWater);
        dangerous.AddConstraint(DangerousVsDangerousConstraint);
        dangerous.AddConstraint(quest_targetConstraint);
        // The loop starts at 1, so it places 3 × m_MapSizeMultiplier − 1 single groups, which is
        // five with the multiplier of 2.
        for (var i = 1; i < 3 * m_MapSizeMultiplier; i++)
        {
            dangerous.PlaceAtLoc(0, 0.5f, 0.5f, 1);
        }




        SetStatusText("", 0.89f);
        var foodBush = new ObjectDef("BerryBush");
        // With the multiplier of 2 this places six groups of four bushes. Each group keeps 10
        // metres from players and 3 metres from forests.
        var numberFoodBushes = 3 * m_MapSizeMultiplier;
        foodBush.AddItem("BerryBush", 4, 3.0f);
        foodBush.SetMinDistance(0.0f);
        foodBush.SetMaxDistance(XFractionToMeters(0.5f));
        foodBush.AddConstraint(circleConstraint);
        foodBush.AddConstraint(avoidWater);
        foodBush.AddConstraint(foodBushConstraint);
        foodBush.AddConstraint(playerConstraint);
        foodBush.AddConstraint(quest_targetConstraint);
        foodBush.AddConstraint(forestConstraintSmall);
        foodBush.PlaceAtLoc(0, 0.5f, 0.5f, numberFoodBushes);
        SetStatusText("", 0.92f);
        var stragglerTree = new ObjectDef("StragglerTree");
        stragglerTree.AddItem(stragglerTreeType, 2, 4.0f);
        stragglerTree.SetMinDistance(0.2f);
        stragglerTree.SetMaxDistance(XFractionToMeters(0.5f));
        stragglerTree.AddConstraint(circleConstraint);
        stragglerTree.AddConstraint(avoidWater);
        stragglerTree.AddConstraint(quest_targetConstraint);
        // Twenty-five groups of two straggler trees are placed, a fixed count that does not scale
        // with map size.
        stragglerTree.PlaceAtLoc(0, 0.5f, 0.5f, 25);
        SetStatusText("", 0.95f);
        // Shore fish must meet both landConstraint and the 6 metre maximum distance to land, which
        // holds them near the coast. Both fish definitions space fish 40 metres apart and place 10
        // × m_MapSizeMultiplier of them, twenty with the multiplier of 2.
        var shoreFishRegion = new ObjectDef("shoreFish");
        shoreFishRegion.AddItem("Resource_Fish", 1, 0f);
        shoreFishRegion.SetMinDistance(0.0f);
        shoreFishRegion.SetMaxDistance(XFractionToMeters(0.5f));
        shoreFishRegion.AddConstraint(shoreFishConstraint);
        shoreFishRegion.AddConstraint(nearShore);
        shoreFishRegion.AddConstraint(landConstraint);
        shoreFishRegion.PlaceAtLoc(0, 0.5f, 0.5f, 10 * m_MapSizeMultiplier);

        // These fish drop the near-shore limit, so they can lie anywhere landConstraint allows.
        // They also keep quest_targetConstraint, which the shore fish do not carry.
        var fishRegion = new ObjectDef("fish");
        fishRegion.AddItem(fishType, 1, 0f);
        fishRegion.SetMinDistance(0.0f);
        fishRegion.SetMaxDistance(XFractionToMeters(0.5f));
        fishRegion.AddConstraint(shoreFishConstraint);
        fishRegion.AddConstraint(landConstraint);
        fishRegion.AddConstraint(quest_targetConstraint);
        fishRegion.PlaceAtLoc(0, 0.5f, 0.5f, 10 * m_MapSizeMultiplier);


        SetStatusText("", 0.98f);



        // Nuggets are placed last, after every other object. The call receives the possibly
        // overridden map size along with the player, quest target and cliff classes.
        GenerateNuggets(m_MapSize, classPlayer, targ_class, cliffClass,false);



        // The status fraction reaches 1.0 only after all placement has finished.
        SetStatusText("", 1.0f);
    }
}
