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
        public DataHandler data;
    }

    public class Weapon : MonoBehaviour
    {
        public float maxRange = 2f;
        public float internalCooldown = 1f;
        public AttackEffect[] attackEffects;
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
