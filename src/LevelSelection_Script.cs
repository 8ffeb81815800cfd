/*
 * Drives a six-slot level picker in which each slot has an unlocked and a locked button object,
 * chosen from saved integer flags for the mode held in Main_Menu.mode. OnEnable first shows every
 * slot as locked. LevelHandler then runs each frame and switches on the slots whose flag is set. A
 * button handler saves the chosen number under currentLevel and loads the scene for the current
 * mode.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelection_Script : MonoBehaviour {

    /// <summary>
    /// Paired by index with LockedButton; LevelHandler reaches indices 0 to 5, so both arrays need
    /// at least six entries.
    /// </summary>
    public GameObject[] UnLockedButton;
    public GameObject[] LockedButton;
	void OnEnable()
	{
        Debug.Log("PlayerPrefs :"+PlayerPrefs.GetInt("M_Level6"));
        // LockedButton is indexed with the same i, so it must be at least as long as
        // UnLockedButton.
        for (int i = 0; i < UnLockedButton.Length; i++)
        {
            UnLockedButton[i].SetActive(false);
            LockedButton[i].SetActive(true);
        }
       
	}
	// Update is called once per frame
	void Update()
    {
        LevelHandler();
	}

    /// <summary>
    /// Only ever unlocks slots, so a flag cleared while this screen is enabled shows only after the
    /// next OnEnable. A mode other than the two names leaves every slot locked.
    /// </summary>
    void LevelHandler()
    {
        Debug.Log("Mode" + Main_Menu.mode);
        if (Main_Menu.mode == "Maidow")
        {
            // GetInt returns 0 for a missing key, so the first level is open on a fresh install as
            // well as when stored as 1; a stored 2 would keep it locked.
            if (PlayerPrefs.GetInt("M_Level1") == 1 || PlayerPrefs.GetInt("M_Level1") == 0)
            {
                UnLockedButton[0].SetActive(true);
                LockedButton[0].SetActive(false);
            }
            // Later levels need the flag to be exactly 1; a missing key reads as 0 and stays
            // locked.
            if (PlayerPrefs.GetInt("M_Level2") == 1)
            {
                Debug.Log("M_Level2");
                UnLockedButton[1].SetActive(true);
                LockedButton[1].SetActive(false);
            }
            if (PlayerPrefs.GetInt("M_Level3") == 1)
            {
                UnLockedButton[2].SetActive(true);
                LockedButton[2].SetActive(false);
            }
            if (PlayerPrefs.GetInt("M_Level4") == 1)
            {
                UnLockedButton[3].SetActive(true);
                LockedButton[3].SetActive(false);
            }
            if (PlayerPrefs.GetInt("M_Level5") == 1)
            {
                UnLockedButton[4].SetActive(true);
                LockedButton[4].SetActive(false);
            }
            if (PlayerPrefs.GetInt("M_Level6") == 1)
            {
                UnLockedButton[5].SetActive(true);
                LockedButton[5].SetActive(false);
            }
         }

        if (Main_Menu.mode == "Desert")
        {
            if (PlayerPrefs.GetInt("D_Level1") == 1 || PlayerPrefs.GetInt("D_Level1") == 0)
            {
                UnLockedButton[0].SetActive(true);
                LockedButton[0].SetActive(false);
            }
            if (PlayerPrefs.GetInt("D_Level2") == 1)
            {
                Debug.Log("D_Level2");
                UnLockedButton[1].SetActive(true);
                LockedButton[1].SetActive(false);
            }
            if (PlayerPrefs.GetInt("D_Level3") == 1)
            {
                UnLockedButton[2].SetActive(true);
                LockedButton[2].SetActive(false);
            }
            if (PlayerPrefs.GetInt("D_Level4") == 1)
            {
                UnLockedButton[3].SetActive(true);
                LockedButton[3].SetActive(false);
            }
            if (PlayerPrefs.GetInt("D_Level5") == 1)
            {
                UnLockedButton[4].SetActive(true);
                LockedButton[4].SetActive(false);
            }
            if (PlayerPrefs.GetInt("D_Level6") == 1)
            {
                UnLockedButton[5].SetActive(true);
                LockedButton[5].SetActive(false);
            }
        }
    }

    public AudioClip buttonSound;

    /// <summary>
    /// currentLevel is written even when no scene loads: Desert mode also needs M_Level6 equal to
    /// 1, otherwise only the sound plays. The next five handlers differ only in the number stored.
    /// </summary>
    public void Level_Selection1()
    {
        PlayerPrefs.SetInt("currentLevel", 1);
        if (Main_Menu.mode == "Maidow")  { 
            Application.LoadLevel("MissionMaidow");
        }
        if (Main_Menu.mode == "Desert" && PlayerPrefs.GetInt("M_Level6") == 1)
        {
            Application.LoadLevel("MissionDesert");
        }
        menubtnsound();
    }
   
    public void Level_Selection2()
    {
        PlayerPrefs.SetInt("currentLevel", 2);
        if (Main_Menu.mode == "Maidow")
        {
            Application.LoadLevel("MissionMaidow");
        }
        if (Main_Menu.mode == "Desert" && PlayerPrefs.GetInt("M_Level6") == 1)
        {
            Application.LoadLevel("MissionDesert");
        }
        menubtnsound();
    }
    public void Level_Selection3()
    {
        PlayerPrefs.SetInt("currentLevel", 3);
        if (Main_Menu.mode == "Maidow")
        {
            Application.LoadLevel("MissionMaidow");
        }
        if (Main_Menu.mode == "Desert" && PlayerPrefs.GetInt("M_Level6") == 1)
        {
            Application.LoadLevel("MissionDesert");
        }
        menubtnsound();
    }
    public void Level_Selection4()
    {
        PlayerPrefs.SetInt("currentLevel", 4);
        if (Main_Menu.mode == "Maidow")
        {
            Application.LoadLevel("MissionMaidow");
        }
        if (Main_Menu.mode == "Desert" && PlayerPrefs.GetInt("M_Level6") == 1)
        {
            Application.LoadLevel("MissionDesert");
        }
        menubtnsound();
    }
    public void Level_Selection5()
    {
        PlayerPrefs.SetInt("currentLevel", 5);
        if (Main_Menu.mode == "Maidow")
        {
            Application.LoadLevel("MissionMaidow");
        }
        if (Main_Menu.mode == "Desert" && PlayerPrefs.GetInt("M_Level6") == 1)
        {
            Application.LoadLevel("MissionDesert");
        }
        menubtnsound();
    }
    public void Level_Selection6()
    {
        PlayerPrefs.SetInt("currentLevel", 6);
        if (Main_Menu.mode == "Maidow")
        {
            Application.LoadLevel("MissionMaidow");
        }
        if (Main_Menu.mode == "Desert" && PlayerPrefs.GetInt("M_Level6") == 1)
        {
            Application.LoadLevel("MissionDesert");
        }
        menubtnsound();
    }
    public void Back()
    {

        Application.LoadLevel("NewMenu");
        menubtnsound();
    }
    /// <summary>
    /// Runs i from 2 through the button count, e.g. 2 to 6 for six buttons, zeroing the Level and
    /// star keys and Score on each pass.
    /// </summary>
    private void Level_Locked_UnLocked()
    {
        for (int i = 2; i <= UnLockedButton.Length; i++)
        {
            PlayerPrefs.SetInt("Level" + i, 0);
            PlayerPrefs.SetInt("star_level_" + 1, 0);
            PlayerPrefs.SetInt("star_level_" + i, 0);
            PlayerPrefs.SetInt("Score", 0);

        }
        Debug.Log("Unlocked Level" + (PlayerPrefs.GetInt("SelectLevel") + 1) + "=" + PlayerPrefs.GetInt("Level" + (PlayerPrefs.GetInt("SelectLevel") + 1)));
    }
    /// <summary>
    /// audio is the AudioSource on this GameObject, so one must be attached.
    /// </summary>
    private void menubtnsound()
    {
        audio.PlayOneShot(buttonSound);

    }
}
