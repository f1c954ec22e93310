/*
 * Acts when a collider enters this trigger: isEffectStop true starts the tunnel effect, false
 * stops it.
 */
using UnityEngine;

public class EffectStopStart : MonoBehaviour {

    public EffectController effectControll;
    public bool isEffectStop;

    void OnTriggerEnter(Collider c)
    {
        Debug.Log("tag " + c.tag);
        // A substring match, unlike CompareTag, so any tag containing Player counts.
        if (c.tag.Contains("Player"))
        {
            if (isEffectStop)
            {
                effectControll.TunnelEffectStart();
            }  else 
            {
                Debug.Log("stop....... ");
                effectControll.TunnelEffectStop();
            }
        }
    }
}
