/*
 * Keeps the player's score and its on-screen text. Coin triggers add or remove one point, and
 * addFinalScore and minFinalScore, sent by QuestScript, add or remove the answer scores. Each
 * correct answer raises countStage; once it equals maxCountStage, Update starts completeStage,
 * which after 2 s sends countingTimetoScore on this GameObject and enableGUI to mainCamera.
 * receiveScoreTime and receiveSTotalTime pass TimeUp's results on to mainCamera.
 */
using UnityEngine;
using System.Collections;

public class Scores : MonoBehaviour {

    public float score = 0.0f;
    
    public string scoreText="Score: 0";
    
    public GUISkin mySkin;
    private float native_width = 1280;
	private float native_height = 800;
	
	public int frameMarginLeft= 10;
	public int frameMarginTop= 10;
	public int frameWidth= 266;
	public int frameHeight= 65;
	
	public int pointScrore = 1;
	public int minusScrore = 1;
	
	public Transform target;
   
    public int scoreJawabanBenar;
    public int scoreJawabanSalah;
    
    public int countStage;
    public int maxCountStage;
    private bool gameFinished;
    
    public Transform mainCamera;
    
    public AudioClip coinSound;
    public AudioClip coinMinSound;
    public AudioClip correctSound;
    public AudioClip wrongSound;
    
    public void Update () 
    {
    	// This stays true on every frame after the last stage, so a new completeStage coroutine
    	// and a mainScore message start each frame.
    	if(countStage==maxCountStage)
    	{
    		
    	StartCoroutine(completeStage());
    	mainCamera.SendMessage("mainScore",score);
    	
    	}
    }
    
    
	public IEnumerator OnTriggerEnter2D (Collider2D other)
	{
		
		if (other.tag == "CoinPlus")
		{
			Debug.Log("Other object is a coin");
			// play coin sound here
			this.audio.clip = coinSound;
			this.audio.pitch=Random.Range (0.85f, 1.1f);
			this.audio.Play();
			score +=1;
			
			scoreText= "" + score;
			
			Debug.Log("Score is now " + score);
			
			( other.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).enabled=false;
			( other.GetComponent(typeof(Collider2D)) as Collider2D).enabled=false;
			
			// The coin's sprite and collider were just disabled so it cannot count twice; it is
			// destroyed after this 0.5 s wait.
			yield return new WaitForSeconds(0.5f);
			
			Destroy(other.gameObject);
		}
		
		if (other.tag == "CoinMin")
		{
			Debug.Log("Other object is a coin");
			// play coin sound here
			this.audio.clip = coinMinSound;
			this.audio.volume=1;
			this.audio.pitch=Random.Range (0.85f, 1.1f);
			this.audio.Play();
			// With the clamp below, a score of 0 goes to -1 and back to 0, so coins never push it
			// under zero.
			if(score>=0)
			score -=1;
			
			if(score<=0)
			score =0;
			
			scoreText= "" + score;
			
			Debug.Log("Score is now " + score);
			
			( other.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).enabled=false;
			( other.GetComponent(typeof(Collider2D)) as Collider2D).enabled=false;
			
			yield return new WaitForSeconds(0.5f);
			
			Destroy(other.gameObject);
		}
		
	}
	
	
	
	public IEnumerator OnCollisionEnter2D(Collision2D coll)
	{
		if(coll.gameObject.tag=="BreakGround")
		{
		 yield return new WaitForSeconds(0.2f);
		 // After 0.2 s the ground piece falls under physics, and 0.2 s later it is deactivated.
		 coll.gameObject.rigidbody2D.isKinematic=false;
		 yield return new WaitForSeconds(0.2f);
		 		coll.gameObject.SetActive(false);
		}
	}
	
	
	
	  public void OnGUI()
	    {
	    
	    	float scalex  = (Screen.width) / native_width;
	        float scaley = Screen.height / native_height;
	        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(scalex, scaley, 1));
	        GUI.skin= mySkin;
	       // Rect takes width and height, so at the defaults the box is 276 by 75.
	       GUI.Box(new Rect(frameMarginLeft,frameMarginTop,frameMarginLeft+frameWidth,frameMarginTop+frameHeight), scoreText);
	    }
	    
		
		public void addFinalScore()
		{
		
		this.audio.clip = correctSound;
		this.audio.volume=1.5f;
        this.audio.Play();
		
			score +=scoreJawabanBenar;
		 	scoreText= "" + score;
		 	Debug.Log("score nambah");
		 	
		 	// Only correct answers advance the stage count that Update compares with
		 	// maxCountStage.
		 	countStage ++;
		}
		
		public void minFinalScore()
		{
		
		this.audio.clip = wrongSound;
		this.audio.volume=1.5f;
        this.audio.Play();
		
			score -=scoreJawabanSalah;
		 	scoreText= "" + score;
		 	Debug.Log("score ngurangi");
		 	// Clamps at zero: with scoreJawabanSalah 5, a score of 3 drops to -2 and is then set
		 	// to 0.
		 	if(score<=0)
		 	{
		 		score=0;
		 		scoreText= "" + score;
		 	}
		}

		public IEnumerator completeStage()
		{
		yield return new WaitForSeconds(2);
		gameFinished=true;
		
		Debug.Log ("game finished");
		
		SendMessage("countingTimetoScore");
		
		mainCamera.SendMessage("enableGUI");
		}
		
		public void receiveScoreTime(float scoreTime)
		{
			mainCamera.SendMessage("scoreFromTime",scoreTime);
		}
		
		public void receiveSTotalTime(string timetext)
		{
			mainCamera.SendMessage("totalTimeQuest",timetext);
		}
		public void deads()
		{
			target.SendMessage("deadScore");
		}
		
		public void playCorrect()
		{
		
			this.audio.clip = correctSound;
			this.audio.volume=1.5f;
	        this.audio.Play();
		}
		
}
