/*
 * Runs a question station. When a Player-tagged body touches it, OnGUI freezes the player with
 * messages, a disabled collider and a kinematic body, and shows the question and a "jawab" button.
 * Pressing the button hands control back, makes this collider a trigger for 2 s and pauses the
 * player's Animator for 0.3 s. A collision with an object tagged key sends addFinalScore to
 * scoreObj and retires the station. Any other non-player tag sends minFinalScore and flashes the
 * salah sprite.
 */
using UnityEngine;
using System.Collections;

public class QuestScript : MonoBehaviour
{
		public Transform mainCamera;
		private Vector3 initialOffset;
		
		public float native_width=1280;
		public float native_height=800;
		
		bool showGUI;
		
		public GUISkin questSkin;
		
		public Transform Player;
		public string pertanyaan="Pertanyaan :";
		public string line1=string.Empty;
		public string line2=string.Empty;
		public string line3=string.Empty;
		public string line4=string.Empty;
		public string line5=string.Empty;
		
		
		
		/// <summary>
		/// These go straight into the button Rect, whose last two arguments are width and height,
		/// not right and bottom; with the defaults the jawab button gets x -468, y 302, width 287
		/// and height 238.
		/// </summary>
		public int Width =55, Height=-74, MarginLeft= 402, MarginTop=307;
		public int Margin2Left=405, Margin2Top=556;
		
		public string key =string.Empty;
		public Transform scoreObj;
		
		public Sprite salah ;
		public Sprite benar ;
		public Sprite defaultSprite;
		
		public GameObject sign;
		public GameObject objKey;
		
		public AudioClip questClip;

    public void OnGUI()
    {
    	GUI.skin = questSkin;
		// Lays the GUI out in a 1280 by 800 space; on a 1920 by 1200 screen both scales are 1.5,
		// so every Rect below grows by half.
		float  scalex = Screen.width / native_width;
        float  scaley = Screen.height / native_height;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(scalex, scaley, 1));
		
    	if(showGUI)
    	{
			// These messages repeat on every GUI call while the question is up, so the player
			// stays frozen until the button is pressed.
			Player.GetComponent("PlayerCharacter").SendMessage("noMotion",SendMessageOptions.DontRequireReceiver);
			Player.SendMessage("disableInv",SendMessageOptions.DontRequireReceiver);
			Player.gameObject.collider2D.enabled=false;
			Player.gameObject.rigidbody2D.isKinematic=true;
			
			Player.SendMessage("disablePause",SendMessageOptions.DontRequireReceiver);
			Player.GetComponent("GuiControl").SendMessage("controlOff",SendMessageOptions.DontRequireReceiver);
			
			
			
    		GUI.Box(new Rect(10,10,10,10),pertanyaan+"\n"+line1+"\n"+line2+"\n"+line3+"\n"+line4+"\n"+line5);
			
			
			
			if (GUI.Button(new Rect(MarginLeft-870, MarginTop-5, (MarginLeft-870) + Width+700, (MarginTop-5) + Height+10),"jawab"))
			{
				Player.GetComponent("GuiControl").SendMessage("controlOn",SendMessageOptions.DontRequireReceiver);
				
				Player.SendMessage("enablePause",SendMessageOptions.DontRequireReceiver);
				
				Player.gameObject.collider2D.enabled=true;
				Player.gameObject.rigidbody2D.isKinematic=false;
				Player.SendMessage("enableInv",SendMessageOptions.DontRequireReceiver);
				Player.GetComponent("PlayerCharacter").SendMessage("yesMotion",SendMessageOptions.DontRequireReceiver);
				
				showGUI=false;
				
				// While the collider is a trigger, the player produces no new collision, so
				// showGUI is not set again at once; the collider turns solid after 2 s.
				StartCoroutine(enableTrigger());
				
				StartCoroutine(disableAnim());
				
				
				
			
			
			}
    	
    	}

    }

	public IEnumerator enableTrigger()
	{
	
		transform.collider2D.isTrigger=true;
		yield return new WaitForSeconds(2);
		transform.collider2D.isTrigger=false;
	}
			
	public IEnumerator disableAnim()
	{
	
		Player.GetComponent<Animator>().enabled =false;
		yield return new WaitForSeconds(0.3f);
		Player.GetComponent<Animator>().enabled =true;
		
	}
    
    /// <summary>
    /// Unity runs this as a coroutine, so the waits below delay only the rest of this handler.
    /// </summary>
    public IEnumerator OnCollisionEnter2D( Collision2D theCollider) 
    {
    	 
        if (theCollider.gameObject.tag == "Player")
    	showGUI=true;
    	
    	if(theCollider.gameObject.tag== key)
    	{
    	
    		// Disabled first so that no further collision can score this station a second time
    		// during the 1.5 s wait.
    		gameObject.collider2D.enabled=false;
    		
    		scoreObj.SendMessage("addFinalScore");
    		Player.SendMessage("showPlus");
    		
    		(GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite=benar;
    		
    		objKey.gameObject.SetActive(false);
    		sign.gameObject.SetActive(false);
    		
    		yield return new WaitForSeconds(1.5f);
    		
    		gameObject.SetActive(false);
    	
    	}
    	
    	if(theCollider.gameObject.tag != key && theCollider.gameObject.tag != "Player")
    	{
    		scoreObj.SendMessage("minFinalScore");
    		Player.SendMessage("showMinus");
    		
    		(GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite=salah;
    		
    		yield return new WaitForSeconds(2.5f);
    		
    		(GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite=defaultSprite;
    	
    	}
        
    }
    
    public void OnCollisionExit2D ( Collision2D theCollider ) 
    {
        if (theCollider.gameObject.tag == "Player")
         Debug.Log ("exiting");
    }
}
