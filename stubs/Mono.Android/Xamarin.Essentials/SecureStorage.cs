// Stand-in for the Android host: Xamarin.Essentials.SecureStorage, kept in
// DEVICE_DIR/securestorage.json so a second start sees what the first stored.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class SecureStorage
    {
        static readonly object _lock = new object();

        static string FilePath
        {
            get { return Path.Combine(Android.Runtime.AndroidHost.DeviceDir, "securestorage.json"); }
        }

        static Dictionary<string, string> Read()
        {
            if (!File.Exists(FilePath))
            {
                return new Dictionary<string, string>();
            }

            return JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) ?? new Dictionary<string, string>();
        }

        /// <summary>
        /// The stored value, or null when the key was never set.
        /// </summary>
        public static Task<string> GetAsync(string key)
        {
            lock (_lock)
            {
                Read().TryGetValue(key, out string value);
                return Task.FromResult(value);
            }
        }

        public static Task SetAsync(string key, string value)
        {
            lock (_lock)
            {
                Dictionary<string, string> values = Read();
                values[key] = value;
                Directory.CreateDirectory(Android.Runtime.AndroidHost.DeviceDir);
                File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
            }

            return Task.CompletedTask;
        }
    }
}
