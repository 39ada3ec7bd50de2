using UnityEngine;

[System.Serializable]
public class Door : MonoBehaviour {

	public Transform transferPoint;
	public Transform Player;
	public Transform cameraMain;
	public Transform flareParticle;
	
	
	private bool drawGUI = false;
	private bool enableDoor = false;
	
	public GUISkin doorSkin;
	public float native_width = 1280;
	public float native_height = 800;
	private bool showGUI = false;
	public int Width = 55;
	public int Height = -74;
	public int MarginLeft = 402;
	public int MarginTop = 307;
	public int Margin2Left = 405;
	public int Margin2Top = 556;
	
	
	public void OnGUI ()
	{
		
		GUI.skin = doorSkin;
		// Scale from the 1280x800 layout to the screen, e.g. 1920 / 1280 = 1.5.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		
		
		// Every GUI call after this is drawn in native 1280x800 coordinates and stretched to the
		// screen.
		GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0), Quaternion.identity, new Vector3(rx,ry,1));
		
		
		// While the prompt is up, these messages are re-sent every GUI pass, so the player stays
		// frozen until OK is pressed.
		if(showGUI)
		{
			Player.SendMessage("disableInv", SendMessageOptions.DontRequireReceiver);
			Player.GetComponent("PlayerCharacter").SendMessage("noMotion", SendMessageOptions.DontRequireReceiver);
			Player.SendMessage("disablePause", SendMessageOptions.DontRequireReceiver);
			
			GUI.Box(new Rect(10,10,10,10), "Cocokan Kata Kunci \nDengan Pertanyaan \nyang telah disediakan ");
		
		// Rect's last two arguments are width and height, so margins count toward the size too.
		if(GUI.Button(new Rect(MarginLeft-350,MarginTop -130, (MarginLeft-350)+Width+250, (MarginTop -130)+Height+70), " OK"))// if bisa di klik
			{
				
				Player.position = transferPoint.position;
				Player.SendMessage("disableFreeze", SendMessageOptions.DontRequireReceiver);
				Player.rotation = transferPoint.rotation;
				Player.GetComponent("PlayerCharacter").SendMessage("yesMotion", SendMessageOptions.DontRequireReceiver);
				// Clearing showGUI stops the per-pass disable messages above.
				showGUI = false;
				Player.SendMessage("enableInv", SendMessageOptions.DontRequireReceiver);
				Player.SendMessage("enablePause", SendMessageOptions.DontRequireReceiver);
				cameraMain.SendMessage("dungeonMusicPlay", SendMessageOptions.DontRequireReceiver);
				flareParticle.SendMessage("hideFlare", SendMessageOptions.DontRequireReceiver);
				// The door is passed: stop re-applying the open state, so the flare stays hidden.
				enabled = false;
	    	}
		
		}
		
	}
	
	

	public void Update ()
	{
		
		// enableDoor is never reset, so after OpenDoor the trigger and flare are re-applied every
		// frame until the player goes through and OK disables the door.
		if(enableDoor)
		{
			transform.collider2D.isTrigger =  true;
			flareParticle.SendMessage("showFlare", SendMessageOptions.DontRequireReceiver);
		}
	}
	
	public void OnTriggerEnter2D(Collider2D theCollider)
	{
		// Only Player-tagged colliders open the prompt.
		if(theCollider.tag == "Player")
		showGUI = true;
	}

	public void OpenDoor()
	{
		enableDoor = true;
	}

}
