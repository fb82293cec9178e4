using Steamworks;

/// <summary>
/// Unlocks Steam achievements for GameHandler's milestone checks. An achievement already set is
/// left alone, so a milestone checked again is not unlocked twice.
/// </summary>
public static class Steam_Events
{
    public static void UnlockAchive(string name)
    {
        bool achieved;
        SteamUserStats.GetAchievement(name, out achieved);
        if (!achieved)
        {
            SteamUserStats.SetAchievement(name);
            SteamUserStats.StoreStats();
        }
    }
}
