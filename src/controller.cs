/*
 * Holds the UI button handlers for the menu and level scenes: they toggle panels, load scenes by
 * name or by build index, open external pages, and pause or resume through Time.timeScale and
 * AudioListener.pause. Start freezes both, so play stays halted until ok or resume restores them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;



public class controller : MonoBehaviour
{

    /// <summary>
    /// Each handler calls SetActive on its panels, so any panel it uses must be assigned.
    /// </summary>
    public GameObject loadingpanal, levelpanal, missionpanal, levelone, leveltwo, levelthree, instructionpanal, mainscreen, pausepanal;

 
    void Start()
    {
        // Time.timeScale is global and persists across scene loads, and every scene holding this
        // component starts paused.
        AudioListener.pause = true;
        Time.timeScale = 0f;

    }

    void Update()
    {
        
    }

    /// <summary>
    /// Mission handlers show their level group with the level panel and hide the mission panel;
    /// backselectionlevels reverses all three.
    /// </summary>
    public void Missionone()
    {
        levelone.SetActive(true);                                                                
        levelpanal.SetActive(true);
        missionpanal.SetActive(false);
    }


    public void Missiontwo()
    {
        leveltwo.SetActive(true);
        levelpanal.SetActive(true);
        missionpanal.SetActive(false);
    }

    public void Missionthree()
    {
        levelthree.SetActive(true);
        levelpanal.SetActive(true);
        missionpanal.SetActive(false);
    }

    public void Play()
    {
        // LoadScene takes effect on the next frame, so the loading panel can be shown first.
        loadingpanal.SetActive(true);
        SceneManager.LoadScene("levelselect");                        
    }
    
    public void More()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=ObnoFen+Games");
    }

    public void Rate()                                                                                                         
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.obnofengames.independenceday.us.army.superhero.war.fight");
    }

    public void backselection()
    {
        SceneManager.LoadScene("start");
        loadingpanal.SetActive(true);
    }

    public void backselectionlevels()
    {
        missionpanal.SetActive(true);
        levelone.SetActive(false);
        levelpanal.SetActive(false);
        leveltwo.SetActive(false);
        levelthree.SetActive(false);
    }

  public void Exit()
    {
        Application.Quit();
    }

    public void restart()
    {
        // Reloading by build index reruns Start, which pauses time and audio again.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
    
    public void resume()
    {
        pausepanal.SetActive(false);
        mainscreen.SetActive(true);
        AudioListener.pause =false;
        Time.timeScale = 1f;
    }

    /// <summary>
    /// Same restore as resume, but for the instruction panel; one of these lifts the pause Start
    /// applies.
    /// </summary>
    public void ok()
    {
        instructionpanal.SetActive(false);
        mainscreen.SetActive(true);
        AudioListener.pause = false;
        Time.timeScale = 1f;
    }

    public void home()
    {
        SceneManager.LoadScene("start");
    }

    public void Next()
    {
        SceneManager.LoadScene("levelselect");
        
    }
    
   /// <summary>
   /// UI buttons still respond at timeScale zero, so resume can be clicked while paused.
   /// </summary>
   public void pausecharacter()
    {
        pausepanal.SetActive(true);
        mainscreen.SetActive(false);
        AudioListener.pause = true;
        Time.timeScale = 0f;
    }

    /// <summary>
    /// Level1 to Level9 differ only in the scene name loaded.
    /// </summary>
    public void Level1()
    {
        loadingpanal.SetActive(true);
        SceneManager.LoadScene("level1");
    }

    public void Level2()
    {
        loadingpanal.SetActive(true);
        SceneManager.LoadScene("level2");
    }

    public void Level3()
    {
        loadingpanal.SetActive(true);
        SceneManager.LoadScene("level3");
    }

    public void Level4()
    {
        loadingpanal.SetActive(true);
        SceneManager.LoadScene("level4");
    }

    public void Level5()
    {
        loadingpanal.SetActive(true);
        SceneManager.LoadScene("level5");
    }

    public void Level6()
    {
        loadingpanal.SetActive(true);
        SceneManager.LoadScene("level6");
    }

    public void Level7()
    {
        loadingpanal.SetActive(true);
        SceneManager.LoadScene("level7");
    }

    public void Level8()
    {
        loadingpanal.SetActive(true);
        SceneManager.LoadScene("level8");
    }

    public void Level9()
    {
        loadingpanal.SetActive(true);
        SceneManager.LoadScene("level9");
    }
}
