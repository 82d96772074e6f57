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
        /// <summary>
        /// Static initialisation runs Load once, on first use of the class, so every test shares
        /// one database holding the mod's edits.
        /// </summary>
        public static readonly LandfallUnitDatabase Database = Load();

        private static LandfallUnitDatabase Load()
        {
            new GameObject("BepInEx_Manager").AddComponent<Launcher>();
            return LandfallUnitDatabase.GetDatabase();
        }

        // A custom unit made as the start makes them
        public static UnitBlueprint NewUnit(string name, string id)
        {
            LandfallUnitDatabase database = Database; // the mod loaded first
            UnitBlueprint unit = CustomUnitMaker.CreateNewUnit(name, id);
            UnitMakerHelper.NewUnitStats(unit.Entity.GUID.ToString(), unit, database.Weapons, database.CombatMoves, database.UnitBases, database.CharacterProps, database);
            return unit;
        }

        public static Unit Spawn(UnitBlueprint unit)
        {
            // Spawn adds the Unit component, so this gives the unit itself.
            return unit.Spawn(new Vector3(0f, 0f, 0f)).GetComponent<Unit>();
        }
    }
}
