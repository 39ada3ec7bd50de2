/*
 * Draws a paged level-select screen with Unity's immediate-mode GUI, scaled from a fixed native
 * resolution to the current screen. Update copies the stored rank strings out of PlayerPrefs every
 * frame and resets backMenu while page 1 is showing. OnGUI then reads the page flags to draw arrow
 * buttons that move between three pages and, per page, a set of level buttons. Each level's look,
 * and whether it loads a scene, depends on the stored "High Score" floats of that level and the
 * one before it, so any score stored under those keys changes the menu on the next redraw. The
 * page flags, backMenu and the cached rank strings are the state that passes from Update to OnGUI.
 */
using UnityEngine;

public class MenuScript : MonoBehaviour {
	
	// Set a native resolution
	public float native_width = 1280;
	/// <summary>
	/// Together with native_width this is the design resolution that every Rect below is written
	/// in; OnGUI divides the real screen size by these two values to get the GUI scale.
	/// </summary>
	public float native_height = 800;
	
	// The menu button's size 
	public int Width0 		= 50;
	/// <summary>
	/// Size values for the six level slots (0 to 5) and for the right (R) and left (L) page arrows.
	/// Each is added to its matching margin to form the Rect's width or height, so with the
	/// defaults a slot's height comes out as 556 + (-50) = 506 and its width as 405 + 50 = 455.
	/// </summary>
	public int Height0 		= -50;
	
	public int Width1 		= 50;
	public int Height1		= -50;
	
	public int Width2 		= 50;
	public int Height2 		= -50;
	
	public int Width3 		= 50;
	public int Height3 		= -50;
	
	public int Width4 		= 50;
	public int Height4		= -50;
	
	public int Width5 		= 50;
	public int Height5		= -50;	

	public int WidthR 		= 50;
	public int HeightR 		= -50;
	
	public int WidthL 		= 50;
	public int HeightL 		= -50;	

	
	// The menu button's margin ( MarginTop is to set a height or positioning in the Y-AXIS
	// usually MarginLeft for positioning in the X-AXIS)
	
	public int MarginLeft0		= 405;
	/// <summary>
	/// Positions in native units. Slot 1 holds the first level on each page and slot 0 the second,
	/// followed by slots 2 to 5; R and L place the page arrows.
	/// </summary>
	public int MarginTop0 		= 556;

	public int MarginLeft1 		= 402;
	public int MarginTop1 		= 307;

	public int MarginLeft2 		= 405;
	public int MarginTop2 		= 556;	

	public int MarginLeft3 		= 405;
	public int MarginTop3 		= 556;	

	public int MarginLeft4 		= 405;
	public int MarginTop4 		= 556;	

	public int MarginLeft5 		= 405;
	public int MarginTop5 		= 556;	


	public int MarginLeftR 		= 405;
	public int MarginTopR 		= 556;
	
	public int MarginLeftL 		= 405;
	public int MarginTopL 		= 556;	

	
		// Menu and level	BUTTON
	
	public GUISkin menuSkin;
	/// <summary>
	/// With menuSkin above, these pick a level button's look: menuSkin for a level whose own high
	/// score is positive, startSkin for a playable level with no score yet (and for level 1 before
	/// any score), and ButtOff for a locked level whose button does nothing.
	/// </summary>
	public GUISkin ButtOff;
	public GUISkin startSkin;
	
	// Page Button	BUTTON
	
	public Texture2D btnTexture;
	/// <summary>
	/// btnTexture is drawn on the forward arrow and this one on the back arrow; netralizeSkin is
	/// the skin in force while both arrows are drawn.
	/// </summary>
	public Texture2D btnTexture2;
	public GUISkin netralizeSkin;

	// RANKING
	
