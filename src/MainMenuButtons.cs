/*
 * Decides on start whether to show the rate-us dialog, using a display counter kept in
 * MASHApplication, and sends each menu button press to a scene load or to an AdInitializer call.
 * The store and product buttons save "MainMenu" in PlayerPrefs as their back scene before loading.
 */
using UnityEngine;
using UnityEngine.UI;
public class MainMenuButtons : MonoBehaviour
{
    public GameObject RateusDialogue;   
    // Use this for initialization
    void Start ()
    {
        if (RateusDialogue == null) {
            // Falls back to a lookup by name when the field is not set in the inspector; the
            // result can still be null, and later steps allow for that.
            RateusDialogue = GameObject.Find ("RateUsDialogue");
        }
        // Hides the dialog first, so it appears only when the rule below picks it.
        CloseRateUs ();
        bool show = false;
        // The dialog shows on counts 1, 3, 6, 9 and so on; count 0, the first display, never shows
        // it.
        if (MASHApplication.MainMenuDisplayCount > 0) {
            if (MASHApplication.MainMenuDisplayCount == 1) {
                show = true;
            } else if (MASHApplication.MainMenuDisplayCount % 3 == 0) {
                show = true;
            }
        }
        if (show && RateusDialogue != null) {
            RateusDialogue.SetActive (true);
        }
        // The count goes up after the check, so the next visit tests the new value.
        MASHApplication.MainMenuDisplayCount++;
    }
    public void ShowGameCompleteAd(){
        AdInitializer.ShowGameCompleteScreenAdd ();
    }
    public void StoreButtonPressed(){
        PlayerPrefs.SetString ("StoreBackScene", "MainMenu");
        MASHApplication.LoadLevel ("Store");
    }
    public void ProductsPurchaseButtonPressed(){
        PlayerPrefs.SetString ("ProductBackScene", "MainMenu");
        MASHApplication.LoadLevel ("ProductPurchase");
    }
    public void StartButtonPressed(){
        AdInitializer.ShowStartButtonPressAdd ();
        MASHApplication.LoadLevel ("LevelSelection");
    }
    public void CloseRateUs(){
        if (RateusDialogue == null) {
            return;
        }
        RateusDialogue.SetActive (false);
    }   
    public void MoreAppsButtonClick(){        
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio"); 
    }
    public void RateUsButtonClick(){        
         AdInitializer.RateUsButtonPress();
    }
    public void PrivacyPolicyButtonPress(){
        AdInitializer.PrivacyPolicyButtonPress();
    }
    public void MoreAppsCBButtonClick(){       
        AdInitializer.ShowCBMoreApps ();
    }
    public void FBButtonClick(){
        AdInitializer.FBButtonClick ();
    }
    public void TwitterButtonClick(){
        AdInitializer.TwitterButtonClick ();
    }
    public void GPlusButtonClick(){
        AdInitializer.GPlusButtonClick ();
    }
    // Update is called once per frame
	void Update () 
    {
	}
}
