/*
 * Harmony hooks that let UnitMakerHelper alter what the game spawns. Three postfixes on
 * UnitBlueprint's Spawn, SpawnWeapon and SpawnCombatMove pass the new object and the blueprint's
 * GUID on for editing. A prefix on UnitProjectile.SpawnUnit swaps unitToSpawn before the game uses
 * it. The patches keep no state of their own.
 */
using HarmonyLib;
using UnityEngine;

namespace Landfall.TABS
{
    // Joins UnitMakerHelper's edits to the game's spawning; id is the spawned blueprint's own GUID

    [HarmonyPatch(typeof(UnitBlueprint), nameof(UnitBlueprint.SpawnWeapon))]
    public class SpawnWeaponPatch
    {
        /// <summary>
        /// __result is the object the original method returned; it is edited in place, since the
        /// postfix does not replace the return value.
        /// </summary>
        public static void Postfix(UnitBlueprint __instance, GameObject __result)
        {
            UnitMakerHelper.EditUnitWeapon(__instance.Entity.GUID.ToString(), __result, __instance, LandfallUnitDatabase.GetDatabase());
        }
    }

    [HarmonyPatch(typeof(UnitBlueprint), nameof(UnitBlueprint.SpawnCombatMove))]
    public class SpawnCombatMovePatch
    {
        public static void Postfix(UnitBlueprint __instance, GameObject __result, GameObject unitObject)
        {
            UnitMakerHelper.EditUnitCombatMove(__instance.Entity.GUID.ToString(), __result, __instance, unitObject, LandfallUnitDatabase.GetDatabase());
        }
    }

    [HarmonyPatch(typeof(UnitBlueprint), nameof(UnitBlueprint.Spawn))]
    public class SpawnPatch
    {
        public static void Postfix(UnitBlueprint __instance, GameObject __result)
        {
            UnitMakerHelper.EventsAfterSpawn(__result, __instance, __instance.Entity.GUID.ToString());
        }
    }

    [HarmonyPatch(typeof(UnitProjectile), nameof(UnitProjectile.SpawnUnit))]
    public class ProjectileSpawnUnitPatch
    {
        public static void Prefix(UnitProjectile __instance)
        {
            // Reads the firing unit's blueprint, so a projectile whose firedBy was never set
            // throws here, before the game's own code runs.
            UnitBlueprint parentUnit = __instance.firedBy.unitBlueprint;
            __instance.unitToSpawn = UnitMakerHelper.EditProjectileUnitType(__instance.unitToSpawn, __instance.unitToSpawn.Entity.GUID.ToString(), parentUnit.Entity.GUID.ToString(), parentUnit, LandfallUnitDatabase.GetDatabase());
        }
    }
}
