/*
 * Follows warningpanal's flow without a checkpost: entering pauses the game behind an instruction
 * panel, and ok resumes it, enables the speed check and the finish point, then deactivates this
 * trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class warningpanal1 : MonoBehaviour
{

    public GameObject instructionpanal, sppedcheck,mainscreen,finishpoint;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag.Equals("Player"))
        {
            mainscreen.SetActive(false);
            instructionpanal.SetActive(true);
            // With timeScale at 0, physics and scaled time stay frozen until ok sets it back to 1.
            Time.timeScale = 0;
            

        }
    }
    public void ok()
    {
        mainscreen.SetActive(true);
        instructionpanal.SetActive(false);
        Time.timeScale = 1;

        sppedcheck.SetActive(true);
        finishpoint.SetActive(true);
        gameObject.SetActive(false);
    }
}
