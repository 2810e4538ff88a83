/*
 * Records in permanent storage the build number and version name the app was first installed with,
 * and reads them back. Initialise runs once: a new install stores the hard-coded build and name,
 * while an existing install gets the unknown markers only if either key is missing, so an earlier
 * record survives. Both properties read the dictionary on every access and return the unknown
 * values when their key is absent.
 */
using System.Collections.Generic;
using UnityEngine;

public class InstallVersion
{
    public const int VIDEO2_INITIAL_BUILD = 0;
    public const string StorageKey = "InstallVersion";
    public const string InstallBuildKey = "InstallBuild";
    public const string InstallVersionNameKey = "InstallVersionName";
    public const int UNKNOWN_BUILD_NO = -1;
    public const string UNKNOWN_VERSION_NAME = "?";
    private static bool _initialised = false;

    public static void Initialise(bool isnewinstall)
    {
        // A repeat call only logs a warning and leaves stored values alone.
        if (_initialised == true)
        {
            Debug.LogWarning("Already initialised");
        }
        else
        {
            _initialised = true;

            Dictionary<string, object> d = IXBERO.Storage.Storage.Get(IXBERO.Storage.StorageLifecycle.Forever).GetDictionary(StorageKey);
            if (isnewinstall)
            {
                Debug.Log("Install version: 1.4.8 (" + 21224 + ")");

                d[InstallBuildKey] = 21224;
                d[InstallVersionNameKey] = "1.4.8";
            }
            else if (d.ContainsKey(InstallBuildKey) == false || d.ContainsKey(InstallVersionNameKey) == false)
            {
                // If either key is missing, both are overwritten, so a known build is never paired
                // with an unknown name.
                Debug.Log("Unknown install version");

                d[InstallBuildKey] = UNKNOWN_BUILD_NO;
                d[InstallVersionNameKey] = UNKNOWN_VERSION_NAME;
            }
        }
    }

    public static int InstallBuild
    {
        get
        {
            Dictionary<string, object> d = IXBERO.Storage.Storage.Get(IXBERO.Storage.StorageLifecycle.Forever).GetDictionary(StorageKey);
            if (d.ContainsKey(InstallBuildKey) == false)
            {
                // The fallback is returned but not stored, so reading before Initialise writes
                // nothing.
                return UNKNOWN_BUILD_NO;
            }

            return (int)d[InstallBuildKey];
        }
    }

    public static string InstallVersionName
    {
        get
        {
            Dictionary<string, object> d = IXBERO.Storage.Storage.Get(IXBERO.Storage.StorageLifecycle.Forever).GetDictionary(StorageKey);
            if (d.ContainsKey(InstallVersionNameKey) == false)
            {
                return UNKNOWN_VERSION_NAME;
            }

            return (string)d[InstallVersionNameKey];
        }
    }
}
