/*
 * Shows the end-of-level result screen and switches the level's music. Other code feeds in the
 * scores through mainScore, totalTimeQuest and scoreFromTime, and enableGUI turns the screen on.
 * From then on, Update hides the player, sums the two scores, builds the label strings and picks a
 * star rank, and OnGUI draws them scaled from a 1280x800 layout. A total above the value stored
 * under highScorePref is saved with its rank. The ending and dead music play only until
 * dungeonMusicPlay has cleared the stage flag.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class FinishedGame : MonoBehaviour {

	public Transform Player;
	
	private bool showResult = false;
	private float scoreUtama;
	private string lamaWaktu;
	private float scoreWaktu;
	private float totalScore;
	
	private float native_width = 1280;
	private float native_height = 800;
	
	public int MarginLeft = 10;
	public int MarginTop = 10;
	public int Width = 266;
	public int Height = 65;
	public int BoxWidth = 266;
	public int BoxHeight =65;
	public int BoxMarginLeft = 10;
	public int BoxMarginTop = 10;
	public int MarginLeft2 = 10;
	public int MarginTop2 = 10;
	public int MarginLeft3 = 10;
	public int MarginTop3 = 10;
	public int MarginLeft4 = 10;
	public int MarginTop4 = 10;
	public int MarginLeft5 = 10;
	public int MarginTop5 = 10;
	public int MarginLeftBut = 10;
	public int MarginTopBut = 10;
	
	public string nextLevel = "";
	
	private string scoreUtamaText = "";
	private string scoreWaktuText = "";
	private string totalScoreText = "";
	private string rank = "";
	private string newText = "";
	[System.NonSerialized]
	public static int bestScore;
	
	public float range1 = 0f;
	public float range2 = 0f;
	public float range3= 0f;
	
	
	public GUISkin finishedSkin;
	
	public AudioClip stageMusic;
	public AudioClip dungeonMusic;
	public AudioClip countMusic;
	public AudioClip deadMusic;
	bool stageMusicIsPlaying = true;
	bool endMusicIsPlaying = false;
	
	public string highScorePref = "";
	public string rankPref = "";
	
	public void Start (){
		
		// GetFloat gives 0 for a missing key, and the cast truncates, so 1234.7 becomes 1234.
		bestScore = (int)PlayerPrefs.GetFloat(highScorePref);
		
		if(stageMusicIsPlaying)
			{
			audio.clip = stageMusic;
			audio.volume = 0.8f;
			audio.Play();
			audio.loop = true;
			audio.PlayDelayed(0);
			}
		
	}
	
	public void Update (){
		// Runs before this frame's total is computed, so a record is saved on the frame after
		// showResult first sums it. Once saved, the stored value equals totalScore and the check
		// stops firing.
		if(totalScore > PlayerPrefs.GetFloat(highScorePref))
		{
			newText = "new";
			PlayerPrefs.SetFloat(highScorePref, totalScore);
			PlayerPrefs.SetString(rankPref, rank);
			bestScore = (int)totalScore;
			Debug.Log("best score is:" + bestScore);
		}
		
		if(showResult)
        {    
			deactivePlayer();
			// Recomputed every frame while the screen is up, so late calls to mainScore or
			// scoreFromTime still change it.
			totalScore = scoreUtama + scoreWaktu;	
			Debug.Log("Score Utama adalah :" + scoreUtama);
			Debug.Log("lama waktu adalah :" + lamaWaktu);
			Debug.Log("Score dari waktu adalah :" + scoreWaktu);
			Debug.Log("total score adalah :" + totalScore );
			Debug.Log("best score adalah:" + bestScore);
			Debug.Log(newText);
			
			
			scoreUtamaText = "" + scoreUtama;
			// The time text and its score share one label, separated by spaces.
			scoreWaktuText = "" + lamaWaktu + "           " + scoreWaktu;
			totalScoreText = "" + totalScore;
		
			
			// Bands expect 0 < range1 < range2 < range3; a total above range3 still gets three
			// stars. A total of 0 or less leaves rank unchanged, and it starts empty. Example
			// with 500/1000/1500: a total of 850 gets two stars.
			if(totalScore <= range1 && totalScore > 0 )
			rank = "★    ";
		
			if(totalScore <= range2 && totalScore > range1 )
			rank =  "★ ★   ";
		
			if(totalScore > range2 )
			rank = "★ ★ ★";
			
		
		}
		
		
		
	}
	
	public void OnGUI ()
	{
		GUI.skin = finishedSkin;
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		
		GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0), Quaternion.identity, new Vector3(rx,ry,1));
		
		if(showResult)
        {
			
			// Rect takes x, y, width and height, so the margin is added into the size too, e.g. 10
			// + 266 gives a width of 276.
			GUI.Box(new Rect(BoxMarginLeft,BoxMarginTop,BoxMarginLeft+BoxWidth, BoxMarginTop+BoxHeight), rank);
			GUI.Label(new Rect(MarginLeft,MarginTop,MarginLeft+Width, MarginTop+Height), scoreUtamaText);
			GUI.Label(new Rect(MarginLeft2,MarginTop2,MarginLeft2+Width, MarginTop2+Height), scoreWaktuText);
			GUI.Label(new Rect(MarginLeft3,MarginTop3,MarginLeft3+Width, MarginTop3+Height), totalScoreText);
			GUI.Label(new Rect(MarginLeft4,MarginTop4,MarginLeft4+Width, MarginTop4+Height), bestScore.ToString());
			GUI.Label(new Rect(MarginLeft5,MarginTop5,MarginLeft5+Width, MarginTop5+Height), newText);
			
		
			// The button has blank text and relies on the skin for its look.
			if(GUI.Button(new Rect(MarginLeftBut,MarginTopBut,MarginLeftBut+Width, MarginTopBut+Height), " "))
			{
				Application.LoadLevel(nextLevel);
				SendMessage("enableInv");
			}
			
			
        }
	}
	
	public void deactivePlayer ()
	{
		Player.gameObject.SetActive(false);
	}
	
	
    public void mainScore (float score)
    {
		scoreUtama = score;
    }
	
	public void totalTimeQuest (string timetext)
    {
		lamaWaktu = timetext;
    }
	
	public void scoreFromTime (float scoreTime)
    {
		scoreWaktu = scoreTime;
    }
	
	
	public IEnumerator enableGUI ()
	{
		SendMessage("disableInv", SendMessageOptions.DontRequireReceiver);
		// The short wait puts the result screen and the count clip one step after disableInv.
		yield return new WaitForSeconds(0.01f);
		audio.clip = countMusic;
		audio.volume = 0.8f;
		showResult = true;
		audio.Play();
		
		
		// After 0.9 s the dead clip replaces the count clip on the same source.
		yield return new WaitForSeconds(0.9f);
		audio.clip = deadMusic;
		audio.volume = 0.8f;
		audio.Play();
	}
	
	public void dungeonMusicPlay()
	{
		// Clearing this flag also stops endingMusicPlay and deadMusicPlay from changing the clip
		// afterwards.
		stageMusicIsPlaying = false;
		Debug.Log ("stage music is playing");
		
		if( !stageMusicIsPlaying)
			{
			audio.clip = dungeonMusic;
			audio.loop = true;
			audio.volume = 0.8f;
			audio.Play();
			}
	}
	
	public void endingMusicPlay()
	{
		endMusicIsPlaying = true;
		Debug.Log ("end music is playing");
	
	// endMusicIsPlaying was just set, so only stageMusicIsPlaying decides here.
	if(endMusicIsPlaying && stageMusicIsPlaying)
		{
			audio.clip = countMusic;
			audio.loop = true;
			audio.volume = 0.8f;
			audio.Play();
		}
	}
		
	public void deadMusicPlay()
	{
		endMusicIsPlaying = true;
		Debug.Log ("end music is playing");
	
		if(endMusicIsPlaying && stageMusicIsPlaying)
		{
			audio.clip = deadMusic;
			audio.volume = 0.8f;
			audio.Play();
		}
	}
}
