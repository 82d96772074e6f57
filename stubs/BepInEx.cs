// Stand-in for BepInEx, the loader that starts the plug-in: its attribute and base class only.
using System;
using UnityEngine;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string GUID, string Name, string Version)
        {
        }
    }

    public class BaseUnityPlugin : MonoBehaviour
    {
    }
}
