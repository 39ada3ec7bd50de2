using UnityEngine;

/// <summary>
/// Walks the Player's body by the Horizontal axis and jumps on the Vertical axis from the ground.
/// Quest gates, the door and the menu buttons stop and free it.
/// </summary>
[System.Serializable]
public class PlayerCharacter : MonoBehaviour {
	
	public float maxSpeed = 5f;
	public float jumpForce = 300f;
	
	private bool motion = true;
	private bool grounded = false;
	
	public void FixedUpdate (){
		if(motion == true)
		{
			rigidbody2D.velocity = new Vector2(Input.GetAxis("Horizontal") * maxSpeed, rigidbody2D.velocity.y);
			
			if(grounded == true && Input.GetAxis("Vertical") > 0)
			{
				grounded = false;
				rigidbody2D.AddForce(Vector2.up * jumpForce);
			}
		}
	}
	
	public void OnCollisionEnter2D(Collision2D theCollider){
		if(theCollider.gameObject.tag == "ground")
			grounded = true;
	}
	
	public void noMotion (){
		motion = false;
		rigidbody2D.velocity = Vector2.zero;
	}
	
	public void yesMotion (){
		motion = true;
	}
	
	/// <summary>
	/// Sent with the inventory and pause buttons, which toggle their menus.
	/// </summary>
	public void enableMotion (){
		motion = !motion;
		rigidbody2D.velocity = Vector2.zero;
	}
}
