/*
 * Shows or hides the assigned tunnel effect object through its active flag.
 */
using UnityEngine;

public class EffectController : MonoBehaviour
{
    public GameObject tunnelEffect;

    public void TunnelEffectStart()
    {
        tunnelEffect.SetActive(true);
    }

    public void TunnelEffectStop()
    {
        tunnelEffect.SetActive(false);
    }
}
