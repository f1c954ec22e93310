using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class CarLockHandler : MonoBehaviour
{
    public int carNum;
    /// <summary>
    /// Serialized Inspector values override this 1000 default on existing components.
    /// </summary>
    public int price = 1000;
    public bool isLock;

    void Start()
    {
        // A car bought in the garage stays unlocked.
        if (PlayerPrefs.GetInt("UnlockedVehicle" + carNum) == 1)
        {
            isLock = false;
        }
    }
}
