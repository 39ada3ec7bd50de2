using UnityEngine;
using System.Collections;

public class kunci_indicator : MonoBehaviour
{
		private float GetHitEffect = 0;
		private float targY;
		private Vector3 PointPosition;
		public GUISkin PointSkin;
		private bool showEffect;
		
		public string comText =string.Empty;
			 public float native_width=1280;
		public float native_height=800;
    
		// Use this for initialization
		public void Start ()
		{


		}
		
		 public void OnGUI () 
		{
		float  scalex = Screen.width / native_width;
		        float  scaley = Screen.height / native_height;
		        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(scalex, scaley, 1));
				
				if(showEffect)
				{
				Vector3 point = Camera.main.WorldToScreenPoint(PointPosition);
				// The alpha falls from 1 when GetHitEffect is 50 to 0 when it is 57. Each popup
				// starts it at 0, and at 30 units per second effectClose hides the label after 1 s,
				// while it is still fully opaque.
				GetHitEffect +=Time.deltaTime*30 ;
		
				
				GUI.color = new Color(1,1,1,1- ((GetHitEffect -50)/7));
				GUI.skin = PointSkin;
				
				GUI.Label(new Rect(point.x +10, targY, 120, 120), comText);
				
				// A new coroutine starts every GUI call while the effect is shown. The first one
				// to finish hides the label; a new popup stops those left from the last one.
				StartCoroutine(effectClose());
				
				}
				
		}
		public void Update ()
		{
			// targY keeps rising up the screen every frame. addPoint and the trigger reset it to
			// half the screen height.
			targY -= Time.deltaTime*200;
		}
		
		 public void addPoint(float pointPlus) 
	    {
	       
	       // The integer Random.Range(-1,1) gives only -1 or 0, so the offset is never +1.
	       PointPosition=transform.position + new Vector3(Random.Range(-1,1),0,Random.Range(-1,1));
						targY = Screen.height/2;
						GetHitEffect = 0;
						StopAllCoroutines();
						showEffect=true;
	       
	    }
    
		public void OnTriggerEnter2D(Collider2D other) 
		{
		  if(other.tag == "Player")
		  {
		
		Debug.Log("score ditambah"+typeof(Point));
		
						PointPosition=transform.position + new Vector3(Random.Range(-1,1),0,Random.Range(-1,1));
						targY = Screen.height/2;
						GetHitEffect = 0;
						StopAllCoroutines();
						showEffect=true;
		  }
		}
		
		
		 public IEnumerator effectClose() 
		{
		
			yield return new WaitForSeconds(1);
			
			showEffect=false;
		
		}
	
}
