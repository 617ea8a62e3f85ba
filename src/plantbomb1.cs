/*
 * Runs the same bomb objective as plantbomb: entering the trigger reveals the bomb and a popup,
 * and zero bomb hit points open both doors and remove the bomb. It adds one step: the enemy object
 * is activated at that moment.
 */
using UnityEngine;
using UnityEngine.AI;

public class plantbomb1 : MonoBehaviour
{
    public GameObject Bomb, Bombmodel, popup, door1, door2,mainscreen,enemy;
    public float damage;
    public GameObject efx;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame until this object deactivates itself at the end of the block, so the
        // doors and the enemy are triggered only once.
        if(Bomb.GetComponent<ExplosiveObject>().hitPoints<=0)
        {
            door1.GetComponent<Animator>().enabled = true;
            door2.GetComponent<Animator>().enabled = true;
            Bomb.GetComponent<MeshCollider>().enabled = false;
            Bombmodel.SetActive(false);
            enemy.SetActive(true);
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
            // Disabling the box collider keeps the popup from reappearing on re-entry.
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
