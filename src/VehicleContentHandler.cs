/*
 * Buys a car when the saved coin total covers its price, equal included: 1250 coins for a 1000 car
 * leave 250, unlock it and save its number as unlocked; otherwise it only logs the shortfall.
 */
using UnityEngine;

public class VehicleContentHandler : MonoBehaviour
{
    // Buys a locked car with the player's coins.
    public void VehicleSelect(GameObject vehicle)
    {
        CarLockHandler car = vehicle.GetComponent<CarLockHandler>();
        int coins = PlayerPrefs.GetInt("TotalCoins");
        if (coins >= car.price)
        {
            PlayerPrefs.SetInt("TotalCoins", coins - car.price);
            car.isLock = false;
            PlayerPrefs.SetInt("UnlockedVehicle" + car.carNum, 1);
        }
        else
        {
            Debug.Log("Not enough coins: " + coins + " of " + car.price);
        }
    }
}
