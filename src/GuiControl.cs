/*
 * Draws on-screen control graphics, scaled from a 1280x800 layout, while kontrol is true.
 * controlOff and controlOn switch the drawing off and on, and no input is read from these elements
 * here.
 */
using UnityEngine;

[System.Serializable]
public class GuiControl : MonoBehaviour {

	public float native_width = 1280;
	public float native_height = 800;
	
	public GUISkin controllSkin;
	
	public float Width = 266f;
	public float Height = 65f;
	
	public float kananMarginLeft = 10f;
	public float kananMarginTop = 10f;
	public float kiriMarginLeft = 10f;
	public float kiriMarginTop = 10f;
	public float loncatkananMarginLeft = 10f;
	public float loncatkananMarginTop = 10f;
	public float loncatkiriMarginLeft = 10f;
	public float loncatkiriMarginTop = 10f;
	
	private Animator anim;
	
	private bool kontrol = true;
	
	public void Start (){
		anim = (gameObject.GetComponent(typeof(Animator)) as Animator);
	}

	
	
	public void OnGUI ()
	{
		
		if(kontrol)
		{
			GUI.skin = controllSkin;
			// Same scaling as elsewhere: a screen 800 high gives ry = 1.
			float rx = Screen.width / native_width;
			float ry = Screen.height / native_height;
		
		
			GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0), Quaternion.identity, new Vector3(rx,ry,1));
		
			GUI.Label(new Rect(loncatkiriMarginLeft,loncatkiriMarginTop-40 ,loncatkiriMarginLeft+Width, loncatkiriMarginTop-40+Height), "");
			// The height term reduces to kiriMarginTop + Height + 1.3, e.g. 10 + 65 + 1.3 = 76.3.
			GUI.Box(new Rect(kiriMarginLeft, kiriMarginTop-2, kiriMarginLeft+Width+9, (kiriMarginTop+745)+(Height-743.7f)), "");
			
			// The click result is ignored, so the button is only drawn.
			GUI.Button(new Rect(loncatkananMarginLeft+100 ,  loncatkananMarginTop-300,loncatkananMarginLeft+100+(Width-5) , loncatkananMarginTop-300+Height ), "");
	
		}
	}
	
	public void controlOff ()
	{
		kontrol = false;
	}
	
	public void controlOn ()
	{
		kontrol = true;
	}
}
