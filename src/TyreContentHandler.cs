using UnityEngine;

public class TyreContentHandler : MonoBehaviour
{
    public MainMenuGarage garage;
    public Material[] TyreMaterials;

    public void AddTyre(int cNum, int tNum)
    {
        // Children 1 to 4 of the car are its wheels, each holding its tyre as first child.
        for (int i = 1; i <= 4; i++)
        {
            garage.CarArr[cNum].transform.GetChild(i).GetChild(0).GetComponent<Renderer>().material = TyreMaterials[tNum];
        }
        PlayerPrefs.SetInt("SelectedTyre" + cNum, tNum);
    }

    public void InitContent()
    {
        Material savedTyre = TyreMaterials[PlayerPrefs.GetInt("SelectedTyre" + PlayerPrefs.GetInt("SelectedVehicleNum"))];
        for (int i = 0; i < 4; i++)
        {
            garage.OldTyres[i].GetComponent<Renderer>().material = savedTyre;
        }
    }
}
