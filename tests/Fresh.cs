using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Fresh saved data for each test: an empty PlayerPrefs file and DataSaver's cache emptied.
public static class Fresh
{
    public static string SavedData()
    {
        // A random name gives each test its own file, which Dispose deletes afterwards.
        string path = Path.Combine(Path.GetTempPath(), "ninja-" + Path.GetRandomFileName() + ".txt");
        PlayerPrefs.path = path;
        ForgetCache();
        return path;
    }

    // What a new start of the program has: only the file.
    public static void ForgetCache()
    {
        // Every static non-public field of DataSaver is set back to null, or to its default for a
        // value type, so reads must come from the file again.
        foreach (var field in typeof(DataSaver).GetFields(BindingFlags.Static | BindingFlags.NonPublic))
            field.SetValue(null, null);
        PlayerPrefs.path = PlayerPrefs.path;
    }
}
