/*
 * Checks what loading the mod through its launcher leaves in the shared database. The first test
 * covers the Halfling faction's names and order, the footman's stats, weapon and props, the boat's
 * riders and the haybaler's icon. The second checks that a unit made from the Crude Soldier GUID
 * leaves that blueprint unchanged.
 */
using System;
using System.Linq;
using Landfall.TABS;
using Xunit;

namespace LandfallClans.Tests
{
    public class LoadTests
    {
        [Fact]
        public void LoadingNamesHalflingFactionWithItsUnits()
        {
            LandfallUnitDatabase database = Game.Database;
            // Index 7 is the last of the eight factions the stub builds, named "Faction 7" before
            // the mod loads.
            Faction faction = database.Factions[7];
            Assert.Equal("Halfling", faction.Entity.Name);
            Assert.Equal(new[] { "Boat", "Halfling Footman", "Hungry Halfling", "Peasant", "Halfling Ross", "Halfling Thrower", "Halfling Wheelbarrow",
                "Halfling Spearthrower", "Halfling Haybaler", "Halfling Shield Bearer", "Halfling Catapult", "Halfling Ballista" },
                faction.Units.Take(12).Select(unit => unit.Entity.Name));

            // dico is looked up by unit name.
            UnitBlueprint footman = CustomUnitMaker.dico["Halfling Footman"];
            Assert.Equal(100, footman.forceCost);
            Assert.Equal(145f, footman.health);
            Assert.Same(database.Weapons[7], footman.RightWeapon);
            // Props 22 through 27, compared element by element, so order counts.
            Assert.Equal(database.CharacterProps.GetRange(22, 6), footman.m_props);
            Assert.Equal(new[] { "Halfling Ross", "Halfling Ross", "Halfling Thrower", "Halfling Thrower", "Halfling Thrower" },
                CustomUnitMaker.dico["Boat"].Riders.Select(rider => rider.Entity.Name));
            Assert.Same(database.Icons[754], CustomUnitMaker.dico["Halfling Haybaler"].Entity.Icon);
        }

        [Fact]
        public void NewUnitLeavesItsBaseUnitAsItWas()
        {
            Guid crudeSoldier = new Guid("8d0c7f5c-78a0-4cc0-ac5c-ab7f6ff74978");
            UnitBlueprint baseUnit = Game.Database.GetUnitByGUID(crudeSoldier);
            UnitBlueprint footman = CustomUnitMaker.dico["Halfling Footman"];
            Assert.Equal("Crude Soldier", baseUnit.Entity.Name);
            Assert.Equal(crudeSoldier, baseUnit.Entity.GUID);
            Assert.NotEqual(crudeSoldier, footman.Entity.GUID);
            // The stub's base units have no weapons, so null here shows that the footman's weapon
            // 7 was set only on the new blueprint.
            Assert.Null(baseUnit.RightWeapon);
        }
    }
}
