// A stand-in for the game engine that hosts the map script, with only the members RMScript
// calls. It lays nothing out on a real map and checks no constraint: it keeps a record of what
// the script asks for, prints a line for each thing recorded, computes what is plain arithmetic
// and keeps the random stream.
using System;
using System.Collections.Generic;
using System.Globalization;

public enum ElevationType
{
    ELEVATION_HILLS,
    ELEVATION_NOISE
}

public abstract class RandomMap
{
    // The engine's current map, which the areas of the running script report to.
    [ThreadStatic] internal static RandomMap current;

    // Host inputs, set before Main().
    public int cNumberNonGaiaPlayers;
    public Dictionary<string, string> gameVariables = new Dictionary<string, string>();
    public int seed;
    // When on, every Area.Build() fails. Off; only a test sets it.
    public bool failAreaBuilds;

    // What the script asked for, one line a thing, in order.
    public readonly List<string> record = new List<string>();

    internal readonly List<Area> unbuiltAreas = new List<Area>();
    private readonly List<float[]> m_PlayerLocations = new List<float[]>();
    private Random m_Random;
    private int m_Width;
    private int m_Height;

    protected RandomMap()
    {
        current = this;
    }

    public abstract void Main();

    internal void Record(string line)
    {
        record.Add(line);
        Console.WriteLine(line);
    }

    internal static string Text(FormattableString text)
    {
        return text.ToString(CultureInfo.InvariantCulture);
    }

    public void SetStatusText(string text, float progress)
    {
    }

    public void Info(string text)
    {
        Record("Info: " + text);
    }

    public T VariableGet<T>(string name, T defaultValue)
    {
        if (!gameVariables.TryGetValue(name, out var value))
        {
            return defaultValue;
        }
        return (T) Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
    }

    public void VariableSet(string name, object value)
    {
        Record(Text($"Variable {name} = {value}"));
    }

    public int RandInt(int min, int max)
    {
        return Rng().Next(min, max + 1);
    }

    public float RandFloat(float min, float max)
    {
        return min + (float) Rng().NextDouble()*(max - min);
    }

    private Random Rng()
    {
        return m_Random ??= new Random(seed);
    }

    public void SetMapSize(int width, int height)
    {
        m_Width = width;
        m_Height = height;
        Record(Text($"Map size {width} x {height}"));
    }

    public void SetMapType(string type)
    {
        Record("Map type " + type);
    }

    public void SetLightingSet(string name)
    {
        Record("Lighting " + name);
    }

    public void InitializeAsWater(string waterType, float height, float depth)
    {
        Record("Water type " + waterType);
    }

    public float AreaTilesToFraction(int tiles)
    {
        return tiles/(float) (m_Width*m_Height);
    }

    public float XFractionToMeters(float fraction)
    {
        return fraction*m_Width;
    }

    public void BuildAllAreas()
    {
        foreach (var area in unbuiltAreas.ToArray())
        {
            area.Build();
        }
    }

    public void SetPlacementTeam(int team)
    {
        Record("Placement team " + team);
    }

    public void PlacePlayersLine(float x1, float z1, float x2, float z2, float distVariation, float spacingVariation)
    {
        for (var i = 0; i < cNumberNonGaiaPlayers; i++)
        {
            var along = (i + 0.5f)/cNumberNonGaiaPlayers;
            var x = x1 + (x2 - x1)*along;
            var z = z1 + (z2 - z1)*along;
            m_PlayerLocations.Add(new[] {x, z});
            Record(Text($"Player {i + 1} at {x}, {z}"));
        }
    }

    public void CreatePlayerAreas(Class playerClass, int tiles, bool warnFailure)
    {
        for (var i = 0; i < m_PlayerLocations.Count; i++)
        {
            var area = new Area("player area " + (i + 1));
            area.SetSize(AreaTilesToFraction(tiles), AreaTilesToFraction(tiles));
            area.SetLocation(m_PlayerLocations[i][0], m_PlayerLocations[i][1]);
            area.AddToClass(playerClass);
            area.Build();
        }
    }

    public void AddQuestTargetConstraint(string areaName, Constraint constraint)
    {
        Record("Quest target constraint on " + areaName + ": " + constraint.rule);
    }

    public void PlaceExternalObjects(Class targetClass, float distance)
    {
        Record("External objects placed in class " + targetClass.name);
    }
}

public class Class
{
    public readonly string name;

    public Class(string name)
    {
        this.name = name;
    }
}

public class Constraint
{
    public readonly string rule;

    protected Constraint(string rule)
    {
        this.rule = rule;
    }

    public void SetBufferDistance(float distance)
    {
    }
}

public class TypeDistanceConstraint : Constraint
{
    public TypeDistanceConstraint(string name, string type, float distance)
        : base(RandomMap.Text($"{distance} m from type {type}"))
    {
    }
}

