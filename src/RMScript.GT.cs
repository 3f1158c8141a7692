using System;

public partial class RMScript
{
    private int _gtCurrentPlayerTier;

    private void UtilsGT_PreInit()
    {
        // The player level is held between the starting and the maximum level, and every
        // _gtLevelsPerTier levels above the start make one tier: 0 for 20 to 24, 4 for 40.
        var playerLevel = VariableGet("playerLevel", _gtStartingPlayerLevel);
        playerLevel = Math.Clamp(playerLevel, _gtStartingPlayerLevel, _gtMaxPlayerLevel);
        _gtCurrentPlayerTier = (playerLevel - _gtStartingPlayerLevel) / _gtLevelsPerTier;
        VariableSet(_gtPlayerTier, _gtCurrentPlayerTier);
    }

    private void UtilsGT_Init()
    {
        var nuggetHp = _gtNuggetHp[_gtCurrentPlayerTier];
        var nuggetRangedDps = _gtNuggetRangedDps[_gtCurrentPlayerTier];
        var nuggetMeleeDps = _gtNuggetMeleeDps[_gtCurrentPlayerTier];
        VariableSet("GT_NuggetHp", nuggetHp);
        VariableSet("GT_NuggetRangedDps", nuggetRangedDps);
        VariableSet("GT_NuggetMeleeDps", nuggetMeleeDps);
        Info("GT tier=" + _gtCurrentPlayerTier + " nugget hp=" + nuggetHp + " ranged dps=" + nuggetRangedDps +
             " melee dps=" + nuggetMeleeDps);
    }
}
