/*
 * Shows the level-cleared screen when a Player-tagged collider enters this trigger, hiding the
 * on-screen UI.
 */
using UnityEngine;

public class carfinishpoint : MonoBehaviour
{

    public GameObject onscreen,levelcleared;
    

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
            levelcleared.SetActive(true);
            onscreen.SetActive(false);
            // Freezes game time and audio.
            Time.timeScale =0f;
            AudioListener.pause=true;
        }
    }
}
