using UnityEngine;

public class VehicleController : MonoBehaviour
{
    // Turntable speed in degrees a frame about the vertical axis.
    public float y;

    void Update()
    {
        transform.Rotate(0, y, 0);
    }
}
