/*
 * Spawns custom units and checks what the mod changes on the spawned copies. Weapons are scaled or
 * retuned while their prefabs stay unchanged, the custom Fire Snake keeps living with its flame at
 * its head, and the Blinker's weapon moves it onto its target.
 */
using System;
using Landfall.TABS;
using UnityEngine;
using Xunit;

namespace LandfallClans.Tests
{
    public class SpawnTests
    {
        /// <summary>
        /// The GUID the stub database gives its Fire Snake, whose base carries KillAfterSeconds.
        /// </summary>
        private const string GameFireSnake = "ed36ab6e-c396-4272-ae65-bf852ff75fce";

        [Fact]
        public void SpawnedWeaponsAreEditedAndPrefabsKept()
        {
            LandfallUnitDatabase database = Game.Database;
            Unit footman = Game.Spawn(CustomUnitMaker.dico["Halfling Footman"]);
            Assert.Equal(new Vector3(0.5f, 0.5f, 0.5f), footman.weapons[0].transform.localScale);
            Assert.Equal(Vector3.one, database.Weapons[7].transform.localScale);

            Weapon catapult = Game.Spawn(CustomUnitMaker.dico["Halfling Catapult"]).weapons[0].GetComponent<Weapon>();
            // If prefab 18 keeps the stub default of 2f, the expected range is 3000.
            Assert.Equal(database.Weapons[18].GetComponent<Weapon>().maxRange * 1500, catapult.maxRange);
            Assert.Equal(8.4f, catapult.internalCooldown);
        }

        [Fact]
        public void CustomFireSnakeStaysWithFlameAtHeadAndGameOneDoesNot()
        {
            Unit snake = Game.Spawn(Game.NewUnit("Fire Snake", GameFireSnake));
            Assert.False(snake.GetComponent<KillAfterSeconds>().enabled);
            Assert.Equal("Combat Move 5", snake.moves[0].name);
            // Spawn puts the head one unit above the spawn point, so the flame must sit at (0, 1,
            // 0), where SpawnChild alone would leave it at the origin.
            Assert.Equal(snake.data.head.position, snake.moves[0].transform.position);

            Unit gameSnake = Game.Spawn(Game.Database.GetUnitByGUID(new Guid(GameFireSnake)));
            Assert.True(gameSnake.GetComponent<KillAfterSeconds>().enabled);
        }

        [Fact]
        public void BlinkerBlinksToWhatItStrikes()
        {
            Unit blinker = Game.Spawn(Game.NewUnit("Blinker", "8d0c7f5c-78a0-4cc0-ac5c-ab7f6ff74978"));
            Weapon weapon = blinker.weapons[0].GetComponent<Weapon>();
            Assert.IsType<BlinkDagger>(Assert.Single(weapon.attackEffects));

            Transform target = new GameObject("Target").transform;
            target.position = new Vector3(40f, 0f, 25f);
            weapon.Attack(target);
            // BlinkDagger moves the weapon's parent, which SpawnChild set to the unit object, so
            // the unit itself lands at (40, 0, 25).
            Assert.Equal(target.position, blinker.transform.position);
        }
    }
}
