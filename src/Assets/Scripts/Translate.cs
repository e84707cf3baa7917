using UnityEngine;

[System.Serializable]
public class Translate : MonoBehaviour
{
	public float speed;
	
	public virtual void  Start ()
	{
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		// Moves speed units along local y every frame, not scaled by deltaTime: 0.05 at 60 fps is
		// 3 units a second.
		transform.Translate(0,speed,0);
	}
}
