// Plays the engine's part: builds each scene from plain objects with the scripts' public fields
// set as the Inspector would, calls Start, Update and OnTriggerEnter, and presses the buttons.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

Console.WriteLine("== Main menu");
// Declared outside the loop so the buttons below are pressed on the menu from the last of the
// three loads.
MainMenuButtons menu = null;
for (int load = 1; load <= 3; load++)
{
    // LoadScene empties the scene list, so the dialogue and the menu are made after it on every
    // pass, and the dialogue before Start runs so that it already exists when the menu starts.
    SceneManager.LoadScene("MainMenu");
    GameObject dialogue = new GameObject("RateUsDialogue");
    menu = new GameObject("Menu").AddComponent<MainMenuButtons>();
    // SendMessage finds Start by name even when it is private, as the engine would on the first
    // frame; MASHApplication.MainMenuDisplayCount is static, so it keeps counting across the three
    // loads.
    menu.gameObject.SendMessage("Start");
    Console.WriteLine($"display {load}: rate-us dialogue shown: {dialogue.activeSelf}");
}
// MainMenuTests expects this to load LevelSelection and the store button to load Store, each load
// emptying the scene again.
menu.StartButtonPressed();
menu.StoreButtonPressed();
menu.RateUsButtonClick();

Console.WriteLine("== Garage");
MainMenuGarage garage = Scenes.Garage();
// The tests expect a locked car's price as the label and Select for the free car 0, so starting
// from car 0 this prints 500, 1000, 500, Select, 500 and leaves car 1 shown.
foreach (string button in new[] { "NextCar", "NextCar", "PrevCar", "PrevCar", "NextCar" })
{
    // Sent by name, the way a UI button event reaches NextCar or PrevCar.
    garage.gameObject.SendMessage(button);
    Console.WriteLine(button + ", price text: " + garage.PriceText.text);
}
// Car 1 costs 500: with 300 coins VehicleSelect only logs the shortfall and the total stays 300,
// and with 1000 it buys the car and leaves 500.
foreach (int coins in new[] { 300, 1000 })
{
    PlayerPrefs.SetInt("TotalCoins", coins);
    garage.SelectBtnClick();
    // The tests also send a frame before reading the label, which reads Select once the car is
    // bought.
    garage.gameObject.SendMessage("Update");
    Console.WriteLine($"Select with {coins} coins: {PlayerPrefs.GetInt("TotalCoins")} left, label {garage.PriceText.text}");
}
// A second Select on the now unlocked car saves it as SelectedVehicleNum 1 and shows level
// selection, as GarageTests expects.
garage.SelectBtnClick();
Console.WriteLine($"saved car: {PlayerPrefs.GetInt("SelectedVehicleNum")}, level selection shown: {garage.LevelSelectionScreen.activeSelf}");
// VehicleController turns the car by its y field each frame, so the print shows how far one frame
// moved car 1 from a zero rotation.
garage.CarArr[1].SendMessage("Update");
Console.WriteLine("turntable: " + garage.CarArr[1].transform.rotation.eulerAngles);
// SelectedTyre1 was never set, so GetInt gives 0 and the saved car's tyres, which the tyre tab
// puts in OldTyres, show Street.
garage.TyreSelectClick();
Console.WriteLine("tyre tab, saved tyres: " + garage.OldTyres[0].GetComponent<Renderer>().material.name);
// ResetTyres(car, tyre) gives car 1's four tyres OffRoad and saves SelectedTyre1 as 1, so
// OldTyres[0], car 1's first tyre, now prints OffRoad.
garage.ResetTyres(1, 1);
Console.WriteLine("after ResetTyres(1, 1): " + garage.OldTyres[0].GetComponent<Renderer>().material.name);
// StartColor then picks Colors[SelectedColor1], index 1, red (1, 0, 0, 1), for car 1's body.
PlayerPrefs.SetInt("SelectedColor1", 1);
garage.ColorSelectClick();
Console.WriteLine("colour tab, body: " + garage.CarArr[1].transform.GetChild(0).GetComponent<Renderer>().material.color);

Console.WriteLine("== Track");
SceneManager.LoadScene("Track");
// Tagged Player, the tag TrackTests shows the fall zone reacting to; the collider is passed as the
// trigger's argument.
Collider player = new GameObject("PlayerCar") { tag = "Player" }.AddComponent<Collider>();
CarFallenDown fall = new GameObject("FallZone").AddComponent<CarFallenDown>();
fall.GameFailed = new GameObject("GameFailed");
// Starts hidden so the prints show the trigger turning it on and the resume ad turning it off
// again.
fall.GameFailed.SetActive(false);
fall.gameObject.SendMessage("OnTriggerEnter", player);
Console.WriteLine("fall, GameFailed shown: " + fall.GameFailed.activeSelf);
fall.ShowUnityAdForResumeGP();
Console.WriteLine("resume, GameFailed shown: " + fall.GameFailed.activeSelf);
EffectController effects = new GameObject("Effects").AddComponent<EffectController>();
effects.tunnelEffect = new GameObject("TunnelEffect");
// As TrackTests expects, a Player zone with isEffectStop false turns the effect off and one with
// true turns it on, so this prints False then True.
foreach (bool isEffectStop in new[] { false, true })
{
    EffectStopStart zone = new GameObject("TunnelZone").AddComponent<EffectStopStart>();
    (zone.effectControll, zone.isEffectStop) = (effects, isEffectStop);
    zone.gameObject.SendMessage("OnTriggerEnter", player);
    Console.WriteLine("tunnel effect on: " + effects.tunnelEffect.activeSelf);
}
// Created before the UI's Start, the order TrackTests also uses; the inputs printed below are read
// from it through ui.RMCController.
new GameObject("Motorcycle").AddComponent<RMCRealisticMotorcycleController>();
RMCMobileUI ui = new GameObject("TouchUI").AddComponent<RMCMobileUI>();
ui.gameObject.SendMessage("Start");
// The touch buttons' press and release events, then a frame.
foreach (string events in new[] { "RaceIsPressed LeftIsPressed", "RaceIsUnpressed LeftIsUnpressed ReverseIsPressed RightIsPressed", "ReverseIsUnpressed RightIsUnpressed" })
{
    // The events of one string are sent in order before a single frame, so the second step
    // releases race and left and presses reverse and right together.
    foreach (string buttonEvent in events.Split(' ')) ui.gameObject.SendMessage(buttonEvent);
    ui.gameObject.SendMessage("Update");
    // In TrackTests steering moves only part way toward each side per frame, so the steerInput
    // printed here depends on Time.deltaTime, left at 0.02.
    Console.WriteLine($"{events}: motorInput {ui.RMCController.motorInput}, steerInput {ui.RMCController.steerInput:0.00}");
}

