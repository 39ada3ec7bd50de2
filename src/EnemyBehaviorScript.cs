/*
 * Damages the player on contact and runs the death sequence and game-over menu. A collision with
 * an object tagged "Player" plays a hurt sound, subtracts TheDammage from the healthWidth of the
 * HealthBarScript on the object named "Player", and starts deadLogic, which acts only once health
 * has reached -100. deadLogic launches the player upward, swaps its sprites over about 1.9
 * seconds, deactivates it and sets playerIsDead. OnGUI reads that flag to show the restart and
 * menu buttons. Because playerIsDead and gameOverNotif are static, every instance of this script
 * shares them.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EnemyBehaviorScript : MonoBehaviour {
	
	// Use this for initialization
	//MEMANGGIL SCRIPT UntukHealth
	public Transform SpawnPoint;
	public Transform Player;
	/// <summary>
	/// Looked up by name in Start, apart from the Player field; it is used only to reach the
	/// HealthBarScript on it.
	/// </summary>
	private GameObject guiHealth;
	//menyamakan variabel script health 
	private HealthBarScript healthBarScript;
	//jumlah damage nya
	public int TheDammage = 40;
	//efek deadly
	public bool enbledDeadly=false;
	
	//pause
	private bool pausing = false;
	//memanggil spritenya
	public Sprite spritePraDead;
	public Sprite spriteDead; 
	
	/// <summary>
	/// Shared by every enemy: set by whichever instance finishes deadLogic, and cleared by either
	/// game-over button.
	/// </summary>
	[System.NonSerialized]
	public static bool playerIsDead = false;
	[System.NonSerialized]
	public static bool gameOverNotif = false;
	
	public GameObject cameraMain;
	//scale adjust
	
	public float native_width = 1280;
	public float native_height = 800;
	
	//GUI
	public GUISkin deadSkin;
	public int Width=55;
	public int Height=-74;
	public int Width2=50;
	public int Height2=-333;
	public int MarginLeft=402;
	public int MarginTop=307;
	public int Margin2Left=405;
	public int Margin2Top=556;
	private bool pauseEnabled=false;
	
	//audio
	public AudioClip ouchClip;
	
	
	public virtual void OnGUI(){
		GUI.skin = deadSkin;
		
		//for scale adjust
		float ratio_x = Screen.width / native_width;
		// Scaling the GUI matrix by screen size over the 1280x800 design size lets every rect
		// below be given in design pixels; a 1920x1200 screen gives 1.5 on both axes.
		float ratio_y = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (ratio_x, ratio_y, 1));
		
		if(gameOverNotif==true){
			GUI.Label(new Rect(10,10,10,10), "ouch!");
		}
		if(playerIsDead==true){
			GUI.Label(new Rect(10,10,10,10), "game over");
		if(GUI.Button(new Rect(MarginLeft,MarginTop,MarginLeft+Width,MarginTop+Height), "Ulangi"))
			{
				restart();
				// Static fields survive a level reload, so the flag is cleared here; otherwise the
				// game-over buttons would show again in the reloaded scene.
				playerIsDead= false;
				Screen.showCursor = true;
			}
			if(GUI.Button(new Rect(Margin2Left,Margin2Top,Margin2Left+Width2,Margin2Top+Height2), "Menu"))
			{
				playerIsDead= false;
				// timeScale carries over between levels, so it is set back to 1 before the menu
				// loads.
				Time.timeScale=1;
				Application.LoadLevel("Menu");
			}
		}
	}
	

	 
	public virtual void Start (){
		guiHealth=GameObject.Find("Player");
		healthBarScript = (HealthBarScript)guiHealth.GetComponent("HealthBarScript");
		// Each instance resets the bar to full on Start, and so does IncreaseHealth.
		healthBarScript.healthWidth = 100;
	}
	  
	  public virtual void Update (){
		if(playerIsDead ==true){
		}
		
	  }
	  
	  public virtual void OnCollisionEnter2D(Collision2D theCollider){
		if(theCollider.gameObject.tag == "Player")
		{			
			audio.clip = ouchClip;
			// Each hit plays the ouch clip at a random pitch between 0.85 and 1.1.
			audio.pitch = Random.Range (0.85f, 1.1f);
			audio.volume = 1.5f;
			audio.Play();
			reduceHealth();
			StartCoroutine(deadLogic());
			
		}
	}
	public virtual void OnCollisionStay2D(Collision2D theCollider){
		if(theCollider.gameObject.tag == "Player")
		{
			audio.clip = ouchClip;
			audio.pitch = Random.Range (0.85f, 1.1f);
			audio.volume = 1.5f;
			audio.Play();
			reduceHealth();
			StartCoroutine(deadLogic());
			
			// This runs after the normal hit and after this step's deadLogic has already checked
			// health, so the -100 set by deadlyMatch is acted on by a later deadLogic call.
			if(enbledDeadly ==true){
				deadlyMatch ();
			}
			
		}
	}

	/// <summary>
	/// Subtracts only while above -100; with TheDammage 40 from full, health goes 100, 60, 20, -20,
	/// -60, -100, and later hits change nothing, while a value of 30 stops at -110.
	/// </summary>
	public virtual void reduceHealth(){
		if(healthBarScript.healthWidth>-100){
			healthBarScript.healthWidth= healthBarScript.healthWidth - TheDammage;
		}
	}
	
	public virtual System.Collections.IEnumerator deadLogic(){
		
	// StartCoroutine runs this check at once, so a call made while health is above -100 ends
	// immediately; the stay callback starts one such call every contact step.
	if(healthBarScript.healthWidth<= -100){
				Debug.Log ("Matiiiiiiiiii");
			gameOverNotif=true;
			Player.rigidbody2D.AddForce(Vector2.up*3000);
			((SpriteRenderer)Player.GetComponent(typeof(SpriteRenderer))).sprite = spritePraDead;
        	((Animator)Player.GetComponent(typeof(Animator))).enabled = false;
			// Turning off the player's collider ends the contact, so no further collision
			// callbacks start new deadLogic runs during the sequence.
			Player.gameObject.collider2D.enabled = false;
			
			yield return new WaitForSeconds(0.7f);
			// The camera runs deadMusicPlay if it has such a method; with DontRequireReceiver no
			// error is logged when it doesn't.
			cameraMain.SendMessage("deadMusicPlay",SendMessageOptions.DontRequireReceiver);
			((SpriteRenderer)Player.GetComponent(typeof(SpriteRenderer))).sprite = spriteDead;
			
			yield return new WaitForSeconds(1.2f);
			Player.gameObject.SetActive(false);
			gameOverNotif=false;
			// Set last, after the player is hidden, so the game-over buttons appear only once the
			// sequence has finished.
			playerIsDead=true;
		}
	}
	
	/// <summary>
	/// Forces health to -100 without starting deadLogic; Item sends this message and then
	/// deadLogic.
	/// </summary>
	public virtual void deadScore(){
			healthBarScript.healthWidth = -100;
		
	}
				
	/// <summary>
	/// Adds one point per call, and only while health is below 100.
	/// </summary>
	public virtual void increaseHealth (){
		if(healthBarScript.healthWidth < 100){
			healthBarScript.healthWidth= healthBarScript.healthWidth + 1;
		}
	}
	
	public virtual void deadlyMatch (){
		if(healthBarScript.healthWidth>-100){
			healthBarScript.healthWidth = -100;	
		}
	}
	/// <summary>
	/// Reloads the current scene by name, then asks Player to run resetTime if it has one.
	/// </summary>
	public virtual void restart(){
		Application.LoadLevel(Application.loadedLevelName);
		Player.SendMessage("resetTime",SendMessageOptions.DontRequireReceiver);
	}
	
}
