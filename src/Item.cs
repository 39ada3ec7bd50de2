/*
 * Item that moves into the player's inventory on contact. Touching the player adds its transform
 * to the scene's Inventory and hides it, parented under theplayer. It also asks the inventory
 * object to play the pickup sound, which also counts the score. BeDropped reverses this at the
 * dropped position. Collisions with ground or objects tagged deadly change its physics or send
 * death messages.
 */
using UnityEngine;

[System.Serializable]
public class Item : MonoBehaviour {
	public string inventoryIcon="Misal";
	
	public bool isStackable;
	public int maxStack=9;
	public Transform theplayer;
	public Transform dropped;
	
	public GUISkin InstructionBoxSkin;
	private bool drawGUI;
	
	
	
	public virtual void OnTriggerEnter2D ( Collider2D theCollider  ){
		if(theCollider.tag == "Player"){
			// Uses whichever Inventory FindObjectOfType returns from the scene.
			Inventory inv= (Inventory) GameObject.FindObjectOfType(typeof(Inventory));
			
			//send to what ever inventory we have
			inv.AddItem(transform);
			
			// Parents the item to theplayer, which is set in the inspector, not to the collider
			// that touched it.
			MoveMeToThePlayer(theplayer.transform);
			inv.gameObject.SendMessage("PlayPickUpSound",SendMessageOptions.DontRequireReceiver);
		}
		
	}
	public virtual void Awake () {
		if (InstructionBoxSkin == null){
			InstructionBoxSkin = (GUISkin)Resources.Load("OtherSkin", typeof(GUISkin));
		}
	}
 
	public virtual void OnCollisionEnter2D(Collision2D coll){
		if (coll.gameObject.tag == "ground"){
			 // On landing, the item becomes a kinematic trigger: physics no longer moves it, and
			 // the player can walk into it to pick it up.
			 transform.collider2D.isTrigger = true;
			 gameObject.rigidbody2D.isKinematic = true;
		}
		if(coll.gameObject.tag=="deadly"){
			// Tells the deadly object to run deadScore and then deadLogic, which on
			// EnemyBehaviorScript set health to -100 and run the death check.
			coll.gameObject.SendMessage("deadScore",SendMessageOptions.DontRequireReceiver);
			coll.gameObject.SendMessage("deadLogic",SendMessageOptions.DontRequireReceiver);
		}
		if(coll.gameObject.tag=="KeyHole"){
		}

			
	 
	}
	
	public virtual void MoveMeToThePlayer ( Transform theplayer  ){
		
		//we don't need to check for collisions so disable the 2d collider
		gameObject.collider2D.enabled = false;
		
		transform.collider2D.isTrigger = true;
		
		//hide mesh, can be change to disable/enable children
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).enabled=false;
		
		
		transform.parent = theplayer.transform;
		transform.localPosition = Vector3.zero;
	}
	
	public virtual void BeDropped (){
		
		//send to what ever inventory we have
		Inventory inv= (Inventory) GameObject.FindObjectOfType(typeof(Inventory));
		inv.gameObject.SendMessage("PlayDropItemSound",SendMessageOptions.DontRequireReceiver);
		// Reuses MoveMeToThePlayer to snap the item to dropped, then undoes its side effects: the
		// collider and sprite are on again, it is no longer a trigger and no longer kinematic.
		MoveMeToThePlayer(dropped.transform);
		
		
		gameObject.collider2D.enabled = true;
		
		//re-enable collisions
		transform.collider2D.isTrigger = false;
		gameObject.rigidbody2D.isKinematic = false;
		
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).enabled=true;
		
		
		// Unparenting leaves the item at the dropped position in world space, where physics takes
		// over.
		transform.parent = null;

	}
	
	public virtual void OnGUI (){
		if( drawGUI == true)
		{
			GUI.skin = InstructionBoxSkin;
			GUI.color = new Color(10, 50, 50,50);
			GUI.Box( new Rect( Screen.width*0.5f-82.5f, 150, 165, 45 ), " "+transform.name );
		}
	}
}
