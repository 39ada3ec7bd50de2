using UnityEngine;
using System.Collections;
[System.Serializable]
public class EnemyShocking : MonoBehaviour {

	bool  animEnemy = false;

	public void Update ()
	{
		bool isEnable = true;
		
		if(animEnemy == isEnable)
		(GetComponent(typeof(Animator)) as Animator).enabled = true;
	}

	
	/// <summary>
	/// Update never disables the Animator, so it stays on after this 2 s window ends.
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
