/*
 * When the player enters the trigger, shows this sprite and hands the body to physics. After
 * moveDelay seconds it disables the collider. With moveEnabled it then pushes the body three
 * times, two seconds apart, sets Enemy to endSprite and shows flareObj for four seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EnemyShockB : MonoBehaviour {

	public  bool moveEnabled = false; 
	public  float moveToRight = 50.0f; 
	public  float moveToLeft= 50.0f; 
	public  float moveDelay= 2.0f; 
	public  Transform Enemy; 
	public  Sprite endSprite; 
	public  Transform flareObj;
	
	
	public  IEnumerator  OnTriggerEnter2D (Collider2D theCollider){
		
		if(theCollider.tag == "Player")
		{
			(GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).enabled = true;
			// Non-kinematic, so gravity and the later AddForce calls move the body.
			gameObject.rigidbody2D.isKinematic = false;
			yield return new WaitForSeconds(moveDelay);
			transform.collider2D.isTrigger = true;
			gameObject.collider2D.enabled = false;
			
			if(moveEnabled)
		StartCoroutine(moveRight()); 

			// stay is empty, so without moveEnabled the enemy stays wherever physics leaves it.
			if (!moveEnabled)
			
	 stay();

		}
	} 
	
	public  IEnumerator  moveRight (){ 
		// All three pushes use Vector2.right, so the sign of moveToLeft alone sets the direction
		// of the second push.
		rigidbody2D.AddForce(Vector2.right*moveToRight); 
		yield return new WaitForSeconds(2); 
		rigidbody2D.AddForce(Vector2.right*moveToLeft); 
		yield return new WaitForSeconds(2); 
		rigidbody2D.AddForce(Vector2.right*moveToRight); 
		yield return new WaitForSeconds(2);
		(Enemy.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = endSprite;
		flareObj.gameObject.SetActive(true);
		yield return new WaitForSeconds(4);
		flareObj.gameObject.SetActive(false);
	} 
	
	public  void  stay (){} 
}
