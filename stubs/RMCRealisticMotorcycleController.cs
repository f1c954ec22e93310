// Stand-in for the motorcycle physics asset that RMCMobileUI drives: only the two inputs it sets.
using UnityEngine;

public class RMCRealisticMotorcycleController : MonoBehaviour
{
    public float motorInput;
    public float steerInput;
}
