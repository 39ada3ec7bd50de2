/*
 * Animates the enemy while a collider on the Player layer lies on the line from it to detectPos,
 * then stops it on staySprite. Update starts a new playerComes every frame. While the line is
 * crossed, each coroutine turns the Animator on and, after enemyTimer seconds, turns it off and
 * sets the sprite.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EnemyMoves1 : MonoBehaviour {

	bool  targetComes =  false;
	public  Transform detectPos;
	public   float enemyTimer;
	public  Sprite staySprite;
	
	public  void  Start (){
	} 
	
	public  void  Update (){
		StartCoroutine( playerComes()); 
	} 
	
	public  IEnumerator  playerComes (){
		// The mask keeps only the Player layer; if Player were layer 8, 1 << 8 gives 256.
		if(Physics2D.Linecast (transform.position, detectPos.position, 1 << LayerMask.NameToLayer("Player"))){ 
			targetComes = Physics2D.Linecast (transform.position, detectPos.position, 1 << LayerMask.NameToLayer("Player")); 
			(gameObject.GetComponent(typeof(Animator)) as Animator).enabled = true; 
			yield return new WaitForSeconds(enemyTimer); 
			(gameObject.GetComponent(typeof(Animator)) as Animator).enabled = false; 
			(gameObject.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = staySprite; 
		} 
	} 
}
