using UnityEngine;
public class PlayerFireArrow : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{
	}
	// Update is called once per frame
	void Update()
	{
	// Size 0 hides the particles outside checkpoint 5.
	if(controller.checkPoint==5)
	
	gameObject.particleSystem.startSize =0.3f;
	
	else
	gameObject.particleSystem.startSize =0;
	}
}
