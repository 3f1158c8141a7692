public partial class RMScript
{
    private void GenerateNuggets(string mapSize, Class playerClass, Class questTargetClass, Class cliffClass,
        bool inWater)
    {
        // Nuggets per non-Gaia player by map size: 2 on Small, 4 on Large, and 3 on Standard or any
        // other name, compared without regard to case as in Main().
        var nuggetsPerPlayer = 3;
        if (string.Compare(mapSize, "Small", true) == 0)
        {
            nuggetsPerPlayer = 2;
        } else if (string.Compare(mapSize, "Large", true) == 0)
        {
            nuggetsPerPlayer = 4;
        }

        var nugget = new ObjectDef("Nugget");
        nugget.AddItem("Nugget", 1, 0.0f);
        nugget.SetMinDistance(0.0f);
        nugget.SetMaxDistance(XFractionToMeters(0.5f));
        nugget.AddConstraint(new ClassDistanceConstraint("nugget vs player", playerClass, 30.0f));
        nugget.AddConstraint(new ClassDistanceConstraint("nugget vs quest target", questTargetClass, 5.0f));
        nugget.AddConstraint(new ClassDistanceConstraint("nugget vs cliff", cliffClass, 10.0f));
        nugget.AddConstraint(new TypeDistanceConstraint("nugget vs nugget", "Nugget", 40.0f));
        // Water nuggets keep 3 m from land, land nuggets 3 m from water.
        if (inWater)
        {
            nugget.AddConstraint(new TerrainDistanceConstraint("nugget in water", "Land", true, 3.0f));
        }
        else
        {
            nugget.AddConstraint(new TerrainDistanceConstraint("nugget avoid water", "Land", false, 3.0f));
        }
        nugget.PlaceAtLoc(0, 0.5f, 0.5f, nuggetsPerPlayer * cNumberNonGaiaPlayers);
    }
}
