/*
 * Stores the program's Config as indented JSON under a fixed file name inside the given folder,
 * using Newtonsoft.Json. Save replaces the file whole.
 */
using System.IO;
using Newtonsoft.Json;

namespace EzDeploy.Core
{
    public static class ConfigHelpers
    {
        private const string ConfigFileName = "Config.json";

        /// <summary>
        /// A folder without a settings file gives an empty Config.
        /// </summary>
        public static Config Load(string folder)
        {
            var fileName = Path.Combine(folder, ConfigFileName);
            if (!File.Exists(fileName))
                return new Config();
            // A file holding only null deserializes to null, so a fresh Config is returned in that
            // case too; malformed JSON throws.
            return JsonConvert.DeserializeObject<Config>(File.ReadAllText(fileName)) ?? new Config();
        }

        public static void Save(string folder, Config config)
        {
            File.WriteAllText(Path.Combine(folder, ConfigFileName), JsonConvert.SerializeObject(config, Formatting.Indented));
        }
    }
}
