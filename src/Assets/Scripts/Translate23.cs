/*
 * Steps this object diagonally per frame while a static direction flag is set, cross-fading the
 * matching walk clip.
 */
using UnityEngine;

public class Translate23 : MonoBehaviour {
	
	[System.NonSerialized]
	public static bool isLeft;
	[System.NonSerialized]
	public static bool isRight;
	public virtual void  Start ()
	{
		
	}

	public virtual void Update () {
		if (this.gameObject.animation.IsPlaying("ARCH_Dying"))
			return;
		
		if (isLeft&&Time.timeScale==1){
			// z moves nearly twice as far as x (0.015 vs 0.008), and both reverse for the other
			// direction.
			transform.Translate(0.008f,0,0.015f);
			animation.CrossFade("ARCH_moving_left:",0.2F,PlayMode.StopAll);
		}
		if (isRight&&Time.timeScale==1) {
			transform.Translate(-0.008f,0,-0.015f);
			animation.CrossFade("ARCH_moving_right",0.2F,PlayMode.StopAll);
		}
	}
}
