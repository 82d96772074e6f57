// Stand-in for the game, Landfall's TABS (Landfall.TABS): its units, factions and weapons,
// with only the members that the mod, the example and the tests call.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Landfall.TABS
{
    [Serializable]
    public class DatabaseEntity
    {
        public string Name;
        public Sprite Icon;
        public Guid GUID;
    }

    public class UnitBlueprint : ScriptableObject
    {
        public DatabaseEntity Entity;
        public GameObject UnitBase;
        public GameObject RightWeapon;
        public GameObject LeftWeapon;
        public GameObject[] m_props;
        public object[] m_propData;
        public GameObject[] objectsToSpawnAsChildren;
        public UnitBlueprint[] Riders;

        public bool holdinigWithTwoHands;
        public bool walkBackwardsWhenInRange;
        public bool excludeFromWinCondition;
        public int forceCost;
        public float health = 100f;
        public float movementSpeedMuiltiplier = 1f;
        public float balanceMultiplier = 1f;
        public float balanceForceMultiplier = 1f;
        public float targetingPriorityMultiplier = 1f;
        public float maxSizeRandom = 1f;
        public float minSizeRandom = 1f;
        public string vocalRef;
        public string deathRef;

        // The unit's GameObject: a copy of its UnitBase, with its weapons, moves and riders
        public GameObject Spawn(Vector3 position)
        {
            GameObject unitObject = Instantiate(UnitBase);
            unitObject.transform.position = position;
            Unit unit = unitObject.AddComponent<Unit>();
            unit.unitBlueprint = this;
            unit.data = new DataHandler { head = new GameObject("Head").transform };
            unit.data.head.parent = unitObject.transform;
            unit.data.head.position = position + new Vector3(0f, 1f, 0f); // above the unit
            foreach (GameObject weapon in new[] { RightWeapon, LeftWeapon })
            {
                if (weapon != null)
                {
                    unit.weapons.Add(SpawnWeapon(weapon, unitObject));
                }
            }
            foreach (GameObject move in objectsToSpawnAsChildren ?? new GameObject[0])
            {
                unit.moves.Add(SpawnCombatMove(move, unitObject));
            }
            foreach (UnitBlueprint rider in Riders ?? new UnitBlueprint[0])
            {
                unit.riders.Add(rider.Spawn(position));
            }
            return unitObject;
        }

        public GameObject SpawnWeapon(GameObject weapon, GameObject unitObject)
        {
            return SpawnChild(weapon, unitObject);
        }

        public GameObject SpawnCombatMove(GameObject move, GameObject unitObject)
        {
            return SpawnChild(move, unitObject);
        }

        // A copy, never the prefab
        private static GameObject SpawnChild(GameObject prefab, GameObject unitObject)
        {
            GameObject child = Instantiate(prefab);
            child.transform.parent = unitObject.transform;
            child.transform.position = unitObject.transform.position;
            return child;
        }
    }

    public class Faction
    {
        public DatabaseEntity Entity;
        public List<UnitBlueprint> Units = new List<UnitBlueprint>();
    }

    public class DataHandler
    {
        public Transform head;
    }

    public class Unit : MonoBehaviour
    {
        public UnitBlueprint unitBlueprint;
        public DataHandler data;

        // What was spawned for the unit
        public List<GameObject> weapons = new List<GameObject>();
        public List<GameObject> moves = new List<GameObject>();
        public List<GameObject> riders = new List<GameObject>();
    }

    public class Weapon : MonoBehaviour
    {
        public float maxRange = 2f;
        public float internalCooldown = 1f;
        public AttackEffect[] attackEffects;

        public void Attack(Transform target)
        {
            foreach (AttackEffect effect in attackEffects ?? new AttackEffect[0])
            {
                effect.DoEffect(target);
            }
        }
    }

    // A projectile that spawns a unit where it lands
    public class UnitProjectile : MonoBehaviour
    {
        public UnitBlueprint unitToSpawn;
        public Unit firedBy;

        public GameObject SpawnUnit(Vector3 position)
        {
            return unitToSpawn.Spawn(position);
        }
    }

    public abstract class AttackEffect : MonoBehaviour
    {
        public abstract void DoEffect(Transform target);
    }

    // Kills a summoned unit after some seconds
    public class KillAfterSeconds : MonoBehaviour
    {
    }
}
