/*
 * Keeps a pickup score, plays inventory and door sounds, and draws the score box. Item messages
 * PlayPickUpSound and PlayDropItemSound, which move score by one and rebuild scoreText. Update
 * sends OpenDoor to Door on every frame in which score equals scoreMax. OnGUI draws scoreText in a
 * box scaled from the 1280x800 layout.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
[System.Serializable]
[AddComponentMenu("Inventory/Other/Inv Audio")]
public class InvAudio : MonoBehaviour {
	public Transform Door;
	
	public AudioClip openSound;
	public AudioClip closeSound;
	public AudioClip equipSound;
	public AudioClip pickUpSound;
	public AudioClip dropItemSound;
	
	public int score=0;
	/// <summary>
	/// Starting text only; after the first change it becomes score followed by scoreTextMax, so 3
	/// and "/5" give "3/5".
	/// </summary>
	public string scoreText="Score: 0";
	public int scoreMax;
	public string scoreTextMax="";
	
	public GUISkin InstructionBoxSkin;
	public int healthWidth=199;
	public int healthHeight=30;
	public int healthMarginLeft=41;
	public int healthMarginTop=38;
	public int frameWidth=266;
	public int frameHeight=65;
	public int frameMarginLeft=10;
	public int frameMarginTop=10;
	
	
	public float native_width = 1280;
	public float native_height = 800;
	
	public virtual void Start () {
	
	}
	
	public virtual void Update () {
		if(score == scoreMax){
			// Sent on every frame while the values match, not just once; with scoreMax left at 0
			// that is true from the first frame. Without DontRequireReceiver, Unity logs an error
			// if Door has no OpenDoor.
			Door.SendMessage("OpenDoor");	
		}
	}
 	
	public virtual void Awake () {
		// Loads the "Scores" skin from Resources only when none was assigned in the inspector.
		if (InstructionBoxSkin == null){
			InstructionBoxSkin = (GUISkin)Resources.Load("Scores", typeof(GUISkin));
		}
	}
	
	public virtual void ChangedState ( bool open  ){
		
		// Play "opened" sound if door was opened.
		// Otherwise play "closed" sound
		if (open){
			audio.clip = openSound;
			audio.pitch = Random.Range (0.85f, 1.1f);
			audio.Play();
		}
		else{
			audio.clip = closeSound;
			audio.pitch = Random.Range (0.85f, 1.1f);
			audio.Play();
		}
		
	}
	
	public virtual void PlayEquipSound ( ){
		audio.clip = equipSound;
		audio.pitch = Random.Range (0.85f, 1.1f);
		audio.Play();
	}
	
	public virtual void PlayPickUpSound ( ){
		// Pickup counts before the sound, and a drop subtracts after it; neither step is bounded.
		score +=1;
		scoreText=score+scoreTextMax;
		audio.clip = pickUpSound;
		audio.pitch = Random.Range (0.85f, 1.1f);
		audio.Play();
	}
	
	public virtual void PlayDropItemSound ( ){
		audio.clip = dropItemSound;
		audio.pitch = Random.Range (0.85f, 1.1f);
		audio.Play();
		score -=1;
		scoreText=score+scoreTextMax;
	}
	
	public virtual void OnGUI (){
		float ratio_x = Screen.width / native_width;
		float ratio_y = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (ratio_x, ratio_y, 1));
		
		GUI.skin = InstructionBoxSkin;
		GUI.Box(new Rect( frameMarginLeft,frameMarginTop,frameMarginLeft+frameWidth,frameMarginTop+frameHeight),scoreText);
	}
}
