/*
 * Builds one entry for each given default key, pairing its default with the value saved under that
 * key in the file when the file exists; keys found only in the file are dropped. Callers read
 * typed values through TryGetValue, replace entries with AddOrUpdate, and Apply writes all held
 * entries back as Key=Value lines. Keys match without regard to case, in both the saved values and
 * the entries.
 */
namespace Selronex.Toolkit.Common
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// User settings over a plain "Name=value" file: the keys and defaults are given, the file
    /// holds the user's values and is written by Apply.
    /// </summary>
    public class UserAppConfigurationStore : IUserAppConfigurationStore
    {
        private readonly Dictionary<string, ConfigEntity> entities = new Dictionary<string, ConfigEntity>(StringComparer.OrdinalIgnoreCase);
        private readonly string file;

        public UserAppConfigurationStore(IEnumerable<KeyValuePair<string, string>> defaults, string file)
        {
            this.file = file;
            // On a repeated key in the file, the later line wins because each line overwrites the
            // earlier one.
            var saved = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (file != null && File.Exists(file))
            {
                foreach (var setting in SettingsFile.Read(file))
                {
                    saved[setting.Key] = setting.Value;
                }
            }

            foreach (var setting in defaults)
            {
                // When the file lacks the key, TryGetValue leaves value null, so the entry gets
                // null as its saved value.
                saved.TryGetValue(setting.Key, out string value);
                this.entities[setting.Key] = new ConfigEntity(setting.Key, setting.Value, value);
            }
        }

        public bool TryGetConfig(string key, out ConfigEntity entity)
        {
            return this.entities.TryGetValue(key, out entity);
        }

        public bool TryGetValue<T>(string key, out T value)
        {
            // Every false return leaves value at default(T).
            value = default(T);
            if (!this.entities.TryGetValue(key, out ConfigEntity entity))
            {
                return false;
            }

            // Only format, cast and overflow failures from Get become false; any other exception
            // reaches the caller.
            try
            {
                value = entity.Get<T>();
                return true;
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                return false;
            }
        }

        public void AddOrUpdate(ConfigEntity entity)
        {
            // The key need not be among the defaults; Apply writes added entries too.
            this.entities[entity.Key] = entity;
        }

        public void Apply()
        {
            // With no file, changes stay in memory only.
            if (this.file == null)
            {
                return;
            }

            // GetFullPath comes first so that a bare file name yields the current folder, not an
            // empty directory name, which CreateDirectory would reject.
            string folder = Path.GetDirectoryName(Path.GetFullPath(this.file));
            Directory.CreateDirectory(folder);
            // WriteAllLines replaces the whole file, so lines whose keys are not among the entries
            // are lost.
            File.WriteAllLines(this.file, this.entities.Values.Select(e => e.Key + "=" + e.Value));
        }
    }
}
