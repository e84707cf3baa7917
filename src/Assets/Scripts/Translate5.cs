/*
 * Jumps this object one unit along local x per flag; each flag is cleared after one jump. LeftFunc
 * and RightFunc re-invoke each other every two seconds to alternate direction.
 */
using UnityEngine;

public class Translate5 : MonoBehaviour {
	
	
	public bool isLeftMove;
	public bool isRightMove;
	// Use this for initialization
	public virtual void  Start (){
		isLeftMove=true;
		isRightMove=false;
		// Start and this first LeftFunc both pick left, so the jumps go +1, +1, -1, +1 at 0, 2, 4
		// and 6 s.
		Invoke("LeftFunc",2);
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		// If timeScale is not 1, the flag stays set and the jump waits until it is.
		if (isLeftMove&&Time.timeScale==1){
			transform.Translate(1,0,0);
			animation.CrossFade("ARCH_moving_left:",0.2F,PlayMode.StopAll);
			isLeftMove=false;
		}
		if (isRightMove&&Time.timeScale==1) {
			transform.Translate(-1,0,0);
			animation.CrossFade("ARCH_moving_right",0.2F,PlayMode.StopAll);
			isRightMove=false;
		}
	}
	
	
	public virtual  void  LeftFunc (){
		
		isLeftMove=true;
		isRightMove=false;
		Invoke("RightFunc",2);
	}
	
	public virtual  void  RightFunc (){
		isLeftMove=false;
		isRightMove=true;
		Invoke("LeftFunc",2);
	}
}
