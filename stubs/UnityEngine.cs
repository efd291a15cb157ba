// Stand-in for the parts of Unity and the Android device that PrivacyPolicyManager calls. Scene loads, links,
// quitting and Java calls print one line; PlayerPrefs live in PlayerPrefs.txt; SDK_INT is read from ANDROID_SDK_INT.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class MonoBehaviour { }

    public class SerializeField : Attribute { }

    public static class PlayerPrefs
    {
        const string FilePath = "PlayerPrefs.txt";

        static Dictionary<string, int> Load() => File.Exists(FilePath)
            ? File.ReadAllLines(FilePath).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => Load().GetValueOrDefault(key);

        public static void SetInt(string key, int value)
        {
            Dictionary<string, int> prefs = Load();
            prefs[key] = value;
            File.WriteAllLines(FilePath, prefs.Select(pair => pair.Key + "=" + pair.Value));
        }
    }

    public static class Application
    {
        public static void OpenURL(string url) => Console.WriteLine(url);

        public static void Quit() => Console.WriteLine("Quit");
    }

    public class AndroidJavaObject : IDisposable
    {
        public T Call<T>(string methodName, params object[] args)
        {
            Console.WriteLine(methodName + "(" + string.Join(", ", args) + ")");
            return default;
        }

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }

        // Any field other than SDK_INT, such as currentActivity, is a stand-in object.
        public T GetStatic<T>(string fieldName) => (T)(fieldName == "SDK_INT"
            ? int.Parse(Environment.GetEnvironmentVariable("ANDROID_SDK_INT"))
            : (object)new AndroidJavaObject());
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Console.WriteLine(sceneName);
    }
}
