/*
 * Shows a pause menu with restart, Menu and a volume slider while paused, and enableButtonPause
 * toggles pausing. Every frame, the slider value is applied to the AudioListener and saved as
 * Volume.
 */
using UnityEngine;

public class pauseGame : MonoBehaviour
{

public string mainMenuSceneName;
public string controlsMenuSceneName;
public Font pauseMenuFont;

private bool pauseEnabled;

public float native_width = 1280;
public float native_height = 800;
public GUISkin pauseSkin;

public static bool displayPause;



public int Width0 = 50, Height0= -50, MarginLeft0= 405, MarginTop0=556;


public int Width = 55, Height = -74, Width2 = 50, Height2 = -333;
	public int MarginLeft = 402, MarginTop = 307;
	
	public int Margin2Left = 405, Margin2Top = 556;
	
public bool freeze;

public float hSliderValue = 0.5f;

private bool showGraphicsDropDown;

public void Start()
{
	pauseEnabled=false;
	Time.timeScale = 1;
	AudioListener.volume = 1;	
	Screen.showCursor=false;
	freeze = true;
	
	// Reads the volume saved by SplashScreen or by an earlier Update, and GetFloat gives 0 if none
	// was saved; from the first Update this replaces the volume of 1 set above.
	hSliderValue= PlayerPrefs.GetFloat("Volume");
	
}

public void Update()
{
	AudioListener.volume = hSliderValue;
	PlayerPrefs.SetFloat("Volume",hSliderValue);
}

public void OnGUI()
{
	GUI.skin = pauseSkin;
	 float  scalex = Screen.width / native_width;
        float scaley = Screen.height / native_height;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(scalex, scaley, 1));
	
	if(pauseEnabled==true)
	{
	
	
		if (GUI.Button(new Rect(MarginLeft0-40, MarginTop0-40, (MarginLeft0-40) + Width0-20, (MarginTop0-40) + Height0+10),"Ulangi"))
			Application.LoadLevel(Application.loadedLevelName);
			
			if (GUI.Button(new Rect(MarginLeft-40, MarginTop-40, (MarginLeft-40) + Width-20, (MarginTop-40) + Height+10),"Menu"))
			{
			Debug.Log ("menu 1");
			// Time.timeScale carries over into the loaded scene, so it is reset first; the restart
			// button relies on Start setting it back to 1.
			Time.timeScale = 1;
			Application.LoadLevel("Menu");
			}
		
			hSliderValue = GUI.HorizontalSlider(new Rect(Margin2Left-40, Margin2Top-40, (Margin2Left-40) + Width2-20, (Margin2Top-40) + Height2+10), hSliderValue, 0.0f, 1.0f,"horizontalslider","horizontalsliderthumb");
		  
			
	
	
	}

}

public void enableButtonPause()
{
	if (pauseEnabled)
	{
	pauseEnabled=false;
	SendMessage("enableInv", SendMessageOptions.DontRequireReceiver);
	Time.timeScale = 1;
	(GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).enabled = true;
	
	}
	else
	{
	pauseEnabled=true;
	
	SendMessage("disableInv",SendMessageOptions.DontRequireReceiver);
	// After disableFreeze, pausing shows the menu but leaves time running.
	if(freeze == true)
	Time.timeScale = 0;
	// The cursor is shown and this object's own sprite hidden while paused; unpausing re-enables
	// the sprite but does not change the cursor.
	Screen.showCursor=true;
	
	(GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).enabled = false;
	}

}


public void disableFreeze()
{
freeze = false;
Debug.Log("Freeze false");
}
}