// With the bool on, the distance counts from the terrain; with it off, from all other terrain.
public class TerrainDistanceConstraint : Constraint
{
    public TerrainDistanceConstraint(string name, string terrain, bool onTerrain, float distance)
        : base(RandomMap.Text($"{distance} m from {(onTerrain ? "" : "all but ")}{terrain}"))
    {
    }
}

public class TerrainMaxDistanceConstraint : Constraint
{
    public TerrainMaxDistanceConstraint(string name, string terrain, bool onTerrain, float distance)
        : base(RandomMap.Text($"within {distance} m of {(onTerrain ? "" : "all but ")}{terrain}"))
    {
    }
}

public class ClassDistanceConstraint : Constraint
{
    public ClassDistanceConstraint(string name, Class avoided, float distance)
        : base(RandomMap.Text($"{distance} m from class {avoided.name}"))
    {
    }
}

public class Area
{
    private readonly string m_Name;
    private readonly RandomMap m_Map = RandomMap.current;
    private readonly List<string> m_Classes = new List<string>();
    private string m_Size;
    private string m_Location = "";
    private string m_Mix;
    private string m_ForestType;
    private bool m_Quest;

    public Area(string name)
    {
        m_Name = name;
        m_Map.unbuiltAreas.Add(this);
    }

    public Area CreateChildArea(string name)
    {
        return new Area(name);
    }

    public void SetSize(float min, float max)
    {
        m_Size = RandomMap.Text($"{min} x {max}");
    }

    public void SetLocation(float x, float z)
    {
        m_Location = RandomMap.Text($", at {x}, {z}");
    }

    public void SetMix(string mix)
    {
        m_Mix = mix;
    }

    public void SetForestType(string forestType)
    {
        m_ForestType = forestType;
    }

    public void AddToClass(Class areaClass)
    {
        m_Classes.Add(areaClass.name);
    }

    public void SetQuest(bool quest)
    {
        m_Quest = quest;
    }

    public bool Build()
    {
        m_Map.unbuiltAreas.Remove(this);
        var built = !m_Map.failAreaBuilds;
        m_Map.Record($"Area {m_Name}: size {m_Size}{m_Location}, mix {m_Mix}, forest {m_ForestType}, " +
                     $"classes {string.Join("+", m_Classes)}, quest {m_Quest}, {(built ? "built" : "failed")}");
        return built;
    }

    public void AddConstraint(Constraint constraint)
    {
    }

    public void SetBaseHeight(float height)
    {
    }

    public void AddInfluenceSegment(float x1, float z1, float x2, float z2)
    {
    }

    public void SetElevationType(ElevationType type)
    {
    }

    public void SetElevationNoiseParams(float frequency, int octaves, float persistence, float height, float offset)
    {
    }

    public void SetElevationNoiseBias(float bias)
    {
    }

    public void SetElevationEdgeFalloffDist(float distance)
    {
    }

    public void SetElevationRelative(bool relative)
    {
    }

    public void SetCoherence(float coherence)
    {
    }

    public void SetSmoothDistance(int distance)
    {
    }

    public void SetHeightBlend(int blend)
    {
    }

    public void SetObeyWorldCircleConstraint(bool obey)
    {
    }

    public void SetWarnFailure(bool warn)
    {
    }

    public void SetMinBlobs(int count)
    {
    }

    public void SetMaxBlobs(int count)
    {
    }

    public void SetMinBlobDistance(float distance)
    {
    }

    public void SetMaxBlobDistance(float distance)
    {
    }

    public void SetForestDensity(float density)
    {
    }

    public void SetForestClumpiness(float clumpiness)
    {
    }

    public void SetForestUnderbrush(float underbrush)
    {
    }
}

public class ObjectDef
{
    private readonly string m_Name;
    private readonly RandomMap m_Map = RandomMap.current;
    private readonly List<string> m_Items = new List<string>();
    private readonly List<string> m_Constraints = new List<string>();
    private bool m_CreateHerd;

    public ObjectDef(string name)
    {
        m_Name = name;
    }

    public void AddItem(string type, int count, float clusterDistance)
    {
        m_Items.Add(type + " x" + count);
    }

    public void AddConstraint(Constraint constraint)
    {
        m_Constraints.Add(constraint.rule);
    }

    public void SetCreateHerd(bool createHerd)
    {
        m_CreateHerd = createHerd;
    }

    public void PlaceAtLoc(int player, float x, float z, int count)
    {
        m_Map.Record($"Place {m_Name}: {string.Join(", ", m_Items)}, placed {count}, herd {m_CreateHerd}, " +
                     $"constraints {string.Join("; ", m_Constraints)}");
    }

    public void SetMinDistance(float distance)
    {
    }

    public void SetMaxDistance(float distance)
    {
    }
}
