/*
 * Draws a two-page main menu scaled from a 1280x800 layout, with extra screens for a three-step
 * how-to, volume and data reset, about, and exit confirmation. A set of bool flags decides which
 * screen shows. Button clicks in OnGUI and the Escape key in Update flip these flags, usually
 * turning one screen off as another turns on. The slider value is the single source for volume:
 * Start loads it, Update applies and saves it every frame, and the reset dialog overwrites it.
 * OnGUI's blocks run in order in one pass, so a flag set by an earlier button affects later blocks
 * in that same pass.
 */
using UnityEngine;
using System;

[Serializable]
public class MainMenu : MonoBehaviour {

	/// <summary>
	/// Divisors for the GUI scale in OnGUI. Every Rect below is in this design space, so changing
	/// these rescales all controls. They must be nonzero.
	/// </summary>
	public float native_width = 1280; //The resolution your UI was designed for;
	public float native_height = 800;

	//Ukuran, juga posisi button dari sisi kiri layar
	public int Width0 = 50;
	public int Height0 = -50;
	public int Width1 = 50;
	public int Height1 = -50;
	public int Width2 = 50;
	public int Height2 = -50;
	public int WidthT = 50;
	public int HeightT = -50;
	public int Width3 = 50;
	public int Height3 = -50;
	public int Width4 = 50;
	public int Height4 = -50;
	public int Width5 = 50;
	public int Height5 = -50;
	public int WidthR = 50;
	public int HeightR = -50;
	public int WidthL = 50;
	public int HeightL = -50;
	//Posisi Dari Pinggir kiri-kanan, atas-bawah ke kanan, dan ke bawah
	public int MarginLeft0 = 405, MarginTop0=556;
	public int MarginLeft1 = 402, MarginTop1 = 307;
	public int MarginLeft2 = 405, MarginTop2=556;
	public int MarginLeftT = 405, MarginTopT=556;
	public int MarginLeft3 = 405, MarginTop3=556;
	public int MarginLeft4 = 405, MarginTop4=556;
	public int MarginLeft5 = 405, MarginTop5=556;
	public int MarginLeftR = 405, MarginTopR=556;
	public int MarginLeftL = 405, MarginTopL=556;

	//Set di mana button akan berada, dari sisi kiri ke kanan, atas ke bawah
	public Texture2D btnTexture;
	public Texture2D btnTexture2;
	public Texture2D btnTextureExit;
	public Texture2D howto1;

	//Set posisi Layar menu
	bool page1 = true;
	/// <summary>
	/// page1 starts true so the first menu page shows on load. The two pages are switched as a pair
	/// by the Next and Back buttons.
	/// </summary>
	bool page2 = false;

	//Bool for Method OnGui to show something
	bool showHow = false;
	bool showHow2 = false;
	bool showHow3 = false;
	bool showVol = false;
	bool showWarningDelete = false;
	bool exitGame = false;
	bool about = false;

	//Skin for reference
	public GUISkin menuSkin;
	public GUISkin netralSkin;
	public GUISkin howtoSkin;
	public GUISkin howtoSkin2;
	public GUISkin howtoSkin3;
	public GUISkin volumeSkin;
	public GUISkin warningSkin;

	public float hSliderValue;

	public Texture2D aboutTexture;
	public Texture2D facebookTexture;
	public Texture2D twitterTexture;
	public Texture2D tweetThis;
	public Texture2D fbThis;

	public Font fontCustom;

	/// <summary>
	/// Used only during the reset in OnGUI, to carry the 0.5 default into PlayerPrefs and the
	/// slider.
	/// </summary>
	float startVolume;

	void Start(){
		// GetFloat returns 0 when the key is absent, so on a first run the slider and the volume
		// start at 0.
		hSliderValue = PlayerPrefs.GetFloat ("Volume");
	}

