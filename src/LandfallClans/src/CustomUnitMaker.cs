/*
 * Builds custom units by copying a game blueprint, renaming it and giving it a fresh GUID, then
 * registering the copy in the database's unit list and in the static dico keyed by name. The other
 * static helpers later set a unit's props, add it to a faction by index and set its riders.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Landfall.TABS
{
    public class CustomUnitMaker
    {
        // The custom units by name
        public static Dictionary<string, UnitBlueprint> dico = new Dictionary<string, UnitBlueprint>();

        // A copy of the game's unit whose GUID is id, under a new name and GUID
        public static UnitBlueprint CreateNewUnit(string name, string id)
        {
            LandfallUnitDatabase database = LandfallUnitDatabase.GetDatabase();
            // Instantiate gives a separate blueprint, so renaming and re-GUIDing the copy leaves
            // the game's unit alone; the new GUID is what lets the GUID-keyed spawn patches tell
            // the two apart.
            UnitBlueprint unit = UnityEngine.Object.Instantiate(database.GetUnitByGUID(new Guid(id)));
            unit.Entity.Name = name;
            unit.Entity.GUID = Guid.NewGuid();
            database.Units.Add(unit);
            // A repeated name replaces the dictionary entry, but both copies stay in
            // database.Units.
            dico[name] = unit;
            return unit;
        }

        public static void SetClothes(List<GameObject> props, object[] propData, UnitBlueprint unit)
        {
            unit.m_props = props.ToArray();
            unit.m_propData = propData;
        }

        public static void AddUnitToFaction(UnitBlueprint unit, Sprite icon, string name, int factionIndex)
        {
            unit.Entity.Icon = icon;
            unit.Entity.Name = name;
            LandfallUnitDatabase.GetDatabase().Factions[factionIndex].Units.Add(unit);
        }

        public static void Riders(List<UnitBlueprint> riders, UnitBlueprint unit)
        {
            unit.Riders = riders.ToArray();
        }
    }
}
