using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// Each test runs Main() as the example does and reads the engine stand-in's record.
public class MapTests
{
    /// <summary>
    /// Missing arguments take Create's defaults, so Run("Small", "3") plays at level 20 with seed
    /// 1.
    /// </summary>
    private static List<string> Run(params string[] args)
    {
        var map = Program.Create(args);
        map.Main();
        return map.record;
    }

    /// <summary>
    /// Keeps the record's order. A start also matches longer names, so callers end it with a colon
    /// or a space where one name could begin another.
    /// </summary>
    private static List<string> Lines(List<string> record, string start)
    {
        return record.Where(line => line.StartsWith(start)).ToList();
    }

    [Fact]
    public void MainLaysOutTheWholeMap()
    {
        // Seed 1 picks Greek Coast, whose region hunts Deer and fishes Fish_Tuna.
        var record = Run("Small", "3", "20", "1");

        Assert.Contains("Map size 460 x 460", record);
        // The islands must come before this index, so the test also checks that they are built
        // before any player is placed.
        var firstPlayer = record.FindIndex(line => line.StartsWith("Player "));
        Assert.Equal(3, Lines(record, "Player ").Count);
        foreach (var island in new[] {"Area center island:", "Area Area A island:", "Area Area B Island:"})
        {
            var index = record.FindIndex(line => line.StartsWith(island));
            Assert.InRange(index, 0, firstPlayer - 1);
            Assert.EndsWith("built", record[index]);
        }
        foreach (var quest in "ABCDE")
        {
            Assert.EndsWith("quest True, built", Assert.Single(Lines(record, "Area Quest_Area_" + quest + ":")));
        }

        // Four of each mine per player: 3 players give 12 here, and 2 players give 8 in the
        // failure test.
        Assert.Single(Lines(record, "Place GoldMine: MineGold x1, placed 12,"));
        Assert.Single(Lines(record, "Place StoneMine: MineStone x1, placed 12,"));
        var herds = Lines(record, "Place Deer: ");
        // Five herds per player: 3 players give 15 here, and 2 players give 10 in the terrain
        // test. All 15 lines are identical, so every herd has the same size, which must lie in 4
        // to 6.
        Assert.Equal(15, herds.Count);
        Assert.Single(herds.Distinct());
        var herd = Regex.Match(herds[0], @"^Place Deer: Deer x(\d+), placed 1, herd True,");
        Assert.InRange(int.Parse(herd.Groups[1].Value), 4, 6);
        Assert.Contains(", placed 4,", Assert.Single(Lines(record, "Place predator: ")));
        // Five dangerous placements of one herd each, whatever the player count: 3 players here
        // and 2 in the terrain test both give 5.
        Assert.Equal(5, Lines(record, "Place dangerous: ").Count(line => line.Contains(", placed 1,")));
        Assert.Single(Lines(record, "Place BerryBush: BerryBush x4, placed 6,"));
        Assert.Contains(" x2, placed 25,", Assert.Single(Lines(record, "Place StragglerTree: ")));
        Assert.Single(Lines(record, "Place shoreFish: Resource_Fish x1, placed 20,"));
        Assert.Single(Lines(record, "Place fish: Fish_Tuna x1, placed 20,"));
    }

