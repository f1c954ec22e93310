/*
 * Paints the saved car's body, its child 0, in the colour saved for that car's number.
 */
using UnityEngine;

public class ColorContentHandler : MonoBehaviour
{
    public MainMenuGarage garage;
    public Color[] Colors;

    public void StartColor()
    {
        int carNum = PlayerPrefs.GetInt("SelectedVehicleNum");
        garage.CarArr[carNum].transform.GetChild(0).GetComponent<Renderer>().material.color = Colors[PlayerPrefs.GetInt("SelectedColor" + carNum)];
    }
}
