/*
 * Makes sure the Unity project's Android manifest holds a meta-data entry whose android:name is
 * the AppLovin key name and whose android:value equals the string from GetSelectedBrandAppLovinID.
 * GenerateManifest first writes a minimal manifest if the file is missing, then calls
 * CheckAndFixManifest. That method loads the XML, finds manifest/application, adds or updates the
 * entry, and saves only when something changed.
 */
using System;
using System.IO;
using System.Xml;
using UnityEngine;

public class AppLovinManifestEditor {
    static string appLovinMetaTagName = "applovin.sdk.key";
    const string androidNamespace = "http://schemas.android.com/apk/res/android";

    static string ManifestPath() {
        return Application.dataPath + "/Plugins/Android/AndroidManifest.xml";
    }

    public static void GenerateManifest() {
        string path = ManifestPath();
        if (!File.Exists(path)) {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "<manifest xmlns:android=\"" + androidNamespace + "\">\n  <application />\n</manifest>\n");
        }
        CheckAndFixManifest();
    }

    public static bool CheckAndFixManifest() {
        string path = ManifestPath();
        if (!File.Exists(path)) {
            Debug.Log("No Android manifest at " + path);
            return false;
        }
        XmlDocument doc = new XmlDocument();
        // Keeping whitespace means a save changes only the edited entry and leaves the rest of the
        // file's layout as it was.
        doc.PreserveWhitespace = true;
        doc.Load(path);
        XmlNode manifest = FindChildNode(doc, "manifest");
        XmlNode application = (null == manifest) ? null : FindChildNode(manifest, "application");
        if (null == application) {
            Debug.Log("No manifest/application element in " + path);
            return false;
        }

        bool changed = false;
        XmlElement metaData = FindElementWithAndroidName("meta-data", "name", androidNamespace, appLovinMetaTagName, application);
        if (null == metaData) {
            metaData = doc.CreateElement("meta-data");
            metaData.SetAttribute("name", androidNamespace, appLovinMetaTagName);
            application.AppendChild(metaData);
            changed = true;
        }
        string sdkKey = GetSelectedBrandAppLovinID();
        // GetAttribute returns an empty string when the attribute is absent, so a missing value
        // counts as different from the key.
        if (metaData.GetAttribute("value", androidNamespace) != sdkKey) {
            metaData.SetAttribute("value", androidNamespace, sdkKey);
            changed = true;
        }
        // When nothing differs the file is not written, so repeated runs leave it untouched.
        if (changed) {
            doc.Save(path);
        }
        // Returns true whenever an application element exists, whether or not the file was
        // written.
        return true;
    }

    public static string GetSelectedBrandAppLovinID() {
        return "YOUR_APPLOVIN_SDK_KEY";
    }

    static XmlNode FindChildNode(XmlNode parent, string name) {
        for (XmlNode child = parent.FirstChild; null != child; child = child.NextSibling) {
            // Name is the qualified name, so an element with a prefix would not match.
            if (child.Name.Equals(name)) {
                return child;
            }
        }

        return null;
    }

    static XmlElement FindElementWithAndroidName(string name, string androidName, string ns, string value, XmlNode parent) {
        for (XmlNode child = parent.FirstChild; null != child; child = child.NextSibling) {
            // The attribute is matched by local name and namespace URI, so a name attribute
            // outside the android namespace is ignored; only the first match is returned.
            if (child.Name.Equals(name) && (child is XmlElement) && ((XmlElement)child).GetAttribute(androidName, ns) == value) {
                return (XmlElement)child;
            }
        }

        return null;
    }
}
