using UnityEngine;

public class ParticelForeGround : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		particleSystem.renderer.sortingLayerName = "Foreground";
	}
}
