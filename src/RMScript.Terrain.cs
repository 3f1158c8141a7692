public partial class RMScript
{
    // Filled by GetTerrain from the picked terrain set and its region's animals.
    private string waterType;
    private string baseMix;
    private string forestType;
    private string stragglerTreeType;
    private string huntableType;
    private string predatorType;
    private string dangerousType;
    private string fishType;
    /// <summary>
    /// Set from the region's collective: 3 and 2 on the two Mediterranean sets, and 2 and 3 on
    /// Greek Rocky.
    /// </summary>
    private int suggestedPredatorNum;
    private int suggestedDangerousTypeNum;

    /// <summary>
    /// Fills the two lookup tables that GetTerrain reads. Each set name and each region is added
    /// once. Every region that a TerrainData names needs its own entry in animalList, or GetTerrain
    /// cannot find that set's animals.
    /// </summary>
    public RMScript()
    {
        // The three terrain sets Main() can pick. The isles and the coast share the Mediterranean
        // animals, the rocky set has the mountain ones.
        terrainList.Add("Greek Isles",
            new TerrainData("Greek Isles Water", "greek_isles_grass", "Greek Isles Olive Forest",
                "Greek Isles Olive Tree", TerrainPickerRegionType.Mediterranean));
        terrainList.Add("Greek Coast",
            new TerrainData("Greek Coast Water", "greek_coast_sand", "Greek Coast Pine Forest",
                "Greek Coast Pine Tree", TerrainPickerRegionType.Mediterranean));
        terrainList.Add("Greek Rocky",
            new TerrainData("Greek Rocky Water", "greek_rocky_stone", "Greek Rocky Cypress Forest",
                "Greek Rocky Cypress Tree", TerrainPickerRegionType.Mountain));

        // Keyed by region rather than by set, so Greek Isles and Greek Coast read this one
        // collective and differ only in their terrain types.
        animalList.Add(TerrainPickerRegionType.Mediterranean,
            new AnimalCollective("Deer", "Wolf", "Boar", "Fish_Tuna", 3, 2));
        animalList.Add(TerrainPickerRegionType.Mountain,
            new AnimalCollective("Goat", "Bear", "Aurochs", "Fish_Trout", 2, 3));
    }

    /// <summary>
    /// Copies the named set's four terrain types into the fields, then follows its region to the
    /// animal collective and copies its six values, so each call overwrites every field here. For
    /// "Greek Rocky" it gives water "Greek Rocky Water", and through Mountain it gives the huntable
    /// Goat, the predator Bear, 2 predators and 3 dangerous animals.
    /// </summary>
    private void GetTerrain(string name)
    {
        var terrain = terrainList[name];
        waterType = terrain.waterType;
        baseMix = terrain.baseMix;
        forestType = terrain.forestType;
        stragglerTreeType = terrain.stragglerTreeType;

        var animals = animalList[terrain.region];
        huntableType = animals.huntableType;
        predatorType = animals.predatorType;
        dangerousType = animals.dangerousType;
        fishType = animals.fishType;
        suggestedPredatorNum = animals.suggestedPredatorNum;
        suggestedDangerousTypeNum = animals.suggestedDangerousTypeNum;
    }
}

/// <summary>
/// Links a terrain set to its animals. A new value needs its own animalList entry in the
/// constructor before any set can use it.
/// </summary>
public enum TerrainPickerRegionType
{
    Mediterranean,
    Mountain
}

/// <summary>
/// One terrain set. Its fields are readonly and set once in the constructor, and region is what
/// GetTerrain follows to find the animals.
/// </summary>
public class TerrainData
{
    public readonly string waterType;
    public readonly string baseMix;
    public readonly string forestType;
    public readonly string stragglerTreeType;
    public readonly TerrainPickerRegionType region;

    public TerrainData(string waterType, string baseMix, string forestType, string stragglerTreeType,
        TerrainPickerRegionType region)
    {
        this.waterType = waterType;
        this.baseMix = baseMix;
        this.forestType = forestType;
        this.stragglerTreeType = stragglerTreeType;
        this.region = region;
    }
}

/// <summary>
/// Animals of one region. The constructor takes the huntable, predator, dangerous and fish types in
/// that order, then the two counts. So ("Deer", "Wolf", "Boar", "Fish_Tuna", 3, 2) means Deer to
/// hunt, Wolf as predator, Boar as the dangerous type, 3 predators and 2 dangerous.
/// </summary>
public class AnimalCollective
{
    public readonly string huntableType;
    public readonly string predatorType;
    public readonly string dangerousType;
    public readonly string fishType;
    public readonly int suggestedPredatorNum;
    public readonly int suggestedDangerousTypeNum;

    public AnimalCollective(string huntableType, string predatorType, string dangerousType, string fishType,
        int suggestedPredatorNum, int suggestedDangerousTypeNum)
    {
        this.huntableType = huntableType;
        this.predatorType = predatorType;
        this.dangerousType = dangerousType;
        this.fishType = fishType;
        this.suggestedPredatorNum = suggestedPredatorNum;
        this.suggestedDangerousTypeNum = suggestedDangerousTypeNum;
    }
}
