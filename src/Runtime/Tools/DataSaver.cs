/*
 * Saves objects as YAML text and reads them back. Loading a missing file gives default, and
 * removing a missing file does nothing.
 */
using System.IO;
using YamlDotNet.Serialization;

namespace org.ElvoMex.Tools.Internal
{
    // Objects kept as YAML files (compact: JSON-style YAML).
    public static class DataSaver
    {
        public static string CombineEndPoint(string folder, string file) => Path.Combine(folder, file);

        public static bool IsExists(string path) => File.Exists(path);

        public static void Remove(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        public static void Save(object data, string path, bool compact)
        {
            var builder = new SerializerBuilder();
            if (compact)
            {
                builder.JsonCompatible();
            }

            // Creates the parent folder so the first save into a new folder works. Relative paths
            // resolve against the current directory, and an existing file is overwritten.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllText(path, builder.Build().Serialize(data));
        }

        public static T Load<T>(string path, bool compact)
        {
            // Keys without a matching member are skipped, so files with extra fields still load. A
            // missing file returns default(T), which is null for classes.
            return IsExists(path)
                ? new DeserializerBuilder().IgnoreUnmatchedProperties().Build().Deserialize<T>(File.ReadAllText(path))
                : default;
        }
    }
}
