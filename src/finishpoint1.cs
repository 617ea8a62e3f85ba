/*
 * On a Player-tagged trigger entry, switches from camera1 to camera2, hides checkpostspeedlimit,
 * and slows time while muting audio.
 */
using UnityEngine;

public class finishpoint1: MonoBehaviour
{


    public GameObject  camera1, camera2, checkpostspeedlimit;

    void Start()
    {

    }

    void Update()
    {

    }
    void OnTriggerEnter(Collider other)
    {
        if (other.tag.Equals("Player"))
        {
            camera1.SetActive(false);
            camera2.SetActive(true);
            checkpostspeedlimit.SetActive(false);
            // Time runs at 30% speed rather than stopping.
            Time.timeScale = 0.3f;
            AudioListener.pause = true;
        }
    }
}
