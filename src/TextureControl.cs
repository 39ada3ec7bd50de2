/*
 * Draws an inventory button scaled from 1280x800. A click while questActive is false sends
 * enableButton to this object and enableMotion through its PlayerCharacter component. enableInv
 * clears questActive and disableInv sets it, so true means the button is blocked.
 */
using UnityEngine;

[System.Serializable]
public class TextureControl : MonoBehaviour {
	
	//menyamakan standar scenenya
	//scale adjust
	public float native_width = 1280;
	public float native_height = 800;
	
	
	//memanggil button dan skin pada unity
	public GUISkin invSkin;
	
	//btn inventory
	public Texture InventoryButton;
	
	public float InventoryWidth = 266f;
	public float InventoryHeight = 65f;
	public float InventoryMarginLeft = 10f;
	public float InventoryMarginTop = 10f;

	//quest inventory
	
	public bool questActive = false;
	
	
	public virtual void OnGUI (){
		
		//skin default unity
		GUI.skin = invSkin;
		
		//for scale adjust
		float ratio_x = Screen.width / native_width;
		float ratio_y = Screen.height / native_height;
		// The rect is in 1280x800 units; on a 640x400 screen both ratios are 0.5, so the button's
		// corner at 10,10 is drawn at 5,5.
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (ratio_x, ratio_y, 1));
		
		//menampilkan button 

		if(GUI.Button(new Rect(InventoryMarginLeft,InventoryMarginTop,InventoryMarginLeft+InventoryWidth,InventoryMarginTop+InventoryHeight), InventoryButton) && questActive == false)
			{
			// Runs only for a click while questActive is false; the button is drawn regardless.
			Debug.Log ("Tekan Tombol");
			SendMessage("enableButton",SendMessageOptions.DontRequireReceiver);
			GetComponent("PlayerCharacter").SendMessage("enableMotion",SendMessageOptions.DontRequireReceiver);
			
			}
		
		
	}
	
	/// <summary>
	/// Clearing questActive lets the button send its messages again.
	/// </summary>
	public virtual void enableInv () {
		questActive = false;
			
	}
	
	public virtual void disableInv () {
		questActive = true;
		
	}
}
