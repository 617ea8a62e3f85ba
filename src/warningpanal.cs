/*
 * Shows an instruction panel and freezes time when the Player enters this trigger. The ok method
 * resumes time, starts the checkpost animator, hides this trigger object and enables the speed
 * check and the finish point.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class warningpanal : MonoBehaviour
{

    public GameObject instructionpanal, sppedcheck,mainscreen,finishpoint,checkpost;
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
            Time.timeScale = 0;
            

        }
    }
    public void ok()
    {
        mainscreen.SetActive(true);
        instructionpanal.SetActive(false);
        Time.timeScale = 1;
        checkpost.GetComponent<Animator>().enabled = true;
        // The rest of ok still runs after this call, so the speed check and the finish point are
        // enabled as well.
        gameObject.SetActive(false);

        sppedcheck.SetActive(true);
        finishpoint.SetActive(true);
    }
}
