// Stand-in for Unity's Resources and TextAsset: Load reads Resources/<path>.* in the output folder.
// A .prefab file names one component type a line; any other file is a TextAsset.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        public static Object Load(string path, Type systemTypeInstance)
        {
            var folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            var file = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            if (file == null)
            {
                return null;
            }
            var name = Path.GetFileNameWithoutExtension(file);
            if (Path.GetExtension(file) != ".prefab")
            {
                return new TextAsset { name = name, text = File.ReadAllText(file) };
            }
            var prefab = new GameObject(name, false);
            foreach (var line in File.ReadAllLines(file).Where(l => l.Trim() != ""))
            {
                prefab.Add((MonoBehaviour)Activator.CreateInstance(typeof(Resources).Assembly.GetType(line.Trim(), true)));
            }
            return prefab;
        }
    }

    public class TextAsset : Object
    {
        public string text { get; set; }
    }
}
