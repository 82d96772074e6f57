// Stand-in for the game's unit database (Landfall.TABS.LandfallUnitDatabase), filled in code
// with blank placeholders: the game's units that the mod names by GUID, and others beside them.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Landfall.TABS
{
    public class LandfallUnitDatabase
    {
        private static LandfallUnitDatabase database;

        public List<UnitBlueprint> Units = new List<UnitBlueprint>();
        public List<Faction> Factions = new List<Faction>();
        public List<Sprite> Icons = new List<Sprite>();
        public List<GameObject> Weapons = new List<GameObject>();
        public List<GameObject> CombatMoves = new List<GameObject>();
        public List<GameObject> UnitBases = new List<GameObject>();
        public List<GameObject> CharacterProps = new List<GameObject>();

        // The game's units that the mod names, by GUID
        private static readonly string[][] namedUnits =
        {
            new[] { "8d0c7f5c-78a0-4cc0-ac5c-ab7f6ff74978", "Crude Soldier" },
            new[] { "acf22d38-c3c6-4461-8cd4-92f80aec8bf1", "Elephant" },
            new[] { "bcd1c815-9329-4f4e-876d-5a16c523b207", "Staff Ministry Biplane" },
            new[] { "f6434166-9ef4-4dd4-83af-3b991d99cee7", "Lizard Launcher" },
            new[] { "a358721a-7086-4a2c-b027-2db952214b2e", "Lizard Blowhole" },
            new[] { "ed36ab6e-c396-4272-ae65-bf852ff75fce", "Fire Snake" },
            new[] { "2c2e9a0b-cae7-40e7-9f0c-26d13deb96d1", null },
            new[] { "260e6b64-894c-4992-a771-42f69c7054aa", null },
            new[] { "6311a5fa-8a01-42b6-828b-e9dc62e4f7c6", null },
            new[] { "8f70b9ae-dc45-47c5-954e-22a415c747df", null },
            new[] { "fab949d9-af69-4bb0-be55-8452318c4fc4", null },
            new[] { "3b783180-e117-45ff-933e-5a3094cc5113", null },
            new[] { "8f4d6831-f796-4bbe-b681-3bed18cfddc5", null },
            new[] { "a7765c3d-b154-4fee-9ce9-8fdb80a5700e", null },
            new[] { "e255e083-7421-4353-9fbd-48435bf6e396", null },
            new[] { "d1d75ab7-409f-4c39-b391-732529e1ff33", null },
        };

        public static LandfallUnitDatabase GetDatabase()
        {
            if (database == null)
            {
                database = Build();
            }
            return database;
        }

        public UnitBlueprint GetUnitByGUID(Guid guid)
        {
            return Units.Find(unit => unit.Entity.GUID == guid);
        }

        private static LandfallUnitDatabase Build()
        {
            LandfallUnitDatabase db = new LandfallUnitDatabase();
            for (int i = 0; i < 8; i++)
            {
                db.Factions.Add(new Faction { Entity = new DatabaseEntity { Name = "Faction " + i } });
            }
            // As many as the mod's highest index into each needs
            for (int i = 0; i <= 776; i++)
            {
                db.Icons.Add(new Sprite { name = "Icon " + i });
            }
            for (int i = 0; i <= 52; i++)
            {
                GameObject weapon = new GameObject("Weapon " + i);
                weapon.AddComponent<Weapon>();
                db.Weapons.Add(weapon);
            }
            for (int i = 0; i <= 20; i++)
            {
                db.CombatMoves.Add(new GameObject("Combat Move " + i));
            }
            for (int i = 0; i <= 204; i++)
            {
                db.CharacterProps.Add(new GameObject("Prop " + i));
            }
            for (int i = 0; i < 60; i++)
            {
                bool named = i < namedUnits.Length;
                string name = named && namedUnits[i][1] != null ? namedUnits[i][1] : "Unit " + i;
                GameObject unitBase = new GameObject(name + " Base");
                if (name == "Fire Snake")
                {
                    unitBase.AddComponent<KillAfterSeconds>(); // a summoned unit
                }
                db.UnitBases.Add(unitBase);
                db.Units.Add(new UnitBlueprint
                {
                    Entity = new DatabaseEntity { Name = name, Icon = db.Icons[i], GUID = named ? new Guid(namedUnits[i][0]) : new Guid(i, 0, 0, new byte[8]) },
                    UnitBase = unitBase,
                    vocalRef = name + " Attack Vocals",
                    deathRef = name + " Death Vocals",
                });
            }
            return db;
        }
    }
}
