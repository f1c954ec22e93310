/*
 * Checks AppLovinManifestEditor against a manifest under a fresh temporary dataPath: the check
 * fails on a missing file or on one with no application element, generating twice leaves one SDK
 * key entry, and a rewritten application keeps its other entries while the key's value is
 * replaced.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class ManifestTests
{
    /// <summary>
    /// A null xml leaves no file at the path; otherwise the fragment is wrapped in a manifest root
    /// that declares the android namespace.
    /// </summary>
    static string Manifest(string xml)
    {
        Application.dataPath = Directory.CreateTempSubdirectory().FullName;
        string path = Application.dataPath + "/Plugins/Android/AndroidManifest.xml";
        if (xml != null)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "<manifest xmlns:android='http://schemas.android.com/apk/res/android'>" + xml + "</manifest>");
        }
        return path;
    }

    [Fact]
    public void ManifestGetsExactlyOneSdkKey()
    {
        Manifest(null);
        Assert.False(AppLovinManifestEditor.CheckAndFixManifest());
        Manifest("<uses-sdk />");
        Assert.False(AppLovinManifestEditor.CheckAndFixManifest());

        string path = Manifest(null);
        AppLovinManifestEditor.GenerateManifest();
        AppLovinManifestEditor.GenerateManifest();
        // Newlines and double spaces are stripped so the match ignores the generated file's
        // layout.
        Assert.Contains("<application><meta-data android:name=\"applovin.sdk.key\" android:value=\"YOUR_APPLOVIN_SDK_KEY\" /></application>",
            File.ReadAllText(path).Replace("\n", "").Replace("  ", ""));

        path = Manifest("<application><activity android:name='Main' /><meta-data android:name='other' android:value='1' />" +
            "<meta-data android:name='applovin.sdk.key' android:value='old' /></application>");
        Assert.True(AppLovinManifestEditor.CheckAndFixManifest());
        // The single quotes written above come back as double quotes, since the file is rewritten.
        Assert.Contains("<application><activity android:name=\"Main\" /><meta-data android:name=\"other\" android:value=\"1\" />" +
            "<meta-data android:name=\"applovin.sdk.key\" android:value=\"YOUR_APPLOVIN_SDK_KEY\" /></application>", File.ReadAllText(path));
    }
}
