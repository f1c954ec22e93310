using UnityEngine;

/// <summary>
/// Unity calls Start once, then Update every frame while enabled.
/// </summary>
public class CheckingAds : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
