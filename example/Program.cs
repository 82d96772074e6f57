// Plays the game's part: BepInEx loads the plug-in, then the Halfling faction is shown and spawned.
using System;
using System.Linq;
using Landfall.TABS;
using UnityEngine;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            new GameObject("BepInEx_Manager").AddComponent<Launcher>(); // runs Awake, as BepInEx does
            // Read after the Launcher has run, so the list includes whatever the plug-in's setup
            // added; index 7 needs at least eight factions, or the indexer throws.
            Faction faction = LandfallUnitDatabase.GetDatabase().Factions[7];
            Console.WriteLine("Faction 7: " + faction.Entity.Name + ", " + faction.Units.Count + " units");
            foreach (UnitBlueprint unit in faction.Units)
            {
                // Weapons, props and riders may be null on a blueprint, so each one prints as none
                // or 0 instead of throwing.
                Console.WriteLine("- " + unit.Entity.Name + ": cost " + unit.forceCost + ", health " + unit.health
                    + ", speed " + unit.movementSpeedMuiltiplier
                    + ", weapons " + (unit.RightWeapon != null ? unit.RightWeapon.name : "none") + " / " + (unit.LeftWeapon != null ? unit.LeftWeapon.name : "none")
                    + ", props " + (unit.m_props != null ? unit.m_props.Length : 0)
                    + ", riders " + (unit.Riders != null ? string.Join(", ", unit.Riders.Select(rider => rider.Entity.Name)) : "none"));

                // Spawned, as the game spawns it
                Unit spawned = unit.Spawn(new Vector3(0f, 0f, 0f)).GetComponent<Unit>();
                // SpawnPatch's postfix has already run inside Spawn, so these values are the ones
                // left after the plug-in's edits.
                foreach (GameObject weapon in spawned.weapons)
                {
                    // A weapon object without a Weapon component gives null here, and the next
                    // line then throws.
                    Weapon stats = weapon.GetComponent<Weapon>();
                    Console.WriteLine("    spawned " + weapon.name + ": scale " + weapon.transform.localScale + ", range " + stats.maxRange + ", cooldown " + stats.internalCooldown);
                }
                if (spawned.riders.Count > 0)
                {
                    Console.WriteLine("    spawned riders: " + string.Join(", ", spawned.riders.Select(rider => rider.GetComponent<Unit>().unitBlueprint.Entity.Name)));
                }
            }

            // A Summoner's projectile, as the game fires it
            LandfallUnitDatabase database = LandfallUnitDatabase.GetDatabase();
            // Made after the Launcher's Awake, so it missed the Launcher's stat pass.
            UnitBlueprint summoner = CustomUnitMaker.CreateNewUnit("Summoner", "8d0c7f5c-78a0-4cc0-ac5c-ab7f6ff74978");
            // That is why its stats are applied by hand here, as the Launcher does for each unit
            // in dico.
            UnitMakerHelper.NewUnitStats(summoner.Entity.GUID.ToString(), summoner, database.Weapons, database.CombatMoves, database.UnitBases, database.CharacterProps, database);
            UnitProjectile projectile = new GameObject("Projectile").AddComponent<UnitProjectile>();
            projectile.unitToSpawn = database.Units[20];
            // firedBy must be set before any SpawnUnit call, because ProjectileSpawnUnitPatch
            // reads firedBy.unitBlueprint.
            projectile.firedBy = summoner.Spawn(new Vector3(0f, 0f, 0f)).GetComponent<Unit>();
            // The header name is read before any SpawnUnit call, so it shows unit 20. Each of the
            // five calls runs the prefix, which feeds its result back into unitToSpawn, so each
            // call starts from the previous call's choice.
            Console.WriteLine("A Summoner's projectile (" + projectile.unitToSpawn.Entity.Name + ") spawns: "
                + string.Join(", ", Enumerable.Range(0, 5).Select(i => projectile.SpawnUnit(new Vector3(0f, 0f, 0f)).GetComponent<Unit>().unitBlueprint.Entity.Name)));
        }
    }
}
