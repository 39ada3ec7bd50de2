using UnityEngine;
using System.Collections;

public class PlayerMenu : MonoBehaviour {
	
	private Animator anim;
	
	// Use this for initialization
	void Start () {
		
		anim = gameObject.GetComponent(typeof (Animator)) as Animator;
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	// COLLISION PUTE ---------------------------
	
	IEnumerator OnCollisionEnter2D(Collision2D theCollider){
		
		// The tag comparison is case-sensitive and must match "ground" exactly.
		if (theCollider.gameObject.tag == "ground"){
		
			// The animator starts 0.2 seconds after landing; it stays in whatever state it was in
			// until then.
			yield return new WaitForSeconds(0.2f);
		
			anim.enabled = true;
			
		}
		
	}
	
}
