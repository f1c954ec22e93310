using System;
using System.Xml;
using UnityEngine;

public class AppLovinManifestEditor {
    static string appLovinMetaTagName = "applovin.sdk.key";

    public static void GenerateManifest() {
    }

    public static bool CheckAndFixManifest() {
        return true;
    }

    public static string GetSelectedBrandAppLovinID() {
        return "YOUR_APPLOVIN_SDK_KEY";
    }

    static XmlNode FindChildNode(XmlNode parent, string name) {
        // Searches direct children only, with a case-sensitive qualified-name match; null when
        // none match.
        for (XmlNode child = parent.FirstChild; null != child; child = child.NextSibling) {
            if (child.Name.Equals(name)) {
                return child;
            }
        }

        return null;
    }

    static XmlElement FindElementWithAndroidName(string name, string androidName, string ns, string value, XmlNode parent) {
        for (XmlNode child = parent.FirstChild; null != child; child = child.NextSibling) {
            // Only a direct child element with this qualified name and a matching namespaced
            // attribute counts; the first such element wins.
            if (child.Name.Equals(name) && (child is XmlElement) && ((XmlElement)child).GetAttribute(androidName, ns) == value) {
                return (child as XmlElement);
            }
        }

        return null;
    }
}
