using UnityEngine;

/// <summary>
/// Fails the level when SpeedoMeter's a is 20 or less. Update keeps running at time scale 0, so the
/// failure is reapplied every frame.
/// </summary>
public class speedometercheck1 : MonoBehaviour
{
    public GameObject speedcheck,onscreen,levelfailed,levelfailedtext,levelcleared;
    // Start is called before the first frame update
    void Start()
    { 
}

    // Update is called once per frame
    void Update()

    {
        if (speedcheck.GetComponent<SpeedoMeter>().a <= 20)
        {
            Time.timeScale = 0;
            AudioListener.pause = true;
            onscreen.SetActive(false);
            levelfailed.SetActive(true);
            levelfailedtext.SetActive(true);
        }
    }


}
