/*
 * Counts play time up from CountUpSeconds in OnGUI and shows it as minutes and seconds.
 * countingTimetoScore stops the count. From then on, every Update sends the time text and the
 * menit value for the elapsed minute bracket through SendMessage to receiveSTotalTime and
 * receiveScoreTime on this GameObject.
 */
using UnityEngine;
using System.Collections;

public class TimeUp : MonoBehaviour
{

private float startTime = 0;
private float restSeconds;
private int roundedRestSeconds;
private float displaySeconds;
private float displayMinutes;
private float Timeleft;

public int CountUpSeconds;
public string timetext;

public Texture Display;
    public int Width = 266;
	public int Height = 65;
	public int MarginLeft = 10;
	public int MarginTop = 10;

public float native_width = 1280;
public float native_height = 800;
public GUISkin invSkin;

private bool countUpTime = true;
private bool timeToScore;

public float menit1;
public float menit2;
public float menit3;
public float menit4;
public float menit5;
public float menit6;
public float menit7;
public float menit8;
public float menit9;
public float menit10;
public float stupidMode;



public void Update () {
	
	
	if(timeToScore == true)
	{
	SendMessage("receiveSTotalTime",timetext);
	// Brackets are one minute wide and closed on the right: 126 s falls in (120, 180] and sends
	// menit3, and anything above 600 s sends stupidMode.
	if(restSeconds<=60)
	SendMessage("receiveScoreTime",menit1);
	
	if(restSeconds>60 && restSeconds<=120)
	SendMessage("receiveScoreTime",menit2);
	
	if(restSeconds>120 && restSeconds<=180)
	SendMessage("receiveScoreTime",menit3);
	
	if(restSeconds>180 && restSeconds<=240)
	SendMessage("receiveScoreTime",menit4);
	
	if(restSeconds>240 && restSeconds<=300)
	SendMessage("receiveScoreTime",menit5);
	
	if(restSeconds>300 && restSeconds<=360)
	SendMessage("receiveScoreTime",menit6);
	
	if(restSeconds>360 && restSeconds<=420)
	SendMessage("receiveScoreTime",menit7);
	
	if(restSeconds>420 && restSeconds<=480)
	SendMessage("receiveScoreTime",menit8);
	
	if(restSeconds>480 && restSeconds<=540)
	SendMessage("receiveScoreTime",menit9);
	
	if(restSeconds>540 && restSeconds<=600)
	SendMessage("receiveScoreTime",menit10);
	
	if(restSeconds>600 && restSeconds<=6000000)
	SendMessage("receiveScoreTime",stupidMode);
	
	
	
	}

}

public void OnGUI ()
{
	GUI.skin = invSkin;
	 float  scalex = Screen.width / native_width;
        float scaley = Screen.height / native_height;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(scalex, scaley, 1));
	GUI.Label(new Rect(MarginLeft,MarginTop,MarginLeft+Width,MarginTop+Height), timetext);
	
	if(countUpTime == true)
	{
	Timeleft = Time.timeSinceLevelLoad + Time.deltaTime;

	restSeconds = CountUpSeconds + Timeleft;
	
	// Example: restSeconds 125.3 rounds up to 126, giving 6 seconds and 2 minutes, shown as
	// "2:06"; minutes wrap back to 0 at 60.
	roundedRestSeconds = Mathf.CeilToInt(restSeconds);
	displaySeconds = roundedRestSeconds % 60;
	displayMinutes = roundedRestSeconds / 60 % 60;

	timetext = displayMinutes.ToString () + ":";

	if (displaySeconds > 9)
	timetext += displaySeconds.ToString ();
	else
	timetext += "0" + displaySeconds.ToString ();
	}
}

public void countingTimetoScore()
{
	countUpTime=false;
	timeToScore=true;
	Debug.Log("start counting time");
}

public IEnumerator resetTime()
{
	countUpTime = true;
	yield return new WaitForSeconds(1);
	// Counting runs for 1 s, then 600 is added after the count stops, so OnGUI does not overwrite
	// it and the score bracket moves past 600; for example, 90 becomes 690 and selects stupidMode.
	restSeconds+=600;
	countUpTime = false;
	
}

public IEnumerator Pause (float pauseDelay) 
{
			Debug.Log ("pausing");
	      // WaitForSeconds uses scaled time, so waiting pauseDelay times this scale lasts about
	      // pauseDelay real seconds; timeScale is left at this value afterwards.
	      Time.timeScale = 0.0000001f;
	      yield return new WaitForSeconds (pauseDelay * Time.timeScale);
 
}
}
