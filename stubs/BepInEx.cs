// Stand-in for BepInEx and HarmonyX's Harmony.CreateAndPatchAll: only what OSSP calls.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using HarmonyLib;

namespace BepInEx.Configuration;

public class BepInPlugin : Attribute
{
    public string GUID;
    public BepInPlugin(string guid, string name, string version) => GUID = guid;
}

public class BaseUnityPlugin
{
    /// <summary>
    /// Each read builds a new ConfigFile and rereads the file, unlike BepInEx, where Config is one
    /// ConfigFile created with the plugin.
    /// </summary>
    public ConfigFile Config => new($"BepInEx/config/{GetType().GetCustomAttribute<BepInPlugin>().GUID}.cfg");
}

public class ConfigFile(string path)
{
    // The value of "key = value" under [section], or the default.
    public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
    {
        var inSection = false;
        foreach (var line in File.Exists(path) ? File.ReadAllLines(path) : [])
            if (line.Trim().StartsWith('['))
                inSection = line.Trim() == $"[{section}]";
            else if (inSection && line.Split('=', 2) is [var name, var value] && name.Trim() == key)
                return new((T)Convert.ChangeType(value.Trim(), typeof(T), CultureInfo.InvariantCulture));
        return new(defaultValue);
    }
}

public class ConfigEntry<T>(T value)
{
    public T Value = value;
}

public static class HarmonyXExtensions
{
    extension(Harmony)
    {
        public static Harmony CreateAndPatchAll(Type type, string harmonyInstanceId)
        {
            var harmony = new Harmony(harmonyInstanceId ?? Guid.NewGuid().ToString());
            harmony.CreateClassProcessor(type).Patch();
            return harmony;
        }
    }
}
