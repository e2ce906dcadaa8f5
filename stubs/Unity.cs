// Stand-in for BepInEx and Unity's UnityEngine: only what NotTheBees uses.
namespace BepInEx {
    public class BepInPlugin : System.Attribute {
        public BepInPlugin(string guid, string name, string version) { }
    }
    public class BaseUnityPlugin { }
}

namespace UnityEngine {
    /// <summary>
    /// Carries no x or y, unlike Unity's Vector2.
    /// </summary>
    public struct Vector2 { }
    public static class Random {
        private static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
    }
    public static class Debug {
        public static void LogException(System.Exception exception) => System.Console.Error.WriteLine(exception);
    }
}
