/*
 * Activates the GameFailed object when a collider tagged Player enters this trigger;
 * ShowUnityAdForResumeGP later deactivates it again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CarFallenDown : MonoBehaviour {

    public GameObject GameFailed ;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            Debug.Log("GameOver");
            GameFailed.SetActive(true);
        }
    }

    /// <summary>
    /// Calls AdInitializer.ShowResumeGameAdd first, then deactivates GameFailed within the same
    /// call.
    /// </summary>
    public void ShowUnityAdForResumeGP()
    {
        AdInitializer.ShowResumeGameAdd();
        GameFailed.SetActive(false);
    }
}
