// Stand-in for the mod loader BepInEx: the plug-in attributes, the plug-in base class and its log.
using System;
using UnityEngine;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class BepInDependency : Attribute
    {
        public BepInDependency(string dependencyGUID) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        /// <summary>
        /// This stub ignores its arguments; BepInEx's own attribute stores the GUID, the name and a
        /// parsed version.
        /// </summary>
        public BepInPlugin(string GUID, string Name, string Version) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class BepInProcess : Attribute
    {
        public BepInProcess(string ProcessName) { }
    }

    public class BaseUnityPlugin : MonoBehaviour
    {
        protected ManualLogSource Logger { get; } = new ManualLogSource();
    }

    public class ManualLogSource
    {
        public void LogError(object data) => Console.Error.WriteLine("[Error] " + data);
    }
}

namespace BepInEx.Configuration
{
    public class ConfigFile { }
}
