// Stand-in for the game's ad and store-link layer: its ad networks and pages can't be reached
// here, so each call only logs what it would show or open.
using UnityEngine;

public static class AdInitializer
{
    public static void ShowGameCompleteScreenAdd() { Debug.Log("Ad: game complete screen"); }
    public static void ShowStartButtonPressAdd() { Debug.Log("Ad: start button press"); }
    public static void ShowResumeGameAdd() { Debug.Log("Ad: resume game"); }
    public static void ShowCBMoreApps() { Debug.Log("Ad: more apps"); }
    public static void RateUsButtonPress() { Debug.Log("Open: rate us page"); }
    public static void PrivacyPolicyButtonPress() { Debug.Log("Open: privacy policy page"); }
    public static void FBButtonClick() { Debug.Log("Open: Facebook page"); }
    public static void TwitterButtonClick() { Debug.Log("Open: Twitter page"); }
    public static void GPlusButtonClick() { Debug.Log("Open: Google+ page"); }
}
