// Stand-in for BepInEx, the plugin loader.
using System;
using UnityEngine;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version)
        {
        }
    }

    public class BepInDependency : Attribute
    {
        public enum DependencyFlags
        {
            HardDependency
        }

        public BepInDependency(string guid, DependencyFlags flags)
        {
        }
    }

    public abstract class BaseUnityPlugin : MonoBehaviour
    {
        protected Logging.ManualLogSource Logger { get; } = new();
    }
}

namespace BepInEx.Logging
{
    /// <summary>
    /// Has no members in this stub, unlike BepInEx's ManualLogSource, which offers methods that
    /// write log messages.
    /// </summary>
    public class ManualLogSource
    {
    }
}
