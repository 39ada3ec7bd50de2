/*
 * Moves the object every physics step through the CharacterController fetched in Awake, using the
 * Horizontal and Vertical input axes on the X–Z plane.
 */
using UnityEngine;

[System.Serializable]
public class PlayerScript : MonoBehaviour {

	public int speed = 4; 
	
	public Vector3 movement;   
	public CharacterController controller;

//script walking
  public virtual void Awake () {         
    controller = (CharacterController)GetComponent(typeof(CharacterController));
  }
     
  public virtual void FixedUpdate () { 
    float h = Input.GetAxis("Horizontal");         
    float v = Input.GetAxis("Vertical");
    movement = new Vector3(h, 0, v) * speed;      
    
    // SimpleMove takes a speed in units per second and adds gravity itself, so Y stays 0 here;
    // full input on one axis gives speed 4.
    controller.SimpleMove(movement);
	  
		}
}
