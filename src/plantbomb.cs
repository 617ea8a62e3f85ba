/*
 * Runs a bomb objective: when the Player enters this trigger, it reveals the bomb and a popup, and
 * once the bomb's ExplosiveObject hit points reach zero, it starts both door animators and removes
 * the bomb. The ok method closes the popup and restores a time scale of 1.
 */
using UnityEngine;
using UnityEngine.AI;

public class plantbomb : MonoBehaviour
    
{
    public GameObject Bomb, Bombmodel, popup, door1, door2,mainscreen;
    public float damage;
    public GameObject efx;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame; deactivating this object afterwards stops the check, so the doors
        // open once.
        if(Bomb.GetComponent<ExplosiveObject>().hitPoints<=0)
        {
            door1.GetComponent<Animator>().enabled = true;
            door2.GetComponent<Animator>().enabled = true;
            Bomb.GetComponent<MeshCollider>().enabled = false;
            Bombmodel.SetActive(false);
            gameObject.SetActive(false);
        }
    }
    private void OnTriggerEnter(Collider Other)
    {
        if(Other.tag.Equals("Player"))
        {
            Bomb.SetActive(true);
            popup.SetActive(true);
            mainscreen.SetActive(false);
            // Turning off the trigger keeps a second entry from reopening the popup.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            efx.SetActive(false);
        }
    }
    public void ok()
    {
        mainscreen.SetActive(true);
        popup.SetActive(false);
        Time.timeScale = 1;
    }
}
