/*
 * Unlocks level-select buttons from a saved progress number. Start reads the value stored under
 * the "level1" PlayerPrefs key, Update sets buttons interactable every frame according to that
 * value, and the levelbuttonN methods raise the value and save it. Progress only grows through
 * these methods, and nothing here sets interactable back to false, so a button once unlocked stays
 * unlocked while this component runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelmanager : MonoBehaviour
{
    public Button level2;
    public Button level3;
    public Button level4;
    public Button level5;
    public Button level6;
    public Button level7;
    public Button level8;
    public Button level9;
    public Button level10;

    public Button missiontwo;
    public Button missionthree;
    /// <summary>
    /// Highest level reached: 0 or less unlocks nothing in Update, and 9 or more unlocks every
    /// button, including both mission buttons.
    /// </summary>
    public int levelmanage;
    // Start is called before the first frame update
    void Start()
    {
        // The field's current serialized value is the default when the key has never been saved,
        // so a fresh install starts from it.
        levelmanage = PlayerPrefs.GetInt("level1", levelmanage);
    }

    // Update is called once per frame
    void Update()
    {
        // Each exact value from 1 to 7 has its own block listing every button it opens, and values
        // of 8 and above fall into the >= blocks below; for example, 5 enables level2 through
        // level6 plus missiontwo, which first opens at 3, while missionthree first opens at 6.
        if (levelmanage == 1)
        {
            level2.interactable = true;
        }
        if (levelmanage == 2)
        {
            level2.interactable = true;
            level3.interactable = true;
        }
        if (levelmanage == 3)
        {
            level2.interactable = true;
            level3.interactable = true;
            level4.interactable = true;
            missiontwo.interactable = true;
        }
        if (levelmanage == 4)
        {
            level2.interactable = true;
            level3.interactable = true;
            level4.interactable = true;
            level5.interactable = true;
            missiontwo.interactable = true;
        }
        if (levelmanage == 5)
        {
            level2.interactable = true;
            level3.interactable = true;
            level4.interactable = true;
            level5.interactable = true;
            level6.interactable = true;
            missiontwo.interactable = true;
        }
        if (levelmanage == 6)
        {
            level2.interactable = true;
            level3.interactable = true;
            level4.interactable = true;
            level5.interactable = true;
            level6.interactable = true;
            level7.interactable = true;

            missiontwo.interactable = true;
            missionthree.interactable = true;
        }
        if (levelmanage == 7)
        {
            level2.interactable = true;
            level3.interactable = true;
            level4.interactable = true;
            level5.interactable = true;
            level6.interactable = true;
            level7.interactable = true;
            level8.interactable = true;

            missiontwo.interactable = true;
            missionthree.interactable = true;
        }
        if (levelmanage >= 8)
        {
            level2.interactable = true;
            level3.interactable = true;
            level4.interactable = true;
            level5.interactable = true;
            level6.interactable = true;
            level7.interactable = true;
            level8.interactable = true;
            level9.interactable = true;

            missiontwo.interactable = true;
            missionthree.interactable = true;
        }
        // Not an else branch: a value of 9 passes both this check and the previous one, adding
        // level10 on top of level2 through level9.
        if (levelmanage >= 9)
        {
            level10.interactable = true;
        }
    }
    /// <summary>
    /// Each levelbuttonN raises progress to N and saves it. Calling a lower one keeps the higher
    /// value.
    /// </summary>
    public void levelbutton1()
    {
        // Mathf.Max keeps progress from dropping, so with 6 stored, calling levelbutton2 leaves it
        // at 6 and writes 6 again.
        levelmanage = Mathf.Max(levelmanage, 1);
        // Every level saves under this one key, the same key Start reads, so the next scene load
        // resumes from the highest value reached.
        PlayerPrefs.SetInt("level1", levelmanage);
    }
    public void levelbutton2()
    {
        levelmanage = Mathf.Max(levelmanage, 2);
        PlayerPrefs.SetInt("level1", levelmanage);
    }
    public void levelbutton3()
    {
        levelmanage = Mathf.Max(levelmanage, 3);
        PlayerPrefs.SetInt("level1", levelmanage);
    }
    public void levelbutton4()
    {
        levelmanage = Mathf.Max(levelmanage, 4);
        PlayerPrefs.SetInt("level1", levelmanage);
    }
    public void levelbutton5()
    {
        levelmanage = Mathf.Max(levelmanage, 5);
        PlayerPrefs.SetInt("level1", levelmanage);
    }
    public void levelbutton6()
    {
        levelmanage = Mathf.Max(levelmanage, 6);
        PlayerPrefs.SetInt("level1", levelmanage);
    }
    public void levelbutton7()
    {
        levelmanage = Mathf.Max(levelmanage, 7);
        PlayerPrefs.SetInt("level1", levelmanage);
    }
    public void levelbutton8()
    {
        levelmanage = Mathf.Max(levelmanage, 8);
        PlayerPrefs.SetInt("level1", levelmanage);
    }
    public void levelbutton9()
    {
        levelmanage = Mathf.Max(levelmanage, 9);
        PlayerPrefs.SetInt("level1", levelmanage);
    }
    
}
