/*
 * Fires a unit projectile several times and checks which blueprints come out. A projectile from
 * the summoner gives varied units from the database but never units 46 or 52, and one from the
 * footman gives its own unitToSpawn each time.
 */
using System.Collections.Generic;
using System.Linq;
using Landfall.TABS;
using UnityEngine;
using Xunit;

namespace LandfallClans.Tests
{
    public class ProjectileTests
    {
        private static List<UnitBlueprint> Fire(Unit firedBy, UnitBlueprint unitToSpawn, int count)
        {
            UnitProjectile projectile = new GameObject("Projectile").AddComponent<UnitProjectile>();
            projectile.unitToSpawn = unitToSpawn;
            projectile.firedBy = firedBy;
            // ToList runs the lazy Select, so all count spawns happen here, each one at the
            // origin.
            return Enumerable.Range(0, count).Select(i => projectile.SpawnUnit(new Vector3(0f, 0f, 0f)).GetComponent<Unit>().unitBlueprint).ToList();
        }

        [Fact]
        public void SummonerProjectileSpawnsRandomUnitsAndOthersTheirOwn()
        {
            LandfallUnitDatabase database = Game.Database;
            Unit summoner = Game.Spawn(Game.NewUnit("Summoner", "8d0c7f5c-78a0-4cc0-ac5c-ab7f6ff74978"));
            List<UnitBlueprint> spawned = Fire(summoner, database.Units[20], 300);
            Assert.All(spawned, unit => Assert.Contains(unit, database.Units));
            // With 300 spawns, more than one distinct blueprint shows that the unit is not fixed
            // by unitToSpawn.
            Assert.True(spawned.Distinct().Count() > 1);
            Assert.DoesNotContain(database.Units[46], spawned);
            Assert.DoesNotContain(database.Units[52], spawned);

            Unit footman = Game.Spawn(CustomUnitMaker.dico["Halfling Footman"]);
            Assert.All(Fire(footman, database.Units[20], 3), unit => Assert.Same(database.Units[20], unit));
        }
    }
}
