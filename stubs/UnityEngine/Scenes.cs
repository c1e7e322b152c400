// Stand-in for UnityEngine's Application (legacy level loading), SceneManagement, Resources and PlayerPrefs.
using System;
using System.Collections.Generic;
namespace UnityEngine
{
    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; } = "";
        public static void LoadLevel(int index) => Engine.RequestLoad(index);
        public static void LoadLevel(string name) => Engine.RequestLoad(name);
    }

    // The prefab the host registered under the path, else a blank placeholder asset of the asked type.
    public static class Resources
    {
        internal static Dictionary<(string, Type), Object> blanks = new Dictionary<(string, Type), Object>();
        // Untyped loads in these scripts are textures (cast to Texture2D) unless a prefab is registered.
        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
        /// <summary>
        /// Unless the host registered a prefab of a fitting type, this gives a cached blank asset
        /// named after the path, where Unity gives null when nothing exists at that path. A second
        /// call with the same path and type gives the same blank.
        /// </summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (Engine.prefabs.TryGetValue(path, out Object o) && o && systemTypeInstance.IsInstanceOfType(o)) return o;
            Type t = systemTypeInstance == typeof(Object) ? typeof(Texture2D) : systemTypeInstance;
            if (blanks.TryGetValue((path, t), out o)) return o;
            if (t == typeof(GameObject)) o = Engine.MakePrefab(new GameObject(path));
            else
                try { o = (Object)Activator.CreateInstance(t, true); }
                catch (MissingMethodException) { o = (Object)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t); }
            o.name = path;
            return blanks[(path, t)] = o;
        }
        /// <summary>
        /// Unloads nothing and returns a fresh operation, whereas Unity frees assets that nothing
        /// references.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation();
    }

    public static class PlayerPrefs
    {
        internal static Dictionary<string, object> data = new Dictionary<string, object>();
        public static int GetInt(string key, int defaultValue = 0) => data.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => data.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => data.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        public static void SetInt(string key, int value) => data[key] = value;
        public static void SetFloat(string key, float value) => data[key] = value;
        public static void SetString(string key, string value) => data[key] = value;
        public static bool HasKey(string key) => data.ContainsKey(key);
        public static void DeleteAll() => data.Clear();
        /// <summary>
        /// Writes nothing: values live only in the static dictionary until DeleteAll or the process
        /// ends, whereas Unity stores them on disk.
        /// </summary>
        public static void Save() { }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name => Application.loadedLevelName;
        public int buildIndex => Application.loadedLevel;
    }
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Application.LoadLevel(sceneBuildIndex);
        public static void LoadScene(string sceneName) => Application.LoadLevel(sceneName);
        public static Scene GetActiveScene() => new Scene();
    }
}
