/*
 * Countdown level timer: Start loads level_Time into the static timeSinceStart, and Update
 * subtracts frame time. At zero, Update holds the value at 0, switches from itwencamera to
 * playermenucamera, and logs a failure. OnGUI draws the remaining whole seconds as a label, scaled
 * from a 1024x768 layout to the current screen.
 */
using UnityEngine;

public class menutimer: MonoBehaviour 
{
	public Vector3 scale;

	public GUIStyle timerstyle;
	float startTime;
	

	public Texture timertext;

	float restSeconds;
	float roundedRestSeconds;
	float displaySeconds;
	float displayMinutes;
	float displayfraction;
	public static float timeSinceStart ;
	int countDownSeconds;
	string labeltext;
	public Texture timerbg;
	
	public  Texture healthbar;
	public static bool Go;
	public static CounterTimer counterTimer;
	public static GUI_Controller gUI_Controller;
	public bool isCalled;
	public int level_Time;
	
	public GameObject Healthdow;
	public GameObject itwencamera ;
	public GameObject playermenucamera;
	
	public float originalWidth = 1024;  // define here the original resolution
	public float originalHeight = 768; 
	
	/// <summary>
	/// Starts with itwencamera on and playermenucamera off; Update reverses this when time runs
	/// out.
	/// </summary>
	void Awake(){		
		itwencamera.SetActive(true);
		playermenucamera.SetActive(false);
	
	}

	void Start () 
	{	
		timeSinceStart = level_Time;			
		restSeconds = countDownSeconds;
		roundedRestSeconds = Mathf.CeilToInt (restSeconds);
		displaySeconds = roundedRestSeconds % 60;
		displayMinutes = roundedRestSeconds / 60;
		displayfraction = roundedRestSeconds * 100;
		displayfraction = displayfraction % 100;
		labeltext = string.Format ("{0:00}:{1:00}:{2:00}", displayMinutes, displaySeconds, displayfraction);
	}	

	void Update ()
	{
		timeSinceStart -= Time.deltaTime;
			
		// Because this repeats on every frame while the value is 0, the camera switch and the log
		// run every frame, not just once.
		if(timeSinceStart <= 0)
		{		
			timeSinceStart -= Time.deltaTime;
			timeSinceStart = 0;
			itwencamera.SetActive(false);
			playermenucamera.SetActive(true);
			
			Debug.Log("level failed");
		}
	}

	void OnGUI()
	{	float rx = Screen.width / originalWidth; 
		float ry = Screen.height / originalHeight; 
		scale.x = rx; 
		scale.y= ry; 
		scale.z=1; 
		
		// Saved so the scaling applies only to this component's GUI calls and is undone at the
		// end.
		Matrix4x4 oldMatrix = GUI.matrix; 
			
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale); 
		
	// The cast truncates toward zero, so 4.7 seconds left shows as 4.
	GUI.Label(new Rect(-9,-9,300,50),(int)timeSinceStart + string.Empty,timerstyle);

		// ------ Seconds Calculations
		
		if(restSeconds <= 10f)
		{		
			roundedRestSeconds = Mathf.CeilToInt (restSeconds);
			displaySeconds = restSeconds %60;
			displayMinutes = restSeconds /60;
			displayfraction = Time.time*100;
			displayfraction = displayfraction % 100;					
			labeltext = string.Format ("{0:00}:{1:00}:{2:00}", displayMinutes, displaySeconds, displayfraction);
		}	
		
		GUI.matrix = oldMatrix; // restore the GUI
	}
}
