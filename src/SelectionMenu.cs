using UnityEngine;

public class SelectionMenu : MonoBehaviour
{
    // Where the garage shows the browsed car.
    public Transform vehicleSelTransforn;
}
