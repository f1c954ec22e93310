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

    void Start()
    {
    }
}
