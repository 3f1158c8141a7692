// Plays the engine's part: sets the host inputs, creates the script and calls its Main().
// Usage: dotnet run --project example -- [mapSize] [players] [playerLevel] [seed]
public static class Program
{
    public static void Main(string[] args)
    {
        Create(args).Main();
    }

    // The script with the host inputs set, each taken from args or its default: Standard, 2, 20, 1.
    public static RMScript Create(params string[] args)
    {
        var map = new RMScript();
        map.gameVariables["mapSize"] = args.Length > 0 ? args[0] : "Standard";
        map.cNumberNonGaiaPlayers = args.Length > 1 ? int.Parse(args[1]) : 2;
        map.gameVariables["playerLevel"] = args.Length > 2 ? args[2] : "20";
        map.seed = args.Length > 3 ? int.Parse(args[3]) : 1;
        return map;
    }
}
