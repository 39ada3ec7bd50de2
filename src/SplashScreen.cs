/*
 * Shows a splash until splashTimer runs out, then loads the Strips scene; Start stores a listener
 * volume of 0.5 as the saved Volume.
 */
using UnityEngine;

public class SplashScreen : MonoBehaviour
{

		public float splashTimer;
		private float startVolume;


		public void Start ()
		{
				AudioListener.volume = 0.5f;
				startVolume = AudioListener.volume;
				PlayerPrefs.SetFloat("Volume",startVolume);
		}
		
		// Update is called once per frame
		public void Update ()
		{
		
				if (splashTimer > 0)
						splashTimer -= Time.deltaTime;
		
				if (splashTimer <= 0) {
						gameObject.SetActive (false);
						Application.LoadLevel ("Strips");
				}
				
		
		}
}