	private string ranking1 = string.Empty;
	/// <summary>
	/// Rank text per level, refreshed from the PlayerPrefs keys "Rank 1" onward each frame and
	/// drawn over the matching level's button once that level has a positive high score.
	/// </summary>
	private string ranking2 = string.Empty;
	private string ranking3 = string.Empty;
	private string ranking4 = string.Empty;
	private string ranking5 = string.Empty;
	private string ranking6 = string.Empty;
	private string ranking7 = string.Empty;
	private string ranking8 = string.Empty;
	private string ranking9 = string.Empty;
	private string ranking10 = string.Empty;
	private string ranking11 = string.Empty;
	private string ranking12 = string.Empty;
	private string ranking13 = string.Empty;
	private string ranking14 = string.Empty;
	private string ranking15 = string.Empty;
	private string ranking16 = string.Empty;
	private string ranking17 = string.Empty;
	private string ranking18 = string.Empty;
	

	private float startVolume;
	/// <summary>
	/// Every navigation click clears one of these flags and sets another, so starting from page1
	/// alone only one page is shown at a time.
	/// </summary>
	private bool  page1 = true;
	private bool  page2;
	private bool  page3;
	/// <summary>
	/// Decides what the back arrow does on page 1: true loads the "Menu" scene, false only keeps
	/// page 1. Update forces it true on every frame that page 1 is showing, and the forward arrows
	/// set it false.
	/// </summary>
	private bool backMenu = true;

	

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		
	
		// MENGAMBIL HIGH SCORE SAAT INI DARI PLAYERPREFS
			
		
			ranking1 				= PlayerPrefs.GetString("Rank 1");
		// These reads run on every frame rather than once in Start, so the labels drawn by OnGUI
		// always show what is stored at that moment.
		ranking2 				= PlayerPrefs.GetString("Rank 2");
		ranking3 				= PlayerPrefs.GetString("Rank 3");
		ranking4 				= PlayerPrefs.GetString("Rank 4");
		ranking5 				= PlayerPrefs.GetString("Rank 5");
		ranking6 				= PlayerPrefs.GetString("Rank 6");
		ranking7 				= PlayerPrefs.GetString("Rank 7");
		ranking8 				= PlayerPrefs.GetString("Rank 8");
		ranking9 				= PlayerPrefs.GetString("Rank 9");
		ranking10 				= PlayerPrefs.GetString("Rank 10");
		ranking11 				= PlayerPrefs.GetString("Rank 11");
		ranking12 				= PlayerPrefs.GetString("Rank 12");
		ranking13 				= PlayerPrefs.GetString("Rank 13");
		ranking14 				= PlayerPrefs.GetString("Rank 14");
		ranking15 				= PlayerPrefs.GetString("Rank 15");
		ranking16 				= PlayerPrefs.GetString("Rank 16");
		ranking17 				= PlayerPrefs.GetString("Rank 17");
		ranking18 				= PlayerPrefs.GetString("Rank 18");
		
		
		// ------------------------------ MENU NAVIGATION -------------------------
	
