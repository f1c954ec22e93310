/*
 * Checks the garage built by Scenes.Garage: browsing stops at the first and last car and shows one
 * car at the selection spot with its price, Select buys a locked car only when the coins cover it
 * and saves an owned one, and the tyre and colour tabs dress the saved car and mark their button.
 * Each test clears PlayerPrefs first, and reopening the garage rebuilds every object while
 * PlayerPrefs persist, which is how saved unlocks are checked.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GarageTests
{
    MainMenuGarage garage;
    GameObject[] cars => garage.CarArr;
    Material[] tyres => garage.TyreContentController.TyreMaterials;

    void OpenGarage() => garage = Scenes.Garage();

    /// <summary>
    /// One digit per car, 1 when active: "0000001" means only car 6 is shown.
    /// </summary>
    string Shown() => string.Concat(System.Array.ConvertAll(cars, c => c.activeSelf ? 1 : 0));

    [Fact]
    public void BrowsingStopsAtTheEndsShowsOneCarAndItsPrice()
    {
        PlayerPrefs.DeleteAll();
        OpenGarage();
        // Nine presses exceed the six steps from car 0 to car 6, so the extra ones check the stop
        // at the end.
        for (int i = 0; i < 9; i++) garage.NextCar();
        Assert.Equal("0000001", Shown());
        Assert.Equal(new Vector3(0, 1, 5), cars[6].transform.position);
        Assert.Equal("3000", garage.PriceText.text);
        for (int i = 0; i < 9; i++) garage.PrevCar();
        Assert.Equal("1000000", Shown());
        Assert.Equal("Select", garage.PriceText.text);

        // Set before reopening so the cars' Start sees it.
        PlayerPrefs.SetInt("UnlockAll", 1);
        OpenGarage();
        Assert.All(cars, c => Assert.Equal(0, c.GetComponent<CarLockHandler>().price));
    }

    [Fact]
    public void SelectBuysALockedCarWithEnoughCoinsAndSavesAnUnlockedOne()
    {
        PlayerPrefs.DeleteAll();
        OpenGarage();
        garage.NextCar();
        garage.NextCar();
        // Car 2 costs 1000, so 900 leaves it locked.
        PlayerPrefs.SetInt("TotalCoins", 900);
        garage.SelectBtnClick();
        Assert.True(cars[2].GetComponent<CarLockHandler>().isLock);

        PlayerPrefs.SetInt("TotalCoins", 1250);
        // The first Select on a locked car only buys it, 1250 - 1000 = 250, and level selection
        // stays hidden until a second Select.
        garage.SelectBtnClick();
        garage.gameObject.SendMessage("Update");
        Assert.Equal(250, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal("Select", garage.PriceText.text);
        Assert.False(garage.LevelSelectionScreen.activeSelf);

        garage.SelectBtnClick();
        Assert.True(garage.LevelSelectionScreen.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("SelectedVehicleNum"));
        // The rebuilt car 2 starts locked, so it is unlocked here only through the saved
        // UnlockedVehicle2 entry.
        OpenGarage();
        Assert.False(cars[2].GetComponent<CarLockHandler>().isLock);
    }

    [Fact]
    public void TabsDressTheSavedCarAndMarkTheActiveButton()
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("SelectedVehicleNum", 3);
        PlayerPrefs.SetInt("SelectedTyre3", 1);
        PlayerPrefs.SetInt("SelectedColor3", 1);
        OpenGarage();
        garage.TyreSelectClick();
        // The fourth slot holds car 3's tyre under child 4, its last wheel.
        Assert.Same(cars[3].transform.GetChild(4).GetChild(0).gameObject, garage.OldTyres[3]);
        Assert.All(garage.OldTyres, t => Assert.Same(tyres[1], t.GetComponent<Renderer>().material));
        Assert.Equal(Color.black, garage.TyreSelectButton.GetComponent<Image>().color);
        Assert.False(garage.TyreSelectButton.GetComponent<Button>().interactable);

        // Acts on car 5 even though car 3 is the saved one.
        garage.ResetTyres(5, 1);
        Assert.Same(tyres[1], cars[5].transform.GetChild(2).GetChild(0).GetComponent<Renderer>().material);
        Assert.Equal(1, PlayerPrefs.GetInt("SelectedTyre5"));

        garage.ColorSelectClick();
        Assert.Equal(garage.ColorContentController.Colors[1], cars[3].transform.GetChild(0).GetComponent<Renderer>().material.color);
        // Leaving the tyre tab sets its button back to white.
        Assert.Equal(Color.white, garage.TyreSelectButton.GetComponent<Image>().color);
    }
}
