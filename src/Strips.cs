/*
 * Plays an intro until stripsTimer runs out or skip is pressed, then mutes the AudioListener and
 * loads the Menu scene.
 */
using UnityEngine;

public class Strips : MonoBehaviour
{

		public int Width = 50, Height= -50, MarginLeft= 405, MarginTop=556;
		
		public float stripsTimer;
		
		
		public GUISkin skipSkin;
		
		 public float native_width=1280;
		public float native_height=800;
		
		
		public void Update ()
		{
				if (stripsTimer > 0)
				{
						stripsTimer -= Time.deltaTime;
						audio.volume=0.5f;
						}
		
				if (stripsTimer <= 0) {
						// AudioListener.volume is global, so it stays at 0 after the load until a
						// script sets it again, as pauseGame does in Start and Update.
						AudioListener.volume=0;
						
						Application.LoadLevel ("Menu");
				}
		}
		
		
		public void OnGUI()
		{
		
			 float  scalex = Screen.width / native_width;
		        float  scaley = Screen.height / native_height;
		        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(scalex, scaley, 1));
			
			GUI.skin = skipSkin;
			
			if (GUI.Button(new Rect(MarginLeft, MarginTop, MarginLeft + Width, MarginTop + Height),"skip","custom_1"))
			
				{
				
					AudioListener.volume=0;
						
						Application.LoadLevel ("Menu");
				}
				
			
		}
}
