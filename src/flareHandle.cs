/*
 * Keeps the particle system paused until showFlare is called, then plays it each frame until
 * hideFlare.
 */
using UnityEngine;

public class flareHandle : MonoBehaviour
{

private bool enableFlare;

public void Start () {
	particleSystem.Pause();
}

public void Update () {
	if(enableFlare==true)
	particleSystem.Play();
	
	if(enableFlare==false)
	particleSystem.Pause();
}

public void showFlare()
{
enableFlare=true;
}

public void hideFlare()
{
enableFlare=false;
}
}
