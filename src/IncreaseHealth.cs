/*
 * Health pickup. When the player enters its trigger, it plays a sound and adds TheHealth to the
 * player's HealthBarScript, capped at 100. If hancur is set, it then hides itself and destroys its
 * object three seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class IncreaseHealth : MonoBehaviour {
	
	//MEMANGGIL SCRIPT UntukHealth
	private GameObject guiHealth;
	//menyamakan variabel script health 
	private HealthBarScript healthBarScript;
	//jumlah health
	public int TheHealth = 40;
	public bool hancur=true;
	
	public AudioClip vitClip;
	
	
	public virtual void Start (){
		guiHealth=GameObject.Find("Player");
		healthBarScript = (HealthBarScript)guiHealth.GetComponent("HealthBarScript");
		// Like the enemy script, it refills the bar to 100 on Start.
		healthBarScript.healthWidth = 100;
		
	}
	 
	public virtual void OnTriggerEnter2D(Collider2D other) {
		if(other.tag=="Player"){
			audio.clip = vitClip;
			audio.pitch = Random.Range (0.85f, 1.1f);
			audio.volume = 1.5f;
			audio.Play();
			increaseHealth();
		}
	}
	
	public virtual void increaseHealth (){
			// Adds only below 100 and clamps afterwards; from 80 with TheHealth 40 the bar reaches
			// 120 and is cut back to 100.
			if(healthBarScript.healthWidth < 100){
				healthBarScript.healthWidth= healthBarScript.healthWidth + TheHealth;
			}
			if(healthBarScript.healthWidth > 100){
				healthBarScript.healthWidth= 100;
			}
			
			StartCoroutine(onShoot());
			
	}
	
	public virtual System.Collections.IEnumerator onShoot (){
		if(hancur==true){
			// Turning off the collider right away stops the trigger firing again during the wait;
			// the object, and its AudioSource, stay alive until Destroy.
			gameObject.collider2D.enabled=false;	
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).enabled=false;
			
			yield return new WaitForSeconds(3);
			Destroy(this.gameObject);
		}
	}
	
		
}
