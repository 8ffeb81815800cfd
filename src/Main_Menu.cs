/*
 * Switches between three canvases in next_canvas: Back shows index 0, Play shows index 1, and
 * Scene1 or Scene2 show index 2 while storing the chosen mode in the static mode field read by
 * LevelSelection_Script. Start hides the dialogue text and moves MainCamera along the iTween path
 * named path over 100 seconds.
 */
using UnityEngine;
using System.Collections;

public class Main_Menu : MonoBehaviour {

    public GameObject[] next_canvas;

    public GameObject MainCamera;
    public static string mode;
    public GameObject desertlockedbtn;

    void Start()
    {
        desertdialougeText.SetActive(false);
        Time.timeScale = 1;
        iTween.MoveTo(MainCamera, iTween.Hash("path", iTweenPath.GetPath("path"), "time", 100f));
    }

    // Update is called once per frame
    void Update()
    {
        

    }

    public AudioClip menubtnsound;
    public GameObject desertdialougeText;

    public void Play()

    {
        next_canvas[0].SetActive(false);
        next_canvas[1].SetActive(true);
        btnsound();
    }

    public void Share()
    {

        Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000&hl=en");

    }
    public void Rate()
    {

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
    }

    public void Back()
    {
        next_canvas[0].SetActive(true);
        next_canvas[1].SetActive(false);
        next_canvas[2].SetActive(false);
        desertlockedbtn.SetActive(false);
        btnsound();
    }

    public void Scene1()
    {
        mode = "Maidow";
        next_canvas[0].SetActive(false);
        next_canvas[1].SetActive(false);
        next_canvas[2].SetActive(true);
        desertlockedbtn.SetActive(false);
    }

    /// <summary>
    /// mode becomes Desert even when the saved M_Level6 flag is not 1, but then the canvases stay
    /// as they are.
    /// </summary>
    public void Scene2()
    {
        mode = "Desert";
        if (PlayerPrefs.GetInt("M_Level6") == 1)
        {
            next_canvas[0].SetActive(false);
            next_canvas[1].SetActive(false);
            next_canvas[2].SetActive(true);
        }
    }

    public void DesertLockButton()
    {
        StartCoroutine(waitfordialouge());
        
    }

    void btnsound()
    {
        audio.PlayOneShot(menubtnsound);
    }

    /// <summary>
    /// Shows the text for five seconds; each tap of DesertLockButton starts its own timer.
    /// </summary>
    IEnumerator waitfordialouge()
    {
        desertdialougeText.SetActive(true);
        yield return new WaitForSeconds(5);
        desertdialougeText.SetActive(false);
    }
}
