/*
 * Shows the inventory window only while it is toggled on: one button per item in the Contents of
 * the first active Inventory, laid out at 1280×800 and scaled to the screen. Clicking a button
 * makes that item drop itself and then removes it from the inventory. enableButton flips the
 * window and sends the new state as ChangedState to the inventory's object.
 */
using UnityEngine;

/// <summary>
/// The inventory window. TextureControl's button sends enableButton; clicking an item drops it.
/// </summary>
[System.Serializable]
public class InventoryDisplay : MonoBehaviour {
	
	public float native_width = 1280;
	public float native_height = 800;
	
	public GUISkin invSkin;
	
	public float Width = 266f;
	public float Height = 65f;
	public float MarginLeft = 10f;
	public float MarginTop = 90f;
	
	private bool displayInventory = false;
	
	public virtual void OnGUI (){
		if(displayInventory == true)
		{
			GUI.skin = invSkin;
			
			//for scale adjust
			float ratio_x = Screen.width / native_width;
			float ratio_y = Screen.height / native_height;
			GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (ratio_x, ratio_y, 1));
			
			Inventory inv= (Inventory) GameObject.FindObjectOfType(typeof(Inventory));
			float top = MarginTop;
			
			foreach(Transform item in inv.Contents)
			{
				if(GUI.Button(new Rect(MarginLeft,top,MarginLeft+Width,top+Height), item.name))
				{
					((Item)item.GetComponent(typeof(Item))).BeDropped();
					inv.RemoveItem(item);
				}
				// Buttons are stacked by Height: with the defaults the first starts at 90 and the
				// second at 155.
				top += Height;
			}
		}
	}
	
	public virtual void enableButton (){
		displayInventory = !displayInventory;
		
		Inventory inv= (Inventory) GameObject.FindObjectOfType(typeof(Inventory));
		inv.gameObject.SendMessage("ChangedState",displayInventory,SendMessageOptions.DontRequireReceiver);
	}
}