    /// <summary>
    /// Each seed is fixed to the set it rolls. The expected types are read back from the tables, so
    /// the test follows edits to the tables but not a change in which seed picks which set.
    /// </summary>
    [Theory]
    [InlineData("5", "Greek Isles")]
    [InlineData("1", "Greek Coast")]
    [InlineData("2", "Greek Rocky")]
    public void TheRolledTerrainSetGivesItsTypesAndItsRegionsAnimals(string seed, string terrainName)
    {
        var map = Program.Create("Standard", "2", "20", seed);
        map.Main();
        var terrain = map.terrainList[terrainName];
        var animals = map.animalList[terrain.region];

        Assert.Contains("Water type " + terrain.waterType, map.record);
        var islands = Lines(map.record, "Area center island:").Concat(Lines(map.record, "Area small islands"));
        Assert.All(islands, line => Assert.Contains(", mix " + terrain.baseMix + ",", line));
        var forests = Lines(map.record, "Area forest");
        Assert.Equal(10, forests.Count);
        Assert.All(forests, line => Assert.Contains(", forest " + terrain.forestType + ",", line));
        Assert.Equal(10, Lines(map.record, "Place " + animals.huntableType + ": " + animals.huntableType + " x").Count);
        Assert.Single(Lines(map.record, "Place predator: " + animals.predatorType + " x"));
        // The dangerous herd size comes from the region's count, so a Mediterranean set shows x2
        // and Greek Rocky shows x3.
        Assert.Equal(5, Lines(map.record, "Place dangerous: " + animals.dangerousType + " x" +
                                          animals.suggestedDangerousTypeNum + ",").Count);
        Assert.Single(Lines(map.record, "Place fish: " + animals.fishType + " x1,"));
        Assert.Single(Lines(map.record, "Place StragglerTree: " + terrain.stragglerTreeType + " x2,"));
    }

    /// <summary>
    /// With 3 players, "Small" gives 2 each, or 6. The lower-case "large" still gives 4 each, or
    /// 12, because the compare ignores case. "Huge" falls through to 3 each, or 9. The line ends
    /// with the land rule because constraints join in the order they were added, and the water rule
    /// comes last.
    /// </summary>
    [Theory]
    [InlineData("Small", 6)]
    [InlineData("large", 12)]
    [InlineData("Huge", 9)]
    public void NuggetsFollowTheMapSizeAndStayOnLand(string mapSize, int nuggets)
    {
        var record = Run(mapSize, "3");

        var line = Assert.Single(Lines(record, "Place Nugget: "));
        Assert.StartsWith("Place Nugget: Nugget x1, placed " + nuggets + ",", line);
        Assert.EndsWith("; 3 m from all but Land", line);
    }

    /// <summary>
    /// With every build failing, only five of the six rolled islands and five forests are recorded,
    /// so each loop stops after five failures in a row. Mines (4 per player, 8) and nuggets (3 per
    /// player on Standard, 6) are still placed, since object placement here does not depend on area
    /// builds.
    /// </summary>
    [Fact]
    public void FiveFailuresInARowStopTheIslandAndForestLoops()
    {
        // Seed 6 rolls six small islands.
        var map = Program.Create("Standard", "2", "20", "6");
        map.failAreaBuilds = true;
        map.Main();

        Assert.Equal(5, Lines(map.record, "Area small islands").Count);
        var forests = Lines(map.record, "Area forest");
        Assert.Equal(5, forests.Count);
        Assert.All(forests, line => Assert.EndsWith("failed", line));
        Assert.Single(Lines(map.record, "Place GoldMine: MineGold x1, placed 8,"));
        Assert.Single(Lines(map.record, "Place Nugget: Nugget x1, placed 6,"));
    }

    /// <summary>
    /// Five levels make one tier from level 20. 33 gives (33 - 20) / 5 = 2, 55 is held at the
    /// maximum and gives 4, and 12 is raised to 20 and gives 0. The values compare with
    /// invariant-culture text, so decimals use a point.
    /// </summary>
    [Theory]
    [InlineData("33", "2", "225", "0.27", "0.27")]
    [InlineData("55", "4", "700", "0.7", "0.7")]
    [InlineData("12", "0", "150", "0.15", "0.18")]
    public void ThePlayerLevelGivesTheTierAndItsNuggetValues(string level, string tier, string hp, string rangedDps,
        string meleeDps)
    {
        var record = Run("Standard", "2", level);

        Assert.Contains("Variable GT_PlayerTier = " + tier, record);
        Assert.Contains("Variable GT_NuggetHp = " + hp, record);
        Assert.Contains("Variable GT_NuggetRangedDps = " + rangedDps, record);
        Assert.Contains("Variable GT_NuggetMeleeDps = " + meleeDps, record);
    }
}
