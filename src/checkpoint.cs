/*
 * When a Player-tagged collider enters this trigger, it swaps cameras, pauses the car's rigidbody,
 * starts harlyquinn's animation and following, hides the on-screen UI, then removes this
 * checkpoint.
 */
using UnityEngine;

public class checkpoint : MonoBehaviour
{

    public GameObject harlyquinn,onscreen,  camera1,  camera2, car;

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
            car.GetComponent<EVP.RigidbodyPause>().pause = true;
            harlyquinn.GetComponent<Animation>().enabled = true;
            harlyquinn.GetComponent<FollowTarget>().enabled = true;
            onscreen.SetActive(false);
            // The map marker is switched off before the object is deactivated and destroyed.
            gameObject.GetComponent<MapMarker>().enabled = false;
            gameObject.GetComponent<MapMarker>().isActive = false;
            gameObject.SetActive(false);
            Destroy(gameObject);
        }
    }
   
}
