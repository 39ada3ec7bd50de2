/*
 * Draws a pause button scaled from 1280x800. A click while pauseActive is true sends
 * enableButtonPause to this object and enableMotion through its PlayerCharacter component.
 * enablePause and disablePause let other code allow or block those messages.
 */
using UnityEngine;

[System.Serializable]
public class PauseButton : MonoBehaviour {
	
	//menyamakan standar scenenya
	//scale adjust
	public float native_width = 1280;
	public float native_height = 800;
	
	//memanggil button dan skin pada unity
	public GUISkin invSkin;
	public Texture Button;
	
	public float Width = 266f;
	public float Height = 65f;
	public float MarginLeft = 10f;
	public float MarginTop = 10f;
	public bool pauseActive = true;
	
	
	
	public virtual void OnGUI (){
		

		//skin default unity
		GUI.skin = invSkin;
		
		//for scale adjust
		float ratio_x = Screen.width / native_width;
		float ratio_y = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (ratio_x, ratio_y, 1));
		//menampilkan button 
		if(GUI.Button(new Rect(MarginLeft,MarginTop,MarginLeft+Width,MarginTop+Height), Button) && pauseActive == true)
			{
			
			// Reached only when the button is clicked and pauseActive is true; the button is drawn
			// and clickable either way.
			Debug.Log ("Tekan Tombol");
			SendMessage("enableButtonPause",SendMessageOptions.DontRequireReceiver);
			// The component is looked up by its name on this same object.
			GetComponent("PlayerCharacter").SendMessage("enableMotion",SendMessageOptions.DontRequireReceiver);
			
			}

	}
	
	public virtual void enablePause () {
		pauseActive = true;
	}
	
	public virtual void disablePause () {
		pauseActive = false;
	}
}
