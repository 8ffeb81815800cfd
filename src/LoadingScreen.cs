/*
 * Spins a loading texture, then loads the scene named in the static levelname, which must be set
 * beforehand. Update loads it once loadmylevel is true.
 */
using UnityEngine;

public class LoadingScreen : MonoBehaviour
{
    public static bool loadmylevel;
    public Texture loadingtexture;
    public float rotationAngle = 0;
    public static string levelname = string.Empty;
    public static bool networkissue;
    void Start()
    {
        Time.timeScale = 1; 
        loadmylevel = false;
       
        GoogleMobileAdsDemoScript.RequestInterstitial();
        Invoke("adLoaded", 3);
    }

    void loadlevel()
    {
        loadmylevel = true;
    }

    /// <summary>
    /// A ready ad is shown and loading waits six more seconds, nine after Start; otherwise loading
    /// starts now.
    /// </summary>
    void adLoaded()
    {
        if (GoogleMobileAdsDemoScript.interstitial.IsLoaded())
        {
            Invoke("loadlevel", 6);
            GoogleMobileAdsDemoScript.interstitial.Show();
        }
        else
        {
            loadmylevel = true;
        }
    }

    void Update()
    {
        if (loadmylevel)
        {
            Application.LoadLevel(levelname);
        }
        // While networkissue stays true, a new two-second Invoke is queued every frame.
        if (networkissue)
        {
            Invoke("waitoloadmylevel", 2);
        }
    }

    void waitoloadmylevel()
    {
        loadmylevel = true;
    }

    void OnGUI()
    {
        GUI.BeginGroup(new Rect(0, 0, Screen.width, Screen.height));
        rotationAngle = rotationAngle + 1;
        GUIUtility.RotateAroundPivot(rotationAngle, new Vector2(Screen.width / 2, Screen.height / 2));
        GUI.DrawTexture(new Rect(Screen.width / 2 - 75, Screen.height / 2 - 75, 150, 150), loadingtexture);

        GUI.EndGroup();
    }
}
