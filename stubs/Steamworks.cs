// Stand-in for Steam's user-stats calls, since Steam's client does not run here. Unlocked
// achievements are kept in memory for as long as the program runs, and each new one is printed.
using System;
using System.Collections.Generic;

namespace Steamworks
{
    public static class SteamUserStats
    {
        static readonly HashSet<string> unlocked = new HashSet<string>();

        public static bool GetAchievement(string name, out bool achieved)
        {
            achieved = unlocked.Contains(name);
            return true;
        }

        public static bool SetAchievement(string name)
        {
            unlocked.Add(name);
            Console.WriteLine("Steam achievement unlocked: " + name);
            return true;
        }

        public static bool StoreStats() => true;
    }
}
