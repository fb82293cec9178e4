// Working replacement for the encrypted player-preferences helper the game saves with, which no
// package registry serves. Values live in memory; Save writes them all to one file, encrypted with
// a key made from the password and salt given to Initialize, which reads that file back. The
// file's place is the setting ZPLAYERPREFS_FILE, else prefs.dat in the user's local data folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;

public static class ZPlayerPrefs
{
    static readonly Dictionary<string, string> values = new Dictionary<string, string>();
    static byte[] key;

    static string FilePath => Environment.GetEnvironmentVariable("ZPLAYERPREFS_FILE")
        ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "VillageIdle", "prefs.dat");

    /// <summary>Makes the key and reads the saved values; a missing or unreadable file means a new game.</summary>
    public static void Initialize(string password, string salt)
    {
        key = Rfc2898DeriveBytes.Pbkdf2(password, Encoding.UTF8.GetBytes(salt), 10000, HashAlgorithmName.SHA256, 32);
        values.Clear();
        try
        {
            byte[] data = File.ReadAllBytes(FilePath);
            byte[] plain = new byte[data.Length - 28];
            using (AesGcm aes = new AesGcm(key, 16))
            {
                aes.Decrypt(data.AsSpan(0, 12), data.AsSpan(28), data.AsSpan(12, 16), plain);
            }
            foreach (string line in Encoding.UTF8.GetString(plain).Split('\n', StringSplitOptions.RemoveEmptyEntries))
            {
                string[] pair = line.Split('\t');
                values[pair[0]] = pair[1];
            }
        }
        catch (Exception e) when (e is IOException || e is CryptographicException || e is OverflowException || e is ArgumentException)
        {
            values.Clear();
        }
    }

    public static void SetInt(string key, int value) => values[key] = value.ToString(CultureInfo.InvariantCulture);

    public static void SetFloat(string key, float value) => values[key] = value.ToString("R", CultureInfo.InvariantCulture);

    public static int GetInt(string key) => values.TryGetValue(key, out string value) ? int.Parse(value, CultureInfo.InvariantCulture) : 0;

    public static float GetFloat(string key) => GetFloat(key, 0, false);

    /// <summary>The stored value, or defaultValue when there is none. TrainHandler passes true for
    /// the flag, which changes nothing here.</summary>
    public static float GetFloat(string key, float defaultValue, bool flag)
    {
        return values.TryGetValue(key, out string value) ? float.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
    }

    public static bool HasKey(string key) => values.ContainsKey(key);

    public static void Save()
    {
        StringBuilder text = new StringBuilder();
        foreach (KeyValuePair<string, string> pair in values) text.Append(pair.Key).Append('\t').Append(pair.Value).Append('\n');
        byte[] plain = Encoding.UTF8.GetBytes(text.ToString());
        byte[] data = new byte[28 + plain.Length];
        RandomNumberGenerator.Fill(data.AsSpan(0, 12));
        using (AesGcm aes = new AesGcm(key, 16))
        {
            aes.Encrypt(data.AsSpan(0, 12), plain, data.AsSpan(28), data.AsSpan(12, 16));
        }
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
        File.WriteAllBytes(FilePath, data);
    }

    public static void DeleteAll()
    {
        values.Clear();
        if (File.Exists(FilePath)) File.Delete(FilePath);
    }
}
