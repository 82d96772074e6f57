/*
 * Customises unit blueprints for a new faction, matching each blueprint by its display name.
 * SetupCustomUnits renames faction 7 and passes each new unit name with an existing unit's GUID to
 * CustomUnitMaker.CreateNewUnit. NewUnitStats then rewrites a matching blueprint's stats, weapons,
 * clothes, child objects, voices and riders, and registers it in faction 7 with an icon.
 * EditUnitWeapon, EditUnitCombatMove and EventsAfterSpawn adjust the weapon, combat-move and unit
 * GameObjects for the same names, and EditProjectileUnitType can substitute a random database
 * unit. No state is kept here; each hook leaves any name it does not list unchanged.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

namespace Landfall.TABS
{
    /// <summary>
    /// Holds only static hooks that take every asset list, database and blueprint as arguments, so
    /// callers own all data and nothing persists between calls.
    /// </summary>
    public class UnitMakerHelper
    {
        static UnitMakerHelper()
        {

        }

        /// <summary>
        /// Each name check is a separate if rather than else-if, so every branch is tested for
        /// every blueprint. A blueprint whose name matches none is left untouched and is not added
        /// to any faction. The weapons, combatMoves and clothes arguments are read only by fixed
        /// index, so those lists must be at least as long as the largest index used. For clothes
        /// that is 204, from the Bonsai branch; otherwise the List indexer throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static void NewUnitStats(string id, UnitBlueprint unit, List<GameObject> weapons, List<GameObject> combatMoves, List<GameObject> unitBases, List<GameObject> clothes, LandfallUnitDatabase database)
        {
            // The name check is an exact, case-sensitive string comparison, so renaming a unit
            // elsewhere silently skips this whole block.
            if (unit.Entity.Name == "Bayonet") // Verify unit name to make sure it's correct unit
            {
                // Weapons are picked by list position, so reordering or inserting entries in the
                // weapons list changes which weapon every branch receives.
                unit.RightWeapon = weapons[23];
                unit.holdinigWithTwoHands = true;
                unit.walkBackwardsWhenInRange = false;

                unit.forceCost = 190;
                unit.health = 120;
                unit.movementSpeedMuiltiplier = 2.1f;

                // Voice settings are borrowed from another database unit looked up by GUID at call
                // time; new Guid throws FormatException if the literal is malformed.
                unit.vocalRef = database.GetUnitByGUID(new Guid("2c2e9a0b-cae7-40e7-9f0c-26d13deb96d1")).vocalRef;
                unit.deathRef = "Farmer Death Vocals/Halfling";

                // SetClothes receives the full clothing list together with a null second argument;
                // the same six-item list is repeated for Gunner and Turret.
                CustomUnitMaker.SetClothes(new List<GameObject>()
                {
                    clothes[166], //body
                    clothes[87],//eyes
                    clothes[81], //hat
                    clothes[34], //tunic
                    clothes[167], //shoes
                    clothes[36], //trouser
                }, null, unit);
                    

            // Passes the borrowed icon, the unit's own name and faction index 7, which
            // SetupCustomUnits renames before any units are created.
            CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("8d0c7f5c-78a0-4cc0-ac5c-ab7f6ff74978")).Entity.Icon, unit.Entity.Name, 7);

            }

            // Oarman uses the same weapon index as Hay Basher and Hungry Halfling's right hand, so
            // changing index 52 affects all three.
            if (unit.Entity.Name == "Oarman") // Verify unit name to make sure it's correct unit
            {
                unit.RightWeapon = weapons[52];
            unit.holdinigWithTwoHands = true;
            unit.walkBackwardsWhenInRange = false;

            // balanceMultiplier 50 with balanceForceMultiplier 5 pairs high stability with a hard
            // recovery once knocked over, as the inline notes state.
            unit.balanceMultiplier = 50; //stable
            unit.balanceForceMultiplier = 5; //Difficult to stand up

            unit.forceCost = 50;
            unit.health = 120;
            unit.vocalRef = database.GetUnitByGUID(new Guid("260e6b64-894c-4992-a771-42f69c7054aa")).vocalRef;
            unit.deathRef = "Farmer Death Vocals/Farmer";
            CustomUnitMaker.SetClothes(new List<GameObject>()
            {
                clothes[37],//eyebrows
                clothes[28],//hat
                clothes[40],//trouser
                }, null, unit);
                    

            CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("8d0c7f5c-78a0-4cc0-ac5c-ab7f6ff74978")).Entity.Icon, unit.Entity.Name, 7);

            }

            // Gunner's weapon is also scaled to zero in EditUnitWeapon, so its weapon behaviour
            // stays while the weapon renders at zero size.
            if (unit.Entity.Name == "Gunner") // Verify unit name to make sure it's correct unit
            {
                unit.RightWeapon = weapons[49];
            unit.holdinigWithTwoHands = false;
            unit.walkBackwardsWhenInRange = false;

            unit.forceCost = 110;
            unit.health = 180;
            unit.movementSpeedMuiltiplier = 2.1f;

            unit.vocalRef = database.GetUnitByGUID(new Guid("2c2e9a0b-cae7-40e7-9f0c-26d13deb96d1")).vocalRef;
            unit.deathRef = "Farmer Death Vocals/Halfling";

            CustomUnitMaker.SetClothes(new List<GameObject>()
            {
                clothes[166], //body
                clothes[87],//eyes
                clothes[81], //hat
                clothes[34], //tunic
                clothes[167], //shoes
                clothes[36], //trouser
            }, null, unit);


            CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("8d0c7f5c-78a0-4cc0-ac5c-ab7f6ff74978")).Entity.Icon, unit.Entity.Name, 7);

            }

            // Turret mirrors Gunner's clothes and voice but moves at 0.7 speed; its weapon is
            // likewise scaled to zero in EditUnitWeapon.
            if (unit.Entity.Name == "Turret") // Verify unit name to make sure it's correct unit
            {
                unit.RightWeapon = weapons[35];
            unit.holdinigWithTwoHands = false;
            unit.walkBackwardsWhenInRange = false;

            unit.forceCost = 90;
            unit.health = 180;
            unit.movementSpeedMuiltiplier = 0.7f;

            unit.vocalRef = database.GetUnitByGUID(new Guid("2c2e9a0b-cae7-40e7-9f0c-26d13deb96d1")).vocalRef;
            unit.deathRef = "Farmer Death Vocals/Halfling";

            CustomUnitMaker.SetClothes(new List<GameObject>()
            {
                clothes[166], //body
                clothes[87],//eyes
                clothes[81], //hat
                clothes[34], //tunic
                clothes[167], //shoes
                clothes[36], //trouser
            }, null, unit);

                    CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("8d0c7f5c-78a0-4cc0-ac5c-ab7f6ff74978")).Entity.Icon, unit.Entity.Name, 7);
                }

                // The Summoner is configured across three hooks: stats here, weapon range and
                // scale in EditUnitWeapon, and unit substitution in EditProjectileUnitType keyed
                // on this name.
                if (unit.Entity.Name == "Summoner") // Verify unit name to make sure it's correct unit
                {
                    unit.RightWeapon = weapons[11];
                    unit.LeftWeapon = weapons[11];
                    unit.walkBackwardsWhenInRange = false;
                    // objectsToSpawnAsChildren is replaced wholesale with a new array, discarding
                    // any child objects the blueprint already had, not appended to.
                    unit.objectsToSpawnAsChildren = new List<GameObject>()
                {
                    combatMoves[2], //Skulls
                    combatMoves[17], //Snakes
                }.ToArray();

                    unit.forceCost = 6500;
                    unit.health = 700;
                    // Size is drawn between minSizeRandom and maxSizeRandom, here 1.5 to 1.8;
                    // other branches set the two values nearly equal, such as 1.25 and 1.251, to
                    // fix the size almost exactly.
                    unit.maxSizeRandom = 1.8f;
                    unit.minSizeRandom = 1.5f;

                    unit.vocalRef = "Farmer Attack Vocals/Scarecrow";
                    unit.deathRef = "Farmer Death Vocals/Scarecrow";

                    CustomUnitMaker.SetClothes(new List<GameObject>()
                {
                   clothes[73], //Ribs For Legs
                   clothes[75], //Ribs For Chest
                    clothes[43], //Lower Vertabrae
                    clothes[31], //Skelli Head
                    clothes[44], //Upper Vertabrae
                }, null, unit);

                    CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("6311a5fa-8a01-42b6-828b-e9dc62e4f7c6")).Entity.Icon, unit.Entity.Name, 7);
                }

                // The Blinker's weapon later gains a BlinkDagger component in EditUnitWeapon; here
                // it gets the Punch move and very high balance with the default recovery force.
                if (unit.Entity.Name == "Blinker") // Verify unit name to make sure it's correct unit
                {
                    unit.RightWeapon = weapons[17]; //Auger
                    unit.holdinigWithTwoHands = false;

                    unit.walkBackwardsWhenInRange = false;

                    unit.balanceMultiplier = 500; //stable
                    unit.balanceForceMultiplier = 1;

                    unit.forceCost = 500;
                    unit.health = 160;

                    unit.vocalRef = "Farmer Attack Vocals/Farmer";
                    unit.deathRef = "Tribal Death Vocals/Protector";

                    unit.objectsToSpawnAsChildren = new List<GameObject>()
                {
                    combatMoves[0], //Punch
                }.ToArray();

                    CustomUnitMaker.SetClothes(new List<GameObject>()
                {
                    clothes[37], //Eyebrows
                    clothes[34], //Tunic
                    clothes[35],//Pants
                }, null, unit);

                    CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("8d0c7f5c-78a0-4cc0-ac5c-ab7f6ff74978")).Entity.Icon, unit.Entity.Name, 7);
                }

                // Twin weapons from index 17, three combat moves and 1000 health; EditUnitWeapon
                // also quintuples this weapon's range and sets a 0.3 s cooldown.
                if (unit.Entity.Name == "Blinker Master") // Verify unit name to make sure it's correct unit
                {
                    unit.RightWeapon = weapons[17]; //Auger
                    unit.LeftWeapon = weapons[17]; //Auger
                    unit.maxSizeRandom = 1.251f;
                    unit.minSizeRandom = 1.25f;
                    unit.movementSpeedMuiltiplier = 2;
                    unit.holdinigWithTwoHands = false;

                    unit.walkBackwardsWhenInRange = false;

                    unit.balanceMultiplier = 1000; //stable
                    unit.forceCost = 2500;
                    unit.health = 1000;
                    unit.vocalRef = "Viking Attack Vocals/Headbutter";
                    unit.deathRef = "Viking Death Vocals/Headbutter";

                    unit.objectsToSpawnAsChildren = new List<GameObject>()
                {
                    combatMoves[0], //Punch
                    combatMoves[20], //Fist
                    combatMoves[4], //Sword
                }.ToArray();

                    CustomUnitMaker.SetClothes(new List<GameObject>()
                {
                    clothes[38], //Brows
                    clothes[34], //Tunic
                    clothes[36],//Pants
                    clothes[35], //Shin Armor
                    clothes[180],//Hat
                }, null, unit);

                    CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("8d0c7f5c-78a0-4cc0-ac5c-ab7f6ff74978")).Entity.Icon, unit.Entity.Name, 7);
                }

                // Hay Basher is one of the branches that sets walkBackwardsWhenInRange to true;
                // its weapon is enlarged to (4, 2, 4) with doubled range in EditUnitWeapon.
                if (unit.Entity.Name == "Hay Basher") // Verify unit name to make sure it's correct unit
                {
                    unit.RightWeapon = weapons[52]; //Scythe
                    unit.walkBackwardsWhenInRange = true;

                    unit.balanceMultiplier = 1000; //stable
                    unit.forceCost = 1200;
                    unit.health = 300;
                    unit.maxSizeRandom = 1.51f;
                    unit.minSizeRandom = 1.5f;
                    unit.vocalRef = "Viking Attack Vocals/Jarl";
                    unit.deathRef = "Viking Death Vocals/Jarl";

                    unit.objectsToSpawnAsChildren = new List<GameObject>()
                {
                    combatMoves[8], //Parryska
                }.ToArray();

                    CustomUnitMaker.SetClothes(new List<GameObject>()
                {
                    clothes[11], //Viking Hat
                     clothes[36]//Pants
                }, null, unit);

                    CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("8f70b9ae-dc45-47c5-954e-22a415c747df")).Entity.Icon, unit.Entity.Name, 7);
                }

                // Bonsai reads clothes up to index 204, the highest clothes index used in this
                // method, so the clothes list needs at least 205 entries.
                if (unit.Entity.Name == "Bonsai") // Verify unit name to make sure it's correct unit
                {
                    unit.forceCost = 3000;
                    unit.health = 650;
                    unit.maxSizeRandom = 1.71f;
                    unit.minSizeRandom = 1.7f;
                    unit.vocalRef = "Ancient Attack Vocals/Minotaur";
                    unit.deathRef = "Ancient Death Vocals/Minotaur";
                    unit.balanceMultiplier = 1000;
                    unit.walkBackwardsWhenInRange = false;
                    unit.RightWeapon = weapons[48]; //Bamboo Shoot

                    unit.objectsToSpawnAsChildren = new List<GameObject>()
                {
                    combatMoves[6], //Magic Punch
                }.ToArray();

                    CustomUnitMaker.SetClothes(new List<GameObject>()
                {
                    clothes[146], //Plant
                    clothes[147], //Plant Hair
                    clothes[202], //Plant
                    clothes[203], //Plant
                    clothes[204], //Plant
                }, null, unit);

                    CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("fab949d9-af69-4bb0-be55-8452318c4fc4")).Entity.Icon, unit.Entity.Name, 7);
                }

                // Haybaler has 50 health and half speed; it gets the same Parryska move as Hay
                // Basher.
                if (unit.Entity.Name == "Halfling Haybaler") // Verify unit name to make sure it's correct unit
                {

                    unit.forceCost = 140;
                    unit.health = 50;

                    unit.walkBackwardsWhenInRange = false;
                    unit.movementSpeedMuiltiplier = 0.5f;

                    unit.RightWeapon = weapons[8];


                    unit.objectsToSpawnAsChildren = new List<GameObject>()
                {
                    combatMoves[8], //Parryska
                }.ToArray();


                    unit.vocalRef = "Farmer Attack Vocals/Halfling";
                    unit.deathRef = "Farmer Death Vocals/Halfling";

                    CustomUnitMaker.SetClothes(new List<GameObject>()
                {
                    clothes[22], //Body
                     clothes[27]//Hat
                }, null, unit);

                    // This icon comes straight from database.Icons by position 754 rather than
                    // from a unit looked up by GUID, so it depends on the icon list's order.
                    CustomUnitMaker.AddUnitToFaction(unit, database.Icons[754], unit.Entity.Name, 7);
                }


                if (unit.Entity.Name == "Halfling Thrower") // Verify unit name to make sure it's correct unit
                {

                    unit.forceCost = 140;
                    unit.health = 60;

                    unit.walkBackwardsWhenInRange = false;
                    unit.movementSpeedMuiltiplier = 1f;

                    unit.RightWeapon = weapons[51];

                    unit.vocalRef = "Farmer Attack Vocals/Halfling";
                    unit.deathRef = "Farmer Death Vocals/Halfling";

                    CustomUnitMaker.SetClothes(new List<GameObject>()
                {
                    clothes[22], //Body
                      clothes[23],//Eyebrows
                      clothes[24],//Trousers
                      clothes[25],//Tunic
                      clothes[26],//Shoes
                     clothes[27]//Hat
                }, null, unit);

                    CustomUnitMaker.AddUnitToFaction(unit, database.Icons[754], unit.Entity.Name, 7);
                }
                
                 // Ross sets no weapon, so it keeps whatever weapons the blueprint already
                 // carries; it is the rider used by the Wheelbarrow, Ballista, Catapult and Boat
                 // branches.
                 if (unit.Entity.Name == "Halfling Ross") // Verify unit name to make sure it's correct unit
                {

                    unit.forceCost = 130;
                    unit.health = 145;

                    unit.walkBackwardsWhenInRange = false;
                    unit.movementSpeedMuiltiplier = 1f;
                    unit.maxSizeRandom = 1.15f;
                    unit.minSizeRandom = 1f;

                    unit.vocalRef = "Farmer Attack Vocals/Halfling";
                    unit.deathRef = "Farmer Death Vocals/Halfling";

                    CustomUnitMaker.SetClothes(new List<GameObject>()
                {
                    clothes[22], //Body
                      clothes[23],//Eyebrows
                      clothes[24],//Trousers
                      clothes[25],//Tunic
                      clothes[26],//Shoes
                     clothes[27]//Hat
                }, null, unit);

                    CustomUnitMaker.AddUnitToFaction(unit, database.Icons[776], unit.Entity.Name, 7);
                }

                // Carries two weapons, index 52 and index 7; EditUnitWeapon shrinks both of them
                // to 0.3 scale because it sees each weapon with this unit's name.
                if (unit.Entity.Name == "Hungry Halfling") // Verify unit name to make sure it's correct unit
                {

                    unit.forceCost = 170;
                    unit.health = 145;

                    unit.walkBackwardsWhenInRange = false;
                    unit.movementSpeedMuiltiplier = 2.8f;

                    unit.RightWeapon = weapons[52];
                unit.LeftWeapon = weapons[7];

                    unit.vocalRef = "Farmer Attack Vocals/Halfling";
                    unit.deathRef = "Farmer Death Vocals/Halfling";

                    CustomUnitMaker.SetClothes(new List<GameObject>()
                {
                    clothes[22], //Body
                      clothes[23],//Eyebrows
                      clothes[24],//Trousers
                      clothes[25],//Tunic
                      clothes[26],//Shoes
                     clothes[27]//Hat
                }, null, unit);

                    CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("3b783180-e117-45ff-933e-5a3094cc5113")).Entity.Icon, unit.Entity.Name, 7);
                }

                // Spearthrower has only 40 health, the lowest in this method, and keeps range by
                // walking backwards.
                if (unit.Entity.Name == "Halfling Spearthrower") // Verify unit name to make sure it's correct unit
                {

                    unit.forceCost = 160;
                    unit.health = 40;

                    unit.walkBackwardsWhenInRange = true;
                    unit.RightWeapon = weapons[2];
                    unit.holdinigWithTwoHands = true;



                    unit.vocalRef = "Farmer Attack Vocals/Halfling";
                    unit.deathRef = "Farmer Death Vocals/Halfling";

                    CustomUnitMaker.SetClothes(new List<GameObject>()
                {
                    clothes[22], //Body
                      clothes[23],//Eyebrows
                      clothes[24],//Trousers
                      clothes[25],//Tunic
                      clothes[26],//Shoes
                     clothes[27]//Hat
                }, null, unit);

                    CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("3b783180-e117-45ff-933e-5a3094cc5113")).Entity.Icon, unit.Entity.Name, 7);
                }

                // Uses both hands with separate weapons at indexes 1 and 0, and walks backwards
                // when in range.
                if (unit.Entity.Name == "Halfling Shield Bearer") // Verify unit name to make sure it's correct unit
                {

                    unit.forceCost = 100;
                    unit.health = 145;

                    unit.walkBackwardsWhenInRange = true;
                    unit.RightWeapon = weapons[1];
                    unit.LeftWeapon = weapons[0];
                    unit.holdinigWithTwoHands = true;


                    unit.vocalRef = "Farmer Attack Vocals/Halfling";
                    unit.deathRef = "Farmer Death Vocals/Halfling";

                    CustomUnitMaker.SetClothes(new List<GameObject>()
                {
                    clothes[22], //Body
                      clothes[23],//Eyebrows
                      clothes[24],//Trousers
                      clothes[25],//Tunic
                      clothes[26],//Shoes
                     clothes[27]//Hat
                }, null, unit);

                    CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("3b783180-e117-45ff-933e-5a3094cc5113")).Entity.Icon, unit.Entity.Name, 7);
                }

                if (unit.Entity.Name == "Halfling Footman") // Verify unit name to make sure it's correct unit
                {

                    unit.forceCost = 100;
                    unit.health = 145;

                    unit.walkBackwardsWhenInRange = true;
                    unit.RightWeapon = weapons[7];
                    unit.holdinigWithTwoHands = true;



                    unit.vocalRef = "Farmer Attack Vocals/Halfling";
                    unit.deathRef = "Farmer Death Vocals/Halfling";

                    CustomUnitMaker.SetClothes(new List<GameObject>()
                {
                    clothes[22], //Body
                      clothes[23],//Eyebrows
                      clothes[24],//Trousers
                      clothes[25],//Tunic
                      clothes[26],//Shoes
                     clothes[27]//Hat
                }, null, unit);

                    CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("3b783180-e117-45ff-933e-5a3094cc5113")).Entity.Icon, unit.Entity.Name, 7);
                }

                // Shouter's weapon is scaled to zero and its range divided by 2.5 in
                // EditUnitWeapon.
                if (unit.Entity.Name == "Shouter") // Verify unit name to make sure it's correct unit
                {

                    unit.forceCost = 300;
                    unit.health = 650;
                    unit.balanceMultiplier = 1000;

                    unit.walkBackwardsWhenInRange = true;
                    unit.RightWeapon = weapons[40];


                    // Vocal and death sounds are both copied from the same referenced unit, which
                    // is looked up twice.
                    unit.vocalRef = database.GetUnitByGUID(new Guid("8f4d6831-f796-4bbe-b681-3bed18cfddc5")).vocalRef;
                    unit.deathRef = database.GetUnitByGUID(new Guid("8f4d6831-f796-4bbe-b681-3bed18cfddc5")).deathRef;

                    CustomUnitMaker.SetClothes(new List<GameObject>()
                {
                    clothes[129],
                    clothes[130],
                    clothes[118]
                }, null, unit);

                    CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("3b783180-e117-45ff-933e-5a3094cc5113")).Entity.Icon, unit.Entity.Name, 7);
                }


                // Peasant gets only a cost, voices and a faction entry; no clothes are set.
                if (unit.Entity.Name == "Peasant") // Verify unit name to make sure it's correct unit
                {
                    unit.forceCost = 20;
            unit.walkBackwardsWhenInRange = false;

            // Clears props and the right weapon, removing whatever the blueprint held.
            unit.m_props = null;
            unit.RightWeapon = null;
            unit.vocalRef = "Misc Attack Vocals/Peasant";
            unit.deathRef = "Misc Death Vocals/Peasant";

            CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("a7765c3d-b154-4fee-9ce9-8fdb80a5700e")).Entity.Icon, unit.Entity.Name, 7);
            }

            // The id check skips the one unit whose id equals this GUID, so only other units named
            // Fire Snake are changed. That same GUID is the source of the voices copied below, and
            // the check is repeated in EventsAfterSpawn and EditUnitCombatMove.
            if (unit.Entity.Name == "Fire Snake" && id != "ed36ab6e-c396-4272-ae65-bf852ff75fce") // Verify unit name to make sure it's correct unit
            {
                unit.forceCost = 800;
            // Targeting priority is copied from another unit rather than set to a literal.
            unit.targetingPriorityMultiplier = database.GetUnitByGUID(new Guid("e255e083-7421-4353-9fbd-48435bf6e396")).targetingPriorityMultiplier;
            unit.vocalRef = database.GetUnitByGUID(new Guid("ed36ab6e-c396-4272-ae65-bf852ff75fce")).vocalRef;
            unit.deathRef = database.GetUnitByGUID(new Guid("ed36ab6e-c396-4272-ae65-bf852ff75fce")).deathRef;
            // Setting excludeFromWinCondition to false makes this unit count toward the battle's
            // outcome.
            unit.excludeFromWinCondition = false;
            unit.maxSizeRandom = 2.71f;
            unit.minSizeRandom = 2.7f;
            // Health is scaled from its current value rather than assigned, so 200 becomes 300,
            // and running this branch twice on the same blueprint compounds to 2.25 times.
            unit.health *= 1.5f;

            unit.objectsToSpawnAsChildren = new List<GameObject>()
                {
                combatMoves[5], //Flame
                }.ToArray();

                    CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("d1d75ab7-409f-4c39-b391-732529e1ff33")).Entity.Icon, unit.Entity.Name, 7);
                }

                // Riders are taken from CustomUnitMaker.dico by name, so those three units must
                // already be registered in dico under these exact names when this branch runs.
                if (unit.Entity.Name == "Halfling Wheelbarrow") // Verify unit name to make sure it's correct unit
                {
                    unit.movementSpeedMuiltiplier = 3;
                    CustomUnitMaker.Riders(new List<UnitBlueprint>()
                {
                CustomUnitMaker.dico["Halfling Ross"],
                CustomUnitMaker.dico["Halfling Thrower"],
                CustomUnitMaker.dico["Halfling Footman"]
                }, unit);

                    CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("acf22d38-c3c6-4461-8cd4-92f80aec8bf1")).Entity.Icon, unit.Entity.Name, 7);
                }

                // Ballista and Catapult differ only in weapon index; both carry one Ross rider,
                // have sizes from 0.65 to 0.75, and get range times 1500 with an 8.4 s cooldown in
                // EditUnitWeapon.
                if (unit.Entity.Name == "Halfling Ballista") // Verify unit name to make sure it's correct unit
                {
                unit.movementSpeedMuiltiplier = 1f;
                unit.holdinigWithTwoHands = true;
                unit.RightWeapon = weapons[25];
                unit.maxSizeRandom = 0.75f;
                unit.minSizeRandom = 0.65f;

                CustomUnitMaker.Riders(new List<UnitBlueprint>()
                {
                    CustomUnitMaker.dico["Halfling Ross"],
                }, unit);
                
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("acf22d38-c3c6-4461-8cd4-92f80aec8bf1")).Entity.Icon, unit.Entity.Name, 7);
            }

                if (unit.Entity.Name == "Halfling Catapult") // Verify unit name to make sure it's correct unit
                {
                unit.movementSpeedMuiltiplier = 1f;
                unit.holdinigWithTwoHands = true;
                unit.RightWeapon = weapons[18];
                unit.maxSizeRandom = 0.75f;
                unit.minSizeRandom = 0.65f;

                CustomUnitMaker.Riders(new List<UnitBlueprint>()
                {
                    CustomUnitMaker.dico["Halfling Ross"],
                }, unit);
                
                CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("acf22d38-c3c6-4461-8cd4-92f80aec8bf1")).Entity.Icon, unit.Entity.Name, 7);
            }


            // Boat moves at 0.35 speed with size fixed near 0.65, and carries five riders.
            if (unit.Entity.Name == "Boat") // Verify unit name to make sure it's correct unit
            {
                unit.movementSpeedMuiltiplier = 0.35f;
                unit.maxSizeRandom = 0.66f;
                unit.minSizeRandom = 0.65f;


                // The same dico entry may appear several times; the list holds two Ross and three
                // Thrower entries, and it is handed to Riders exactly as written.
                CustomUnitMaker.Riders(new List<UnitBlueprint>()
                {
                CustomUnitMaker.dico["Halfling Ross"],
                CustomUnitMaker.dico["Halfling Ross"],
                CustomUnitMaker.dico["Halfling Thrower"],
                
                CustomUnitMaker.dico["Halfling Thrower"],
                CustomUnitMaker.dico["Halfling Thrower"],
                }, unit);

                    CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("acf22d38-c3c6-4461-8cd4-92f80aec8bf1")).Entity.Icon, unit.Entity.Name, 7);
                }
            }

            /// <summary>
            /// Takes the spawned GameObject and, for non-excluded Fire Snakes, disables its
            /// KillAfterSeconds component. GetComponent returns null when that component is absent,
            /// so the .enabled access would throw NullReferenceException.
            /// </summary>
            public static void EventsAfterSpawn(GameObject unitObject, UnitBlueprint unit, string id)
            {
                if (unit.Entity.Name == "Fire Snake" && id != "ed36ab6e-c396-4272-ae65-bf852ff75fce") // Verify unit name to make sure it's correct unit
                {
                    unitObject.GetComponent<KillAfterSeconds>().enabled = false;
                }
            }
            /// <summary>
            /// Called with one weapon GameObject at a time. A unit holding two weapons, such as
            /// Hungry Halfling or Blinker Master, has its branch applied to each weapon separately.
            /// Assignments set absolute values, but the *=, /= and AddComponent lines act on the
            /// current state, so applying them twice to the same weapon compounds them.
            /// </summary>
            public static void EditUnitWeapon(string id, GameObject weapon, UnitBlueprint unit, LandfallUnitDatabase database)
            {
                if (unit.Entity.Name == "Hungry Halfling") // Verify unit name to make sure it's correct unit
                {
                    // Hungry Halfling's two weapons both get the same uniform 0.3 scale,
                    // regardless of their original sizes.
                    weapon.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
                }
                if (unit.Entity.Name == "Halfling Footman") // Verify unit name to make sure it's correct unit
                {
                    weapon.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                }
                if (unit.Entity.Name == "Gunner") // Verify unit name to make sure it's correct unit
                {
                    // A zero scale leaves the Weapon component intact but renders the weapon at
                    // zero size; the same is done for Turret and Shouter.
                    weapon.transform.localScale = new Vector3(0f, 0f, 0f);
                }
                if (unit.Entity.Name == "Turret") // Verify unit name to make sure it's correct unit
                {
                    weapon.transform.localScale = new Vector3(0f, 0f, 0f);
                }
                if (unit.Entity.Name == "Bayonet") // Verify unit name to make sure it's correct unit
                {
                    // Bayonet's scale is stretched on z (1.4) more than on x and y (1.1).
                    weapon.transform.localScale = new Vector3(1.1f, 1.1f, 1.4f);
                }
                if (unit.Entity.Name == "Summoner") // Verify unit name to make sure it's correct unit
                {
            // Summoner range is set to a flat 1000 rather than scaled, so the prefab's original
            // range does not matter.
            weapon.GetComponent<Weapon>().maxRange = 1000f;

            weapon.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);

        }
        if (unit.Entity.Name == "Hay Basher") // Verify unit name to make sure it's correct unit
        {
            // Range is doubled from the prefab's value, for example 3 becomes 6, while cooldown is
            // overwritten to 0.5 s.
            weapon.transform.localScale = new Vector3(4f, 2f, 4f);
            weapon.GetComponent<Weapon>().maxRange *= 2;
            weapon.GetComponent<Weapon>().internalCooldown = 0.5f;

        }
        if (unit.Entity.Name == "Blinker") // Verify unit name to make sure it's correct unit
        {

            // Dividing the current scale means a prefab at (1, 1, 1) ends at (0.4, 0.4, 0.4).
            weapon.transform.localScale /= 2.5f;
            weapon.GetComponent<Weapon>().internalCooldown = 0.4f;
            // AddComponent adds a new BlinkDagger on every call. The next line rebuilds
            // attackEffects from the components present after that add, and so includes
            // BlinkDagger only if it is an AttackEffect.
            weapon.AddComponent<BlinkDagger>();
            weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
        }
        if (unit.Entity.Name == "Blinker Master") // Verify unit name to make sure it's correct unit
        {

            // Dividing by 1.5 takes a scale of 1 to about 0.667, and range is multiplied by 5, for
            // example 2 becomes 10.
            weapon.transform.localScale /= 1.5f;
            weapon.GetComponent<Weapon>().internalCooldown = 0.3f;
            weapon.GetComponent<Weapon>().maxRange *= 5;
            weapon.AddComponent<BlinkDagger>();
            weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
        }
        if (unit.Entity.Name == "Bonsai") // Verify unit name to make sure it's correct unit
        {
            // Halves both scale and range, then moves the weapon one unit along its local negative
            // z axis, since Translate defaults to Space.Self.
            weapon.transform.localScale /= 2f;
            weapon.GetComponent<Weapon>().maxRange /= 2;
                    weapon.transform.Translate(Vector3.back);
                }
                if (unit.Entity.Name == "Halfling Catapult") // Verify unit name to make sure it's correct unit
                {
            // Multiplying range by 1500 turns a range of 10 into 15000; the cooldown expression
            // evaluates to 8.4 s.
            weapon.GetComponent<Weapon>().maxRange *= 1500;
            weapon.GetComponent<Weapon>().internalCooldown = 4.2f * 2;
                }
                if (unit.Entity.Name == "Halfling Ballista") // Verify unit name to make sure it's correct unit
                {
            weapon.GetComponent<Weapon>().maxRange *= 1500;
            weapon.GetComponent<Weapon>().internalCooldown = 4.2f * 2;
                }

                if (unit.Entity.Name == "Shouter") // Verify unit name to make sure it's correct unit
                {
            // Multiplying the scale vector by 0 collapses it to zero, the same result as the
            // explicit zero vectors used for Gunner and Turret.
            weapon.transform.localScale *= 0;
            weapon.GetComponent<Weapon>().maxRange /= 2.5f;
            weapon.GetComponent<Weapon>().internalCooldown = 0.5f;
        }
        

        
        
    }

        /// <summary>
        /// Must run before units are added, since every NewUnitStats branch registers into faction
        /// 7, which is named here. Each CreateNewUnit call pairs a new name with the GUID of an
        /// existing unit; several names reuse one GUID.
        /// </summary>
        public static void SetupCustomUnits()
        {
            // GetDatabase is called directly here, unlike the other methods, which receive the
            // database as a parameter.
            LandfallUnitDatabase.GetDatabase().Factions[7].Entity.Name = "Halfling";

            // The Boat is created before Halfling Ross and Halfling Thrower, the riders it later
            // looks up in dico.
            CustomUnitMaker.CreateNewUnit("Boat", "bcd1c815-9329-4f4e-876d-5a16c523b207"); //Staff Ministry Biplane ID

            CustomUnitMaker.CreateNewUnit("Halfling Footman", "8d0c7f5c-78a0-4cc0-ac5c-ab7f6ff74978"); //Crude Soldier Id 
            CustomUnitMaker.CreateNewUnit("Hungry Halfling", "8d0c7f5c-78a0-4cc0-ac5c-ab7f6ff74978"); //Crude Soldier Id 
            CustomUnitMaker.CreateNewUnit("Peasant", "e255e083-7421-4353-9fbd-48435bf6e396");
            CustomUnitMaker.CreateNewUnit("Halfling Ross", "8d0c7f5c-78a0-4cc0-ac5c-ab7f6ff74978"); //Crude Soldier Id 
            CustomUnitMaker.CreateNewUnit("Halfling Thrower", "8d0c7f5c-78a0-4cc0-ac5c-ab7f6ff74978"); //Crude Soldier Id 
            CustomUnitMaker.CreateNewUnit("Halfling Wheelbarrow", "acf22d38-c3c6-4461-8cd4-92f80aec8bf1"); //Elephant Id (Saddle)
            CustomUnitMaker.CreateNewUnit("Halfling Spearthrower", "8d0c7f5c-78a0-4cc0-ac5c-ab7f6ff74978"); //Crude Soldier Id 
            CustomUnitMaker.CreateNewUnit("Halfling Haybaler", "8d0c7f5c-78a0-4cc0-ac5c-ab7f6ff74978"); //Crude Soldier Id 
            CustomUnitMaker.CreateNewUnit("Halfling Shield Bearer", "8d0c7f5c-78a0-4cc0-ac5c-ab7f6ff74978"); //Crude Soldier Id 
            CustomUnitMaker.CreateNewUnit("Halfling Catapult", "f6434166-9ef4-4dd4-83af-3b991d99cee7"); //Lizard Launcher Id 
            CustomUnitMaker.CreateNewUnit("Halfling Ballista", "a358721a-7086-4a2c-b027-2db952214b2e"); //Lizard Blowhole Id

        }


        /// <summary>
        /// Decides by the parent unit's name, not by the given unit's name. For a Summoner parent,
        /// the given unit is ignored and a random entry from database.Units is returned in its
        /// place; any other parent gets the given unit back unchanged.
        /// </summary>
        public static UnitBlueprint EditProjectileUnitType(UnitBlueprint unit, string id, string parentId, UnitBlueprint parentUnit, LandfallUnitDatabase database)
        {
            if (database.GetUnitByGUID(new Guid(parentId)).Entity.Name == "Summoner") // Verify unit name to make sure it's correct unit
            {
                // Random.Range with int arguments excludes the maximum, so number lies in 0 to
                // Count-1. With 100 units a draw could give 46, which loops to draw again until it
                // gets neither 46 nor 52.
                int number = UnityEngine.Random.Range(0, database.Units.Count);
                while (number == 46 || number == 52)
                {
                    number = UnityEngine.Random.Range(0, database.Units.Count);
                }
                // Returns the database's own entry, not a new blueprint. An empty Units list makes
                // Range(0, 0) return 0, and the indexer then throws.
                return database.Units[number];
            }

            return unit; //Return original unit if it isn't replaced
        }



        /// <summary>
        /// For non-excluded Fire Snakes, moves the combat move's world position to the head of the
        /// unit's data, read through the Unit component on the spawned object.
        /// </summary>
        public static void EditUnitCombatMove(string id, GameObject move, UnitBlueprint unit, GameObject unitObject, LandfallUnitDatabase database)
        {
            if (unit.Entity.Name == "Fire Snake" && id != "ed36ab6e-c396-4272-ae65-bf852ff75fce") // Verify unit name to make sure it's correct unit
            {
                move.transform.position = unitObject.GetComponent<Unit>().data.head.transform.position;
            }
        }
    }
}
