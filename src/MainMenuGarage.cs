/*
 * Drives the garage menu, where three tabs (car, tyre, colour) each show their own controller
 * panel and the active tab's button is disabled and shaded black. Cars are browsed by the index
 * carNumber. Only the car at that index is active, and it is moved to sMenu.vehicleSelTransforn
 * while PriceText shows its price or "Select". Choosing an unlocked car saves its index under the
 * PlayerPrefs key "SelectedVehicleNum", and the tyre tab reads that key back. Update rewrites the
 * price text every frame while the current car is unlocked.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;


public class MainMenuGarage : MonoBehaviour
{

    public GameObject[] CarArr;
    public GameObject[] OldTyres;
	public GameObject BlackOut;

    public GameObject CarSelectButton;
    public GameObject TyreSelectButton ;
    public GameObject ColorSelectButton;

    public GameObject CarSelectController;
    public GameObject TyreSelectController;
    public GameObject ColorSelectController;
    public GameObject LevelSelectionScreen;

    private int carNumber;

    public TyreContentHandler TyreContentController;
    public ColorContentHandler ColorContentController;
    public VehicleContentHandler VehicleContentController;

    public SelectionMenu sMenu;

    public GameObject[] Cars;

    public Text PriceText;

    public Button next;
    public Button back;

    // Use this for initialization
    void Start()
    {
        // The level selection screen stays hidden until SelectBtnClick accepts an unlocked car.
        LevelSelectionScreen.SetActive(false);

        ButtonsSetting(true, false, false);
        // This must run after ButtonsSetting, because that method resets every tab button to
        // white.
        CarSelectButton.GetComponent<Image>().color = Color.black;

		Debug.Log ("Unlock all cars player Prefs: " + PlayerPrefs.GetInt ("UnlockAll"));

		UnlockAllCars ();
    }

	void UnlockAllCars()
	{
		// When the flag is 1, every entry in Cars gets a price of 0, but isLock is left unchanged.
		if (PlayerPrefs.GetInt ("UnlockAll") == 1) 
		{
			for (int i = 0; i < Cars.Length; i++)
			{
				Cars [i].GetComponent<CarLockHandler> ().price = 0;
			}
		}
	}

    public void ResetTyres(int cNum, int tNum)
    {
        TyreContentController.AddTyre(cNum, tNum);
    }

    /// <summary>
    /// Each panel whose flag is true is shown and its button made non-interactable. All three
    /// buttons are whitened, so callers blacken the active one afterwards.
    /// </summary>
    void ButtonsSetting(bool isCar, bool isTyre, bool isColor)
    {
        CarSelectController.SetActive(isCar);
        CarSelectButton.GetComponent<Button>().interactable = !isCar;
        CarSelectButton.GetComponent<Image>().color = Color.white;

        TyreSelectController.SetActive(isTyre);
        TyreSelectButton.GetComponent<Button>().interactable = !isTyre;
        TyreSelectButton.GetComponent<Image>().color = Color.white;

        ColorSelectController.SetActive(isColor);
        ColorSelectButton.GetComponent<Button>().interactable = !isColor;
        ColorSelectButton.GetComponent<Image>().color = Color.white;
    }

    public void CarSelectClick()
    {
		BlackOut.SetActive (true);

        ButtonsSetting(true, false, false);
        CarSelectButton.GetComponent<Image>().color = Color.black;
    }

    public void TyreSelectClick()
    {
		BlackOut.SetActive (true);

        ButtonsSetting(false, true, false);
        TyreSelectButton.GetComponent<Image>().color = Color.black;

        // This overwrites the browsing index with the saved selection, so Next and Prev then
        // continue from the last selected car.
        carNumber = PlayerPrefs.GetInt("SelectedVehicleNum");

        // Children 1 to 4 of the car are read, and each one's first child is stored as OldTyres[0]
        // to OldTyres[3].
        for (int i = 1; i <= 4; i++)
        {
            OldTyres[i - 1] = CarArr[carNumber].transform.GetChild(i).GetChild(0).gameObject;
        }

        TyreContentController.InitContent();
    }

    public void ColorSelectClick()
    {
		BlackOut.SetActive (true);

        ButtonsSetting(false, false, true);
        ColorSelectButton.GetComponent<Image>().color = Color.black;
        ColorContentController.StartColor();
    }

    public void NextCar()
    {

        carNumber += 1;
        // The index is clamped at 6. For example, 6 becomes 7 and is reset to 6, so Next stays on
        // the last car.
        if (carNumber == 7)
        {
            carNumber = 6;
        }
        Debug.Log("car number is " + carNumber);
        // This walks the fixed indices 0 to 6, unlike PrevCar, which walks CarArr.Length.
        for (int i = 0; i < 7; i++)
        {
            if (i == carNumber)
            {
                CarArr[i].SetActive(true);
                CarArr[i].transform.position = sMenu.vehicleSelTransforn.position;
                CarArr[i].transform.rotation = sMenu.vehicleSelTransforn.rotation;

                if (CarArr[i].GetComponent<CarLockHandler>().isLock)
                {
                    PriceText.text = CarArr[i].GetComponent<CarLockHandler>().price.ToString();
                }
                else
                {
                    PriceText.text = "Select";
                }
                CarArr[i].GetComponent<VehicleController>().y = 1.0f;

            }
            else
            {
                CarArr[i].SetActive(false);
            }
        }


    }

    public void PrevCar()
    {
        // The index never drops below 0, so Prev at the first car just redisplays it.
        if (carNumber > 0)
        {
            carNumber -= 1;
        }

        for (int i = 0; i < CarArr.Length; i++)
        {
            if (i == carNumber)
            {
                CarArr[i].SetActive(true);
                CarArr[i].transform.position = sMenu.vehicleSelTransforn.position;
                CarArr[i].transform.rotation = sMenu.vehicleSelTransforn.rotation;

                if (CarArr[i].GetComponent<CarLockHandler>().isLock)
                {
                    PriceText.text = CarArr[i].GetComponent<CarLockHandler>().price.ToString();
                }
                else
                {
                    PriceText.text = "Select";
                }
                CarArr[i].GetComponent<VehicleController>().y = 1.0f;
            }
            else
            {
                CarArr[i].SetActive(false);
            }
        }
    }

    public void SelectBtnClick()
    {
        // An unlocked car is saved and the level screen opens. A locked car is handed to
        // VehicleContentController instead.
        if (!CarArr[carNumber].GetComponent<CarLockHandler>().isLock)
        {
            PlayerPrefs.SetInt("SelectedVehicleNum", carNumber);
            Debug.Log("Env selected Vehicle "+ PlayerPrefs.GetInt("SelectedVehicleNum"));

			BlackOut.SetActive (true);

            LevelSelectionScreen.SetActive(true);
        }
        else
        {
            Debug.Log("Selected car number is: "+ carNumber);
            VehicleContentController.VehicleSelect(CarArr[carNumber]);
        }
           
    }
    void Update()
    {
        // Once the current car becomes unlocked, this replaces any price text with "Select", while
        // locked cars keep the price set by NextCar or PrevCar.
        if (!CarArr[carNumber].GetComponent<CarLockHandler>().isLock)
        {
            PriceText.text = "Select";
        }

    }


}
