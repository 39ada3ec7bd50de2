/*
 * Component whose Start is empty, so it adds no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class HaloForeGoround : MonoBehaviour {
	
	
	public void Start (){
	
	} 
}
