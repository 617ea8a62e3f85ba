/*
 * Fails the level when swatcar comes within 20 or drifts beyond 55 units, pausing time and audio.
 */
using UnityEngine;

public class exampleclass : MonoBehaviour
{
    public GameObject mainscreen,levelfailed;
    public Transform swatcar;
    public float dist;

    void Update()
    {
        if (swatcar)
        {
            dist = Vector3.Distance(swatcar.position, transform.position);

        }
        // If swatcar is unset or destroyed, dist keeps its last or inspector value, so the checks
        // below still run.
        if (dist <= 20f)
        {
            Time.timeScale = 0f;
            levelfailed.SetActive(true);
            mainscreen.SetActive(false);
            AudioListener.pause = true;
        }
        if (dist >= 55f)
        {
            Time.timeScale = 0f;
            levelfailed.SetActive(true);
            mainscreen.SetActive(false);
            AudioListener.pause = true;
        }

    }
}
