/*
 * Loads the main menu seven times from a zeroed display count and checks on which displays the
 * rate-us dialogue stays shown, then that three buttons load their scenes and save MainMenu as the
 * scene to return to.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The stand-in's scene and PlayerPrefs are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainMenuTests
{
    [Fact]
    public void RateUsShowsOnSomeDisplaysAndButtonsLoadTheirScenes()
    {
        PlayerPrefs.DeleteAll();
        // The count is static, so it survives both scene loads and earlier tests unless reset.
        MASHApplication.MainMenuDisplayCount = 0;
        string shown = "";
        MainMenuButtons buttons = null;
        for (int display = 0; display < 7; display++)
        {
            SceneManager.LoadScene("MainMenu");
            // Remade each pass because LoadScene emptied the scene list.
            GameObject dialogue = new GameObject("RateUsDialogue");
            buttons = new GameObject("Menu").AddComponent<MainMenuButtons>();
            buttons.gameObject.SendMessage("Start");
            shown += dialogue.activeSelf ? "1" : "0";
        }
        // Shown on the second, fourth and seventh displays only.
        Assert.Equal("0101001", shown);
        Assert.Equal(7, MASHApplication.MainMenuDisplayCount);

        buttons.StartButtonPressed();
        Assert.Equal("LevelSelection", SceneManager.loadedScene);
        buttons.StoreButtonPressed();
        Assert.Equal("Store", SceneManager.loadedScene);
        buttons.ProductsPurchaseButtonPressed();
        Assert.Equal("ProductPurchase", SceneManager.loadedScene);
        // Both return scenes are saved as MainMenu.
        Assert.Equal("MainMenu MainMenu", PlayerPrefs.GetString("StoreBackScene") + " " + PlayerPrefs.GetString("ProductBackScene"));
    }
}
