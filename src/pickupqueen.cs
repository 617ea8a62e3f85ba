using UnityEngine;
using UnityEngine.SceneManagement;

public class pickupqueen : MonoBehaviour
{
    public GameObject harlyquinn,camera1,camera2,car,onscreen,finishline;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Deactivating this object last means the pickup only runs once. The car's pause flag is
    /// cleared so it can move again on the camera1 view.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if(other.tag.Equals("Box"))
        {
            camera1.SetActive(true);
            camera2.SetActive(false);
            car.GetComponent<EVP.RigidbodyPause>().pause = false;
            harlyquinn.SetActive(false);
            onscreen.SetActive(true);
            finishline.SetActive(true);
            gameObject.SetActive(false);
        }
    }
}
