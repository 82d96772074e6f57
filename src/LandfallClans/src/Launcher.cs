/*
 * Plug-in entry point: on Awake it builds the custom units, applies each one's stats, and then
 * installs the Harmony patches.
 */
using BepInEx;
using HarmonyLib;

namespace Landfall.TABS
{
    [BepInPlugin("landfall.clans", "LandfallClans", "1.0.0")]
    public class Launcher : BaseUnityPlugin
    {
        private void Awake()
        {
            LandfallUnitDatabase database = LandfallUnitDatabase.GetDatabase();
            UnitMakerHelper.SetupCustomUnits();

            // Stats once all units exist: riders name units made later
            foreach (UnitBlueprint unit in CustomUnitMaker.dico.Values)
            {
                UnitMakerHelper.NewUnitStats(unit.Entity.GUID.ToString(), unit, database.Weapons, database.CombatMoves, database.UnitBases, database.CharacterProps, database);
            }

            // PatchAll picks up the [HarmonyPatch] classes in this assembly, such as those in
            // SpawnPatches.
            new Harmony("landfall.clans").PatchAll(typeof(Launcher).Assembly); // SpawnPatches
        }
    }
}
