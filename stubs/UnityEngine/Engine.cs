// Stand-in for the Unity engine's services (Camera, Animator, TextAsset, Resources, Random,
// Application): only the members the scripts and the example call.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public static Camera main;
    }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            bool value;
            bools.TryGetValue(name, out value);
            return value;
        }
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public static class Resources
    {
        //プログラムの隣の Resources/<path>.txt を読む，無ければnull
        public static Object Load(string path)
        {
            // Always gives a TextAsset, whereas Unity's Resources.Load can return any asset type.
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            if (!File.Exists(file))
            {
                return null;
            }
            return new TextAsset { text = File.ReadAllText(file) };
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        //maxは含まない
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Application
    {
        public static event Action quitting;

        /// <summary>
        /// Only raises quitting, and the process keeps running, whereas a Unity player closes.
        /// </summary>
        public static void Quit()
        {
            if (quitting != null)
            {
                quitting();
            }
        }
    }
}
