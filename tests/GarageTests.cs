using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class GarageTests
{
    readonly GameObject[] cars = new GameObject[7];
    readonly Material[] tyres = { new Material(), new Material() };
    readonly Color red = new Color(1, 0, 0, 1);
    MainMenuGarage garage;

    // Seven cars of a body and four wheels holding a tyre; car 0 unlocked, car i locked at 100 * i.
    void OpenGarage()
    {
        SceneManager.LoadScene("Garage");
        for (int i = 0; i < 7; i++)
        {
            cars[i] = new GameObject("Car" + i);
            CarLockHandler car = cars[i].AddComponent<CarLockHandler>();
            (car.carNum, car.price, car.isLock) = (i, 100 * i, i > 0);
            cars[i].AddComponent<VehicleController>();
            for (int part = 0; part < 5; part++)
            {
                Part(part == 0 ? cars[i] : Part(cars[i]));
            }
            cars[i].SendMessage("Start");
        }
        garage = new GameObject("Garage").AddComponent<MainMenuGarage>();
        garage.CarArr = garage.Cars = cars;
        garage.OldTyres = new GameObject[4];
        garage.BlackOut = new GameObject("BlackOut");
        (garage.CarSelectButton, garage.TyreSelectButton, garage.ColorSelectButton) = (Tab(), Tab(), Tab());
        garage.CarSelectController = new GameObject("Cars");
        garage.TyreSelectController = new GameObject("Tyres");
        garage.ColorSelectController = new GameObject("Colors");
        garage.LevelSelectionScreen = new GameObject("LevelSelection");
        garage.TyreContentController = garage.gameObject.AddComponent<TyreContentHandler>();
        (garage.TyreContentController.garage, garage.TyreContentController.TyreMaterials) = (garage, tyres);
        garage.ColorContentController = garage.gameObject.AddComponent<ColorContentHandler>();
        (garage.ColorContentController.garage, garage.ColorContentController.Colors) = (garage, new[] { Color.white, red });
        garage.VehicleContentController = garage.gameObject.AddComponent<VehicleContentHandler>();
        garage.sMenu = new GameObject("Spot").AddComponent<SelectionMenu>();
        garage.sMenu.vehicleSelTransforn = garage.sMenu.transform;
        garage.sMenu.transform.position = new Vector3(1, 2, 3);
        garage.PriceText = new GameObject("Price").AddComponent<Text>();
        garage.gameObject.SendMessage("Start");
    }

    static GameObject Part(GameObject parent)
    {
        GameObject part = new GameObject("Part");
        part.AddComponent<Renderer>();
        part.transform.SetParent(parent.transform);
        return part;
    }

    static GameObject Tab()
    {
        GameObject tab = new GameObject("Tab");
        tab.AddComponent<Button>();
        tab.AddComponent<Image>();
        return tab;
    }

    [Fact]
    public void BrowsingStopsAtTheEndsShowsOneCarAndItsPrice()
    {
        PlayerPrefs.DeleteAll();
        OpenGarage();
        for (int i = 0; i < 9; i++) garage.NextCar();
        Assert.Equal("0000001", string.Concat(System.Array.ConvertAll(cars, c => c.activeSelf ? 1 : 0)));
        Assert.Equal(new Vector3(1, 2, 3), cars[6].transform.position);
        Assert.Equal("600", garage.PriceText.text);
        for (int i = 0; i < 9; i++) garage.PrevCar();
        Assert.Equal("1000000", string.Concat(System.Array.ConvertAll(cars, c => c.activeSelf ? 1 : 0)));
        Assert.Equal("Select", garage.PriceText.text);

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
        PlayerPrefs.SetInt("TotalCoins", 150);
        garage.SelectBtnClick();
        Assert.True(cars[2].GetComponent<CarLockHandler>().isLock);

        PlayerPrefs.SetInt("TotalCoins", 250);
        garage.SelectBtnClick();
        garage.gameObject.SendMessage("Update");
        Assert.Equal(50, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal("Select", garage.PriceText.text);
        Assert.False(garage.LevelSelectionScreen.activeSelf);

        garage.SelectBtnClick();
        Assert.True(garage.LevelSelectionScreen.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("SelectedVehicleNum"));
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
        Assert.Same(cars[3].transform.GetChild(4).GetChild(0).gameObject, garage.OldTyres[3]);
        Assert.All(garage.OldTyres, t => Assert.Same(tyres[1], t.GetComponent<Renderer>().material));
        Assert.Equal(Color.black, garage.TyreSelectButton.GetComponent<Image>().color);
        Assert.False(garage.TyreSelectButton.GetComponent<Button>().interactable);

        garage.ResetTyres(5, 1);
        Assert.Same(tyres[1], cars[5].transform.GetChild(2).GetChild(0).GetComponent<Renderer>().material);
        Assert.Equal(1, PlayerPrefs.GetInt("SelectedTyre5"));

        garage.ColorSelectClick();
        Assert.Equal(red, cars[3].transform.GetChild(0).GetComponent<Renderer>().material.color);
        Assert.Equal(Color.white, garage.TyreSelectButton.GetComponent<Image>().color);
    }
}
