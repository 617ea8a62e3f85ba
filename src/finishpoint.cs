/*
 * Shows the level-cleared screen and hides the on-screen UI when a Player-tagged collider enters,
 * without pausing time.
 */
using UnityEngine;

public class finishpoint : MonoBehaviour {

    public GameObject levelcleared,onscreen;

  
	void Start () {

    }

    void Update () {
		
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.tag.Equals("Player"))
        {
            levelcleared.SetActive(true);
            onscreen.SetActive(false);
           
        }
    }
}
