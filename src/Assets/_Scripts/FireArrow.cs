using UnityEngine;

public class FireArrow : MonoBehaviour {

	// Use this for initialization

public Particle fire; 
public float	x;
	void Start () 
	{
		x=0.3f;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// At checkpoint 5 the size grows 0.01 per frame from 0.3, about 2970 frames to reach 30.
		// Past that, or at any other checkpoint, the system is switched off.
		if(controller.checkPoint==5&& gameObject.particleSystem.startSize <30)
		{
		x+=0.01f;
		gameObject.particleSystem.startSize=x;
		}
		else
		gameObject.particleSystem.active=false;
	}
}