		if(page1 == true)
		{
			// Update runs before OnGUI in a frame, so after page 2's back arrow returns to page 1,
			// this resets backMenu before the next draw, and page 1's back arrow then leaves for
			// the "Menu" scene.
			backMenu = true;
		}
			
	}
	
	// ---------------------------------------- END OF UPDATE ------------
	
	void OnGUI () {
		
		// Set before the arrows so they draw with this skin; every level block further down sets
		// its own skin before drawing its button.
		GUI.skin = netralizeSkin;
			
		// these lines below are made to scale the world relative to a different scale.. thus,
		// working with a perspective of a native resolution. It works with the matrix feature,
		// in which scales and rotate the GUI world.	
			float scalex = Screen.width / native_width;
			// With a 1920x1200 screen, scalex is 1920 / 1280 = 1.5 and scaley is 1200 / 800 = 1.5,
			// so a Rect at x 405 lands at screen x 607.5. A screen with a different aspect ratio
			// scales x and y by different amounts and stretches the layout.
			float scaley = Screen.height / native_height;
			// Every GUI call after this one in the callback is scaled by this matrix, with no
			// translation or rotation, which is why all Rects below use native units.
			GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3(scalex, scaley, 1));
			
			
		// ---------------------------------------- NAVIGATION --------
		
		if(page1)
		{	
			
		// Rect takes x, y, width, height, so the sums become the width and height. With the
		// defaults the arrow starts at (405, 556) and measures 455 by 506 native units, and the R
		// and L arrows share that same default position.
		if (GUI.Button(new Rect(	MarginLeftR,
									MarginTopR,
									MarginLeftR+WidthR,
									MarginTopR+HeightR),btnTexture)) 
		{
		
			// Because page2 is now true, the page 2 arrows and levels further down are already
			// drawn in this same OnGUI call, while page 1's level block is skipped.
			page1 = false;
			page2 = true;
			backMenu = false;
		
		}
		
		if  (GUI.Button(new Rect(MarginLeftL,
								MarginTopL,
								MarginLeftL+WidthL,
								MarginTopL+HeightL),btnTexture2)) 

		{
			// backMenu is false here only until the next Update after arriving from page 2. In
			// that window the back arrow just keeps page 1 instead of loading the menu; neither
			// branch changes backMenu, so only one of the two ifs runs.
			if(backMenu == false)
			{
				page1 = true;
				page2 = false;
			}
			
			if(backMenu == true)
			{
				
				Debug.Log("Kembali Ke Menu");
				// Loads a scene by name, so a scene called "Menu" has to be in the build's scene
				// list.
				Application.LoadLevel("Menu");
			}
		
		}
		}
		
		// Page 2's arrows reuse the R and L Rects, so they appear where page 1's arrows were.
		if(page2)
		{	
				
		if (GUI.Button(new Rect(	MarginLeftR,
									MarginTopR,
									MarginLeftR+WidthR,
									MarginTopR+HeightR),btnTexture)) 
		{
		
			// Page 3 has only a back arrow, which makes it the last page.
			page2 = false;
			page3 = true;
			backMenu = false;
			
			Debug.Log("Page 3");
		
		}
		
		if  (GUI.Button(new Rect(	MarginLeftL,
									MarginTopL,
									MarginLeftL+WidthL,
									MarginTopL+HeightL),btnTexture2)) 

		{
		
			 // Returns to page 1; backMenu keeps whatever value it had until the next Update sets
			 // it true.
			 page2 = false;
			 page1 = true;
		
		}
		
		}
		
		
		if(page3)
		{	
		// The only control on page 3's navigation: it goes back to page 2.
		if  (GUI.Button(new Rect(	MarginLeftL,
									MarginTopL,
									MarginLeftL+WidthL,
									MarginTopL+HeightL),btnTexture2)) 

		{
		
			 page3 = false;
			 page2 = true;
		
		}
		}
		
		// -------------------------------------- PAGE 1 ---------------------
		
		if(page1)
		{	
			
			// LEVEL 1
		if(PlayerPrefs.GetFloat("High Score 1",0) > 0)
		{	
		// Level 1 needs no earlier score. Once "High Score 1" is positive it switches to menuSkin
		// and gets its rank label.
		GUI.skin = menuSkin;
		if (GUI.Button(new Rect(	MarginLeft1,
									MarginTop1,
									MarginLeft1+Width1,
									MarginTop1+Height1),"Level 1")) Application.LoadLevel("Level 1");
									
											// Drawn after the button at the same Rect, so the rank
											// text sits on top of the button.
											GUI.Label(new Rect(	MarginLeft1,
													MarginTop1,
													MarginLeft1+Width1,
													MarginTop1+Height1),ranking1);
		}
		
		// GetFloat returns the given default 0 when the key is missing, so level 1 stays playable
		// with startSkin before any score is stored.
		if(PlayerPrefs.GetFloat("High Score 1",0) == 0)
		{	
		GUI.skin = startSkin;
		if (GUI.Button(new Rect(	MarginLeft1,
										MarginTop1,
										MarginLeft1+Width1,
										MarginTop1+Height1),"Level 1")) Application.LoadLevel("Level 1");
										
										
		}
		
		
		// The pattern for each later level n: its button uses startSkin and loads the scene when
		// "High Score n-1" is positive. It is drawn again with menuSkin plus its rank when "High
		// Score n" is positive, and it uses ButtOff with an empty handler when "High Score n-1" is
		// 0. For level 2, scores of 120 and 0 give one playable startSkin button; 120 and 90 draw
		// the startSkin button and then the menuSkin one on top at the same Rect. Both load the
		// same scene.
		if(PlayerPrefs.GetFloat("High Score 1",0) > 0)
		{	
		GUI.skin = startSkin;
		// Level 2 sits in slot 0, not slot 2; every page fills its slots in the order 1, 0, 2, 3,
		// 4, 5.
		if (GUI.Button(new Rect(	MarginLeft0,
										MarginTop0,
										MarginLeft0+Width0,
										MarginTop0+Height0),"Level 2")) Application.LoadLevel("Level 2");
								
			
		
									
		}						
		
		if(PlayerPrefs.GetFloat("High Score 2",0) > 0)
		{	
		GUI.skin = menuSkin;
		
		if (GUI.Button(new Rect(	MarginLeft0,
											MarginTop0,
											MarginLeft0+Width0,
											MarginTop0+Height0),"Level 2")) Application.LoadLevel("Level 2");
			
		
			
			GUI.Label(new Rect(	MarginLeft0,
													MarginTop0,
													MarginLeft0+Width0,
													MarginTop0+Height0),ranking2);
															
		}	
		
		// Only an exact 0 locks the level. A negative "High Score 1" passes neither this test nor
		// the > 0 test, so no level 2 button is drawn at all unless "High Score 2" is positive.
		if(PlayerPrefs.GetFloat("High Score 1",0) == 0)
		{	
		GUI.skin = ButtOff;							
		if (GUI.Button(new Rect(    MarginLeft0,
									MarginTop0,
									MarginLeft0+Width0,
									MarginTop0+Height0),"Level 2")) {}
		
		
		
		
		}	
					
		// Level 3						
	
		
		if(PlayerPrefs.GetFloat("High Score 2",0) > 0)
		{	
		// Level 3 unlocks from "High Score 2". The same three-test chain repeats through level 16,
		// each level keyed by its own number and the number before it.
		GUI.skin = startSkin;
			
		
		if (GUI.Button(new Rect(	MarginLeft2,
									MarginTop2,
									MarginLeft2+Width2,
									MarginTop2+Height2),"Level 3")) Application.LoadLevel("Level 3");
			
		}
		
		if(PlayerPrefs.GetFloat("High Score 3",0) > 0)
		{	
		GUI.skin = menuSkin;
		if (GUI.Button(new Rect(	MarginLeft2,
											MarginTop2,
											MarginLeft2+Width2,
											MarginTop2+Height2),"Level 3")) Application.LoadLevel("Level 3");
			
		
			
			GUI.Label(new Rect(	MarginLeft2,
													MarginTop2,
													MarginLeft2+Width2,
													MarginTop2+Height2),ranking3);
															
		}
		
		if(PlayerPrefs.GetFloat("High Score 2",0) == 0)
		{	
		GUI.skin = ButtOff;
		if (GUI.Button(new Rect(	MarginLeft2,
									MarginTop2,
									MarginLeft2+Width2,
									MarginTop2+Height2),"Level 3")) {}
		
		
		
		
		}
		
		// --------------------- Level 4
		
		
		if(PlayerPrefs.GetFloat("High Score 3",0) > 0)
		{	
		GUI.skin = startSkin;
		if (GUI.Button(new Rect(	MarginLeft3,
										MarginTop3,
										MarginLeft3+Width3,
										MarginTop3+Height3),"Level 4")) Application.LoadLevel("Level 4");
		}
		
		
		if(PlayerPrefs.GetFloat("High Score 4",0) > 0)
		{	
		GUI.skin = menuSkin;
		if (GUI.Button(new Rect(	MarginLeft3,
											MarginTop3,
											MarginLeft3+Width3,
											MarginTop3+Height3),"Level 4")) Application.LoadLevel("Level 4");
			
		
			
			GUI.Label(new Rect(	MarginLeft3,
													MarginTop3,
													MarginLeft3+Width3,
													MarginTop3+Height3),ranking4);
															
		}
		
		if(PlayerPrefs.GetFloat("High Score 3",0) == 0)
		{	
		GUI.skin = ButtOff;
		
		if (GUI.Button(new Rect(	MarginLeft3,
										MarginTop3,
										MarginLeft3+Width3,
										MarginTop3+Height3),"Level 4")) {}
		
		
		
		
		}
		
		// ------------------------ Level 5
		
	
		
		if(PlayerPrefs.GetFloat("High Score 4",0) > 0)
		{	
		GUI.skin = startSkin;
		if (GUI.Button(new Rect(	MarginLeft4,
											MarginTop4,
											MarginLeft4+Width4,
											MarginTop4+Height4),"Level 5")) Application.LoadLevel("Level 5");
		}
		
		
		if(PlayerPrefs.GetFloat("High Score 5",0) > 0)
		{	
		GUI.skin = menuSkin;
			
		if (GUI.Button(new Rect(	MarginLeft4,
											MarginTop4,
											MarginLeft4+Width4,
											MarginTop4+Height4),"Level 5")) Application.LoadLevel("Level 5");
		
			GUI.Label(new Rect(	MarginLeft4,
													MarginTop4,
													MarginLeft4+Width4,
													MarginTop4+Height4),ranking5);
															
		}
		
		if(PlayerPrefs.GetFloat("High Score 4",0) == 0)
		{		
		GUI.skin = ButtOff;
		if (GUI.Button(new Rect(	MarginLeft4,
									MarginTop4,
									MarginLeft4+Width4,
									MarginTop4+Height4),"Level 5")) {}
		
		
		}
		
		// ------------------------ Level 6
		
		
		
		if(PlayerPrefs.GetFloat("High Score 5",0) > 0)
		{	
		GUI.skin = startSkin;
		// Level 6 is the last level on page 1. Level 7 on page 2 unlocks from this same "High
		// Score 6" key, so the chain runs across pages.
		if (GUI.Button(new Rect(	MarginLeft5,
										MarginTop5,
										MarginLeft5+Width5,
										MarginTop5+Height5),"Level 6")) Application.LoadLevel("Level 6");
		}
		
		
		if(PlayerPrefs.GetFloat("High Score 6",0) > 0)
		{	
		GUI.skin = menuSkin;
		if (GUI.Button(new Rect(	MarginLeft5,
											MarginTop5,
											MarginLeft5+Width5,
											MarginTop5+Height5),"Level 6")) Application.LoadLevel("Level 6");
		
			GUI.Label(new Rect(	MarginLeft5,
													MarginTop5,
													MarginLeft5+Width5,
													MarginTop5+Height5),ranking6);
															
		}
		
		if(PlayerPrefs.GetFloat("High Score 5",0) == 0)
		{	
			GUI.skin = ButtOff;
		
		if (GUI.Button(new Rect(	MarginLeft5,
									MarginTop5,
									MarginLeft5+Width5,
									MarginTop5+Height5),"Level 6")) {}
		
		
		
		}								
									
									
		
	}
			
			
		// ------------------------------------ PAGE 2 ------------------
		
		if(page2)
		{	
		
		// Level 7
		
		if(PlayerPrefs.GetFloat("High Score 6",0) > 0)
		{	
		// Page 2 restarts at slot 1, so level 7 takes level 1's position, and level 8 then takes
		// slot 0.
		GUI.skin = startSkin;
		if (GUI.Button(new Rect(	MarginLeft1,
									MarginTop1,
									MarginLeft1+Width1,
									MarginTop1+Height1),"Level 7")) Application.LoadLevel("Level 7");
		}
		
		if(PlayerPrefs.GetFloat("High Score 7",0) > 0)
		{	
		GUI.skin = menuSkin;
		if (GUI.Button(new Rect(	MarginLeft1,
											MarginTop1,
											MarginLeft1+Width1,
											MarginTop1+Height1),"Level 7")) Application.LoadLevel("Level 7");
		
			// Reads ranking7, which Update filled from "Rank 7" earlier in this frame.
			GUI.Label(new Rect(	MarginLeft1,
													MarginTop1,
													MarginLeft1+Width1,
													MarginTop1+Height1),ranking7);
															
		}
		
		if(PlayerPrefs.GetFloat("High Score 6",0) == 0)
		{	
		GUI.skin = ButtOff;
		if (GUI.Button(new Rect(	MarginLeft1,
									MarginTop1,
									MarginLeft1+Width1,
									MarginTop1+Height1),"Level 7")) {}
		
		
		
		
		}	
					
		// Level 8						
		
					
		
		if(PlayerPrefs.GetFloat("High Score 7",0) > 0)
		{	
		GUI.skin = startSkin;
		if (GUI.Button(new Rect(	MarginLeft0,
									MarginTop0,
									MarginLeft0+Width0,
									MarginTop0+Height0),"Level 8")) Application.LoadLevel("Level 8");
			
		}
		
		if(PlayerPrefs.GetFloat("High Score 8",0) > 0)
		{	
		GUI.skin = menuSkin;
		if (GUI.Button(new Rect(	MarginLeft0,
											MarginTop0,
											MarginLeft0+Width0,
											MarginTop0+Height0),"Level 8")) Application.LoadLevel("Level 8");
			
		
			
			GUI.Label(new Rect(	MarginLeft0,
													MarginTop0,
													MarginLeft0+Width0,
													MarginTop0+Height0),ranking8);
															
		}	
		
		if(PlayerPrefs.GetFloat("High Score 7",0) == 0)
		{	
		GUI.skin = ButtOff;
		
		if (GUI.Button(new Rect(	MarginLeft0,
									MarginTop0,
									MarginLeft0+Width0,
									MarginTop0+Height0),"Level 8")) {}
		
		
		
		
		}
		
		// Level 9
		
		
		
		if(PlayerPrefs.GetFloat("High Score 8",0) > 0)
		{	
		GUI.skin = startSkin;
		if (GUI.Button(new Rect(	MarginLeft2,
										MarginTop2,
										MarginLeft2+Width2,
										MarginTop2+Height2),"Level 9")) Application.LoadLevel("Level 9");
		}
		
		if(PlayerPrefs.GetFloat("High Score 9",0) > 0)
		{	
		GUI.skin = menuSkin;
		if (GUI.Button(new Rect(	MarginLeft2,
											MarginTop2,
											MarginLeft2+Width2,
											MarginTop2+Height2),"Level 9")) Application.LoadLevel("Level 9");
			
		
			
			GUI.Label(new Rect(	MarginLeft2,
													MarginTop2,
													MarginLeft2+Width2,
													MarginTop2+Height2),ranking9);
															
		}
		
		if(PlayerPrefs.GetFloat("High Score 8",0) == 0)
		{	
		GUI.skin = ButtOff;
		if (GUI.Button(new Rect(	MarginLeft2,
									MarginTop2,
									MarginLeft2+Width2,
									MarginTop2+Height2),"Level 9")) {}
		
		
		
		
		}
		
		// ------- Level 10
		
	
		
		if(PlayerPrefs.GetFloat("High Score 9",0) > 0)
		{	
		GUI.skin = startSkin;
		if (GUI.Button(new Rect(	MarginLeft3,
											MarginTop3,
											MarginLeft3+Width3,
											MarginTop3+Height3),"Level 10")) Application.LoadLevel("Level 10");
		}
		
		
		if(PlayerPrefs.GetFloat("High Score 10",0) > 0)
		{	
		GUI.skin = menuSkin;
		if (GUI.Button(new Rect(	MarginLeft3,
											MarginTop3,
											MarginLeft3+Width3,
											MarginTop3+Height3),"Level 10")) Application.LoadLevel("Level 10");
			
		
			GUI.Label(new Rect(	MarginLeft3,
													MarginTop3,
													MarginLeft3+Width3,
													MarginTop3+Height3),ranking10);
															
		}
		
		if(PlayerPrefs.GetFloat("High Score 9",0) == 0)
		{	
		GUI.skin = ButtOff;
		if (GUI.Button(new Rect(	MarginLeft3,
										MarginTop3,
										MarginLeft3+Width3,
										MarginTop3+Height3),"Level 10")) {}
		
		
		}
		
		// --------- Level 11
		
		
	
		
		if(PlayerPrefs.GetFloat("High Score 10",0) > 0)
		{	
		GUI.skin = startSkin;
		if (GUI.Button(new Rect(	MarginLeft4,
											MarginTop4,
											MarginLeft4+Width4,
											MarginTop4+Height4),"Level 11")) Application.LoadLevel("Level 11");
		
		}
		
		
		if(PlayerPrefs.GetFloat("High Score 11",0) > 0)
		{	
		GUI.skin = menuSkin;
		if (GUI.Button(new Rect(	MarginLeft4,
											MarginTop4,
											MarginLeft4+Width4,
											MarginTop4+Height4),"Level 11")) Application.LoadLevel("Level 11");
			
		
			GUI.Label(new Rect(	MarginLeft4,
													MarginTop4,
													MarginLeft4+Width4,
													MarginTop4+Height4),ranking11);
															
		}
		
		if(PlayerPrefs.GetFloat("High Score 10",0) == 0)
		{	
		GUI.skin = ButtOff;
		if (GUI.Button(new Rect(	MarginLeft4,
											MarginTop4,
											MarginLeft4+Width4,
											MarginTop4+Height4),"Level 11")) {}
		
		
		
		}
		
		// -------- Level 12
		
		
		
		if(PlayerPrefs.GetFloat("High Score 11",0) > 0)
		{	
		GUI.skin = startSkin;
		if (GUI.Button(new Rect(	MarginLeft5,
											MarginTop5,
											MarginLeft5+Width5,
											MarginTop5+Height5),"Level 12")) Application.LoadLevel("Level 12");
		}
		
		
		if(PlayerPrefs.GetFloat("High Score 12",0) > 0)
		{	
		GUI.skin = menuSkin;
		if (GUI.Button(new Rect(	MarginLeft5,
											MarginTop5,
											MarginLeft5+Width5,
											MarginTop5+Height5),"Level 12")) Application.LoadLevel("Level 12");
			
		
			GUI.Label(new Rect(	MarginLeft5,
													MarginTop5,
													MarginLeft5+Width5,
													MarginTop5+Height5),ranking12);
															
		}
		
		if(PlayerPrefs.GetFloat("High Score 11",0) == 0)
		{	
			GUI.skin = ButtOff;
		if (GUI.Button(new Rect(	MarginLeft5,
									MarginTop5,
									MarginLeft5+Width5,
									MarginTop5+Height5),"Level 12")) {}
		
		
		}
		
				
		}
		
		
		if(page3)
		{	
		
		// Level 13
		
		
		if(PlayerPrefs.GetFloat("High Score 12",0) > 0)
		{	
		// Page 3 holds levels 13 to 16 in slots 1, 0, 2 and 3, so slots 4 and 5 stay empty on this
		// page.
		GUI.skin = startSkin;
		if (GUI.Button(new Rect(	MarginLeft1,
									MarginTop1,
									MarginLeft1+Width1,
									MarginTop1+Height1),"Level 13")) Application.LoadLevel("Level 13");
		}
		
		if(PlayerPrefs.GetFloat("High Score 13",0) > 0)
		{	
		GUI.skin = menuSkin;
		if (GUI.Button(new Rect(	MarginLeft1,
											MarginTop1,
											MarginLeft1+Width1,
											MarginTop1+Height1),"Level 13")) Application.LoadLevel("Level 13");
			
		
			GUI.Label(new Rect(	MarginLeft1,
													MarginTop1,
													MarginLeft1+Width1,
													MarginTop1+Height1),ranking13);
															
		}
		
		if(PlayerPrefs.GetFloat("High Score 12",0) == 0)
		{	
			GUI.skin = ButtOff;
		if (GUI.Button(new Rect(	MarginLeft1,
									MarginTop1,
									MarginLeft1+Width1,
									MarginTop1+Height1),"Level 13")) {}
		
		
		}		
		
		// Level 14
		
	
		
		if(PlayerPrefs.GetFloat("High Score 13",0) > 0)
		{	
		GUI.skin = startSkin;
		if (GUI.Button(new Rect(	MarginLeft0,
										MarginTop0,
										MarginLeft0+Width0,
										MarginTop0+Height0),"Level 14")) Application.LoadLevel("Level 14");
		}
		
		if(PlayerPrefs.GetFloat("High Score 14",0) > 0)
		{	
		GUI.skin = menuSkin;
		if (GUI.Button(new Rect(	MarginLeft0,
									MarginTop0,
									MarginLeft0+Width0,
									MarginTop0+Height0),"Level 14")) Application.LoadLevel("Level 14");
		
			GUI.Label(new Rect(	MarginLeft0,
													MarginTop0,
													MarginLeft0+Width0,
													MarginTop0+Height0),ranking14);
															
		}
		
		if(PlayerPrefs.GetFloat("High Score 13",0) == 0)
		{	
		GUI.skin = ButtOff;
		if (GUI.Button(new Rect(	MarginLeft0,
									MarginTop0,
									MarginLeft0+Width0,
									MarginTop0+Height0),"Level 14")) {}
		
		
		
		
		}
		
		// ------- Level 15
	
		
		
		if(PlayerPrefs.GetFloat("High Score 14",0) > 0)
		{	
		GUI.skin = startSkin;
		if (GUI.Button(new Rect(	MarginLeft2,
										MarginTop2,
										MarginLeft2+Width2,
										MarginTop2+Height2),"Level 15")) Application.LoadLevel("Level 15");
		}
		
		
		if(PlayerPrefs.GetFloat("High Score 15",0) > 0)
		{	
		GUI.skin = menuSkin;
		if (GUI.Button(new Rect(	MarginLeft2,
											MarginTop2,
											MarginLeft2+Width2,
											MarginTop2+Height2),"Level 15")) Application.LoadLevel("Level 15");
			
		
			GUI.Label(new Rect(	MarginLeft2,
													MarginTop2,
													MarginLeft2+Width2,
													MarginTop2+Height2),ranking15);
															
		}
		
		if(PlayerPrefs.GetFloat("High Score 14",0) == 0)
		{	
			GUI.skin = ButtOff;
		if (GUI.Button(new Rect(	MarginLeft2,
									MarginTop2,
									MarginLeft2+Width2,
									MarginTop2+Height2),"Level 15")) {}
		
		
		}
		
		// ------------ Level 16
		
		
		if(PlayerPrefs.GetFloat("High Score 15",0) > 0)
		{	
		GUI.skin = startSkin;
		if (GUI.Button(new Rect(	MarginLeft3,
											MarginTop3,
											MarginLeft3+Width3,
											MarginTop3+Height3),"Level 16")) Application.LoadLevel("Level 16");
		}
		
		
		if(PlayerPrefs.GetFloat("High Score 16",0) > 0)
		{	
		GUI.skin = menuSkin;
		if (GUI.Button(new Rect(	MarginLeft3,
											MarginTop3,
											MarginLeft3+Width3,
											MarginTop3+Height3),"Level 16")) Application.LoadLevel("Level 16");
			
		
			GUI.Label(new Rect(	MarginLeft3,
													MarginTop3,
													MarginLeft3+Width3,
													MarginTop3+Height3),ranking16);
															
		}
		
		// Level 16 is the last level drawn. It stays locked with ButtOff until "High Score 15" is
		// non-zero.
		if(PlayerPrefs.GetFloat("High Score 15",0) == 0)
		{	
		GUI.skin = ButtOff;
		
		if (GUI.Button(new Rect(	MarginLeft3,
									MarginTop3,
									MarginLeft3+Width3,
									MarginTop3+Height3),"Level 16")) {}
		
		
		}	
		
		
		
		}
		
		
		
		
		
	}
	
		
	
}