	void Update(){
		// Writing the volume and the preference every frame keeps AudioListener and storage in
		// step with the slider without a change check. Any other value stored under Volume is
		// replaced by the slider value on the next frame.
		AudioListener.volume = hSliderValue;
		PlayerPrefs.SetFloat ("Volume", hSliderValue); //Needed to save slider position

		//Trigger exit game, after scape button pressed
		if(Application.platform == RuntimePlatform.Android)
		{
			// GetKey is true on every frame the key is held, so these flags are set again each
			// frame. Clearing all other flags leaves the exit dialog as the only screen drawn.
			if(Input.GetKey(KeyCode.Escape))
			{
				exitGame = true;
				page1 = false;
				page2 = false;
				showHow = false;
				showHow2 = false;
				showHow3 = false;
				showVol = false;
				showWarningDelete = false;
				about = false;
			}
		}
	}
	void OnGUI () {

		// Screen size divided by design size. For example, a 1920x1200 screen gives rx = ry = 1.5,
		// so x 405 lands at 607.5 pixels. A screen with a different aspect ratio stretches the
		// layout.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;

		// The matrix applies to every later GUI call in this pass, so each Rect is written in
		// 1280x800 units.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0,0, 0), Quaternion.identity, new Vector3(rx,ry,1));
		GUI.skin = netralSkin;


		//Menu 1
		if(page1)
		{

			GUI.skin = netralSkin;
			//Exit Game
			if(GUI.Button(new Rect(MarginLeft2,MarginTop2+700,MarginLeft2+Width2,MarginTop2+700+Height2),btnTextureExit))
			{
				exitGame = true;
			}

			// This assigns the font on the netralSkin asset itself, so it stays for later draws
			// that use that skin.
			GUI.skin.font = fontCustom;
			GUI.Label ( new Rect(  250, 70, 10, 90), "Bagikan");

			//Button 4 : FB
			if(GUI.Button(new Rect(MarginLeft2,MarginTop2,MarginLeft2+Width2,MarginTop2+Height2),fbThis))
			{
				Application.OpenURL("https://facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.example.homeworkgame");
			}

			//Tweet
			if(GUI.Button(new Rect(MarginLeftT+430,MarginTopT,MarginLeftT+390+Width2,MarginTopT+HeightT),tweetThis))
			{
				Application.OpenURL("http://twitter.com/intent/tweet?text=Ayo berpetualang bersama Ade, Bantu dia mengerjakan PR nya! Download game androidnya di Playstore: http://download.example/game .[ @ExampleStudio ]");
			}

			//Next
			if(GUI.Button(new Rect(MarginLeftR,MarginTopR ,MarginLeftR+WidthR, MarginTopR+HeightR),btnTexture))
			{
				// Only the two page flags flip here. Because page2's block comes later, it already
				// runs in this same pass.
				page1 = false;
				page2 = true;
			}
		}


		//Menu Page 2
		if(page2)
		{
			GUI.skin = netralSkin;

			//Exit Game
			if(GUI.Button(new Rect(MarginLeft2,MarginTop2,MarginLeft2+Width2,MarginTop2+Height2),btnTextureExit))
			{
				exitGame = true;
			}



			//Back to page 1
			if(GUI.Button(new Rect(MarginLeftR,MarginTopR ,MarginLeftR+WidthR, MarginTopR+HeightR),btnTexture2))
			{
				page1 = true;
				page2 = false;
			}

		}

		//Menu 1
		if(page1)
		{
			// page1 is checked a second time so these text buttons are drawn with menuSkin, after
			// the image buttons drawn with netralSkin above.
			GUI.skin = menuSkin;
			//Button 1 : Main
			if(GUI.Button(new Rect(MarginLeft0,MarginTop0,MarginLeft0+Width0,MarginTop0+Height0),"Main"))
			{
				// Loads the scene by name; that scene must be in the build settings.
				Application.LoadLevel ("Leveling");
			}



			//Button 2: Cara Main
			if(GUI.Button(new Rect(MarginLeft1,MarginTop1,MarginLeft1+Width1,MarginTop1+Height1),"Cara Main"))
			{
				// Clearing both page flags hides the menu while the how-to screens step from
				// showHow to showHow2 to showHow3, then back to page1.
				page1 = false;
				page2 = false;
				showHow = true;
			}
		}

		//Menu 2
		if(page2)
		{
			GUI.skin = menuSkin;

			//Button 1 : Vol Control
			if(GUI.Button(new Rect(MarginLeft0,MarginTop0,MarginLeft0+Width0,MarginTop0+Height0),"Pengaturan"))
			{

				showVol = true;
				page1 = false;
				page2 = false;
			}



			//Button 2: Tentang
			if(GUI.Button(new Rect(MarginLeft1,MarginTop1,MarginLeft1+Width1,MarginTop1+Height1),"Tentang"))
			{
				about = true;
				page2 = false;
			}

		}



		 if(showHow)
		 {
		 	GUI.skin = howtoSkin;
		 	GUI.Box(new Rect(10,10,10,10),"");
			if(GUI.Button(new Rect(MarginLeft4,MarginTop4,MarginLeft4+Width4,MarginTop4+Height4),btnTexture))
		 	{
		 		showHow2 = true;
		 		showHow = false;
		 	}
		 }
		if(showHow2)
		{
			GUI.skin = howtoSkin2;
			GUI.Box(new Rect(10,10,10,10),"");
			GUI.skin = howtoSkin3;
			if(GUI.Button(new Rect(MarginLeft4,MarginTop4,MarginLeft4+Width4,MarginTop4+Height4),btnTexture))
			{
				showHow3 = true;
				showHow2 = false;
			}
		}
		if(showHow3)
		{
			GUI.skin = howtoSkin3;
			GUI.Box(new Rect(10,10,10,10),"");
			if(GUI.Button(new Rect(MarginLeft4,MarginTop4,MarginLeft4+Width4,MarginTop4+Height4),btnTexture))
			{
				page1 = true;
				showHow3 = false;
			}
		}
		//Volume control
		if(showVol)
		{
			GUI.skin = volumeSkin;
			// The slider is bounded 0 to 1, the range of AudioListener.volume. The two style names
			// are looked up in volumeSkin, the current skin.
			hSliderValue = GUI.HorizontalSlider(new Rect(MarginLeft0,MarginTop0,MarginLeft0+Width0,MarginTop0+Height0), hSliderValue, 0.0f, 1.0f,"horizontalslider", "horizontalsliderthumb");
			GUI.skin = netralSkin;
			if(GUI.Button(new Rect(MarginLeftR,MarginTopR ,MarginLeftR+WidthR, MarginTopR+HeightR),btnTexture2))
			{

				page2 = true; //Back to menu 2
				page1 = false;
				showVol = false;

			}
			//Delete Data Register
			GUI.skin = menuSkin;
			if(GUI.Button(new Rect(MarginLeft1,MarginTop1,MarginLeft1+Width1,MarginTop1+Height1),"Hapus data"))
			{
				// Hides the settings screen so only the confirmation shows. "Batal" returns to
				// showVol.
				showWarningDelete = true;
				page2 = false;
				page1 = false;
				showVol = false;
			}
		}
		if(showWarningDelete)
		{
			GUI.skin = warningSkin;
			GUI.Box(new Rect(10,10,10,10),"Kembalikan Game ke \npengaturan awal ?");
			if(GUI.Button(new Rect(MarginLeft5,MarginTop5 ,MarginLeft5+Width5, MarginTop5+Height5),"Batal"))
			{
				//No selected
				showVol = true;
				showWarningDelete = false;
			}
			if(GUI.Button(new Rect(MarginLeft5+977,MarginTop5 ,MarginLeft5+977+Width5-1100, MarginTop5+Height5),"ok"))
			{
				//Yes Selected
				AudioListener.volume = 0.5f;
				startVolume = AudioListener.volume;
				PlayerPrefs.SetFloat("Volume", startVolume);

				PlayerPrefs.DeleteAll ();
				hSliderValue = startVolume;
				showVol = true;
				showWarningDelete = false;
			}
		}



		if(exitGame)
		{
			// The page flags are cleared on every pass while the dialog is open, so the menu stays
			// hidden even if Escape handling or a button set them.
			page1 = false;
			page2 = false;
			GUI.skin = warningSkin;

			GUI.Box(new Rect(10,10,10,10),"Keluar dari \npermainan ?");
			if(GUI.Button(new Rect(MarginLeft5,MarginTop5 ,MarginLeft5+Width5, MarginTop5+Height5),"Batal"))
			{
				page1 = true;
				exitGame = false;
			}
			if(GUI.Button(new Rect(MarginLeft5+977,MarginTop5 ,MarginLeft5+977+Width5-1100, MarginTop5+Height5),"ok"))
			{
				Debug.Log("exiting game");
				// Application.Quit does nothing in the editor, so the log line is the only sign
				// there that this ran.
				Application.Quit ();//Script control exit game, you must test in build
			}
		}

		if(about)
		{
			GUI.skin = howtoSkin;
			GUI.Label (new Rect(10,10,10,10), "");
			GUI.skin = netralSkin;
			//Close, back to menu 2
			if(GUI.Button(new Rect(MarginLeft2+1110,MarginTop2+17,MarginLeft2+1110+Width2,MarginTop2+17+Height2-10),btnTextureExit))
			{
				// Returns to page 2, where the "Tentang" button opened this screen.
				page2 = true;
				about = false;
			}
			//Facebook Page :D
			if(GUI.Button(new Rect(MarginLeft2+90,MarginTop2+560,MarginLeft2+90+Width2,MarginTop2+560+Height2-10),facebookTexture))
			{
				Application.OpenURL("http://m.facebook.com/examplestudio");
			}

			//Twitter Page
			if(GUI.Button(new Rect(MarginLeft2+920   ,MarginTop2+560,MarginLeft2+920+Width2,MarginTop2+560+Height2-10),twitterTexture))
			{
				Application.OpenURL("http://twitter.com/examplestudio");
			}
		}
	}
}
