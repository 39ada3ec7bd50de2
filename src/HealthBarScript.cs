using UnityEngine;

/// <summary>
/// The Player's health. Enemies and pickups change healthWidth: 100 is full, -100 or below is dead.
/// </summary>
[System.Serializable]
public class HealthBarScript : MonoBehaviour {
	
	public int healthWidth = 100;
	
	public GUISkin healthSkin;
	public int barWidth = 199;
	public int healthHeight = 30;
	public int healthMarginLeft = 41;
	public int healthMarginTop = 38;
	
	public float native_width = 1280;
	public float native_height = 800;
	
	public virtual void OnGUI (){
		GUI.skin = healthSkin;
		
		//for scale adjust
		float ratio_x = Screen.width / native_width;
		float ratio_y = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (ratio_x, ratio_y, 1));
		
		// Health -100..100 fills the bar from 0 to barWidth.
		GUI.Box(new Rect(healthMarginLeft,healthMarginTop,(healthWidth+100)*barWidth/200,healthHeight), "");
	}
}
