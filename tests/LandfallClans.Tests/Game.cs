using Landfall.TABS;
using UnityEngine;
using Xunit;

// The tests share one database that they add units to
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LandfallClans.Tests
{
    // The mod, loaded once for the whole run through its plug-in, as the game does
    public static class Game
    {
        public static readonly LandfallUnitDatabase Database = Load();

        private static LandfallUnitDatabase Load()
        {
            new GameObject("BepInEx_Manager").AddComponent<Launcher>();
            return LandfallUnitDatabase.GetDatabase();
        }
    }
}
