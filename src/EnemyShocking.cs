using UnityEngine;
using System.Collections;
[System.Serializable]
public class EnemyShocking : MonoBehaviour {

	bool  animEnemy = false;

	public void Update ()
	{
		
		if(animEnemy)
		(GetComponent(typeof(Animator)) as Animator).enabled = true;
		else
		(GetComponent(typeof(Animator)) as Animator).enabled = false;
	}

	
	/// <summary>
	/// Update turns the Animator on for this 2 s window and off after it.
	/// </summary>
	public IEnumerator OnTriggerEnter2D(Collider2D theCollider)
	{
		if(theCollider.tag == "Player")
		{
			
		animEnemy = true;
		yield return new WaitForSeconds(2);
		animEnemy = false;
		}
	}
}