Console.WriteLine("== Manifest");
// A fresh temporary folder, so the manifest below is written there and not under the working
// directory.
Application.dataPath = Path.Combine(Directory.CreateTempSubdirectory().FullName, "Assets");
AppLovinManifestEditor.GenerateManifest();
Console.WriteLine(File.ReadAllText(Application.dataPath + "/Plugins/Android/AndroidManifest.xml"));
// ManifestTests has this return false for a missing file or one without an application element,
// and true after setting an existing key's value.
Console.WriteLine("CheckAndFixManifest: " + AppLovinManifestEditor.CheckAndFixManifest());

public static class Scenes
{
    // Seven cars, each a body and four wheels holding a tyre: car 0 is free, car i locked at 500 * i.
    public static MainMenuGarage Garage()
    {
        // Clears the scene list first, so each call builds a fresh garage while PlayerPrefs, and
        // with them saved unlocks and selections, carry over.
        SceneManager.LoadScene("Garage");
        GameObject[] cars = new GameObject[7];
        for (int i = 0; i < 7; i++)
        {
            cars[i] = new GameObject("Car" + i);
            // Car 0 is free and unlocked; car 6 costs 500 * 6 = 3000.
            CarLockHandler car = cars[i].AddComponent<CarLockHandler>();
            (car.carNum, car.price, car.isLock) = (i, 500 * i, i > 0);
            cars[i].AddComponent<VehicleController>();
            // Body first, so it is child 0, then four wheels as children 1 to 4, each with its
            // tyre as child 0: the indexes the tyre and colour handlers read.
            Part(cars[i]);
            for (int wheel = 1; wheel <= 4; wheel++) Part(Part(cars[i]));
            // Sent after the fields are set, as the engine runs Start after Inspector values;
            // GarageTests expects it to apply UnlockAll and saved unlocks.
            cars[i].SendMessage("Start");
        }
        // CarArr and Cars then get the same array, and OldTyres four empty slots that the tyre tab
        // fills with the saved car's tyres.
        MainMenuGarage garage = new GameObject("Garage").AddComponent<MainMenuGarage>();
        (garage.CarArr, garage.Cars, garage.OldTyres) = (cars, cars, new GameObject[4]);
        (garage.CarSelectButton, garage.TyreSelectButton, garage.ColorSelectButton) = (Tab(), Tab(), Tab());
        garage.CarSelectController = new GameObject("CarPanel");
        garage.TyreSelectController = new GameObject("TyrePanel");
        garage.ColorSelectController = new GameObject("ColorPanel");
        garage.LevelSelectionScreen = new GameObject("LevelSelection");
        garage.BlackOut = new GameObject("BlackOut");
        // The handlers sit on the garage's own object, so SendMessage to the garage reaches them
        // too; saved tyre and colour indexes select into their two-entry arrays, where index 1 is
        // OffRoad and red.
        garage.TyreContentController = garage.gameObject.AddComponent<TyreContentHandler>();
        (garage.TyreContentController.garage, garage.TyreContentController.TyreMaterials) = (garage, new[] { new Material { name = "Street" }, new Material { name = "OffRoad" } });
        garage.ColorContentController = garage.gameObject.AddComponent<ColorContentHandler>();
        (garage.ColorContentController.garage, garage.ColorContentController.Colors) = (garage, new[] { Color.white, new Color(1, 0, 0, 1) });
        garage.VehicleContentController = garage.gameObject.AddComponent<VehicleContentHandler>();
        garage.sMenu = new GameObject("SelectionSpot").AddComponent<SelectionMenu>();
        // The spot's own transform at (0, 1, 5), where GarageTests expects the browsed car to be
        // placed.
        garage.sMenu.vehicleSelTransforn = garage.sMenu.transform;
        garage.sMenu.transform.position = new Vector3(0, 1, 5);
        garage.PriceText = new GameObject("PriceText").AddComponent<Text>();
        // Sent last, once every field above is set.
        garage.gameObject.SendMessage("Start");
        return garage;
    }

    /// <summary>
    /// SetParent appends, so a child's index is its creation order under the parent.
    /// </summary>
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
}
