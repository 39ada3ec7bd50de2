/*
 * Shows a short minus or plus score popup. showMinus or showPlus raises a flag, and OnGUI then
 * draws comText+Point or comTextPlus+PointPlus in its own skin, scaled from 1280x800. A coroutine
 * clears the flag again after one second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class FinalScore : MonoBehaviour {
	
	public float Point,PointPlus;
	public GUISkin finalSkin,finalPlusSkin;
	private bool showEffect,showEffectPlus;
	public string comText="",comTextPlus="";
	
	public float native_width = 1280;
	public float native_height = 800;
	
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	public virtual void OnGUI(){
		//for scale adjust
		float ratio_x = Screen.width / native_width;
		float ratio_y = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (ratio_x, ratio_y, 1));
		
		if(showEffect==true){
			GUI.skin = finalSkin;
			GUI.Label(new Rect(10,10,10,10), comText+Point);
			// OnGUI runs several times per frame, so a new effectClose starts on each call while
			// the flag is set; the first one to finish clears it about one second after the popup
			// appeared.
			StartCoroutine(effectClose());
			
		}
		if(showEffectPlus==true){
			GUI.skin = finalPlusSkin;
			GUI.Label(new Rect(10,10,10,10), comTextPlus+PointPlus);
			StartCoroutine(effectPlusClose());
			
		}
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	public virtual void showMinus () {
		showEffect=true;
	}

	public virtual void showPlus () {
		showEffectPlus=true;
	}
	
	public virtual System.Collections.IEnumerator effectClose(){
		yield return new WaitForSeconds(1);
		showEffect=false;
	}
	
	public virtual System.Collections.IEnumerator effectPlusClose(){
		yield return new WaitForSeconds(1);
		showEffectPlus=false;
	}
}
