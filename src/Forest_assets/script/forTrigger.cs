/*
 * When something enters this trigger while the player is crouching, flips the side held in
 * PlayerRelativeControl's statics, shows the matching arrow and swaps which pair of side triggers
 * is active.
 */
using UnityEngine;

public class forTrigger : MonoBehaviour {

public GameObject rightTrigger,leftTrigger,rightTrigger2,leftTrigger2;
public PlayerRelativeControl  playerRControl;


	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	
	public virtual void OnTriggerEnter(Collider other) 
	{
		// Leaving the left side freezes the left crouch-strafe animation at speed 0 and hands over
		// to the right triggers.
		if (PlayerRelativeControl.isCrouch && PlayerRelativeControl.isLeft) 
		{
		 	  print("left.........");		
			  GameObject.Find("ArcherPlayer").animation["crouchStrafeLBow"].speed=0;
			
			  PlayerRelativeControl.isCrouch=false;
			  PlayerRelativeControl.isLeft=false;
			  playerRControl.RightArrow.SetActive(true);
			  rightTrigger.SetActive(true);
			  rightTrigger2.SetActive(true);
			  leftTrigger.SetActive(false);
			  leftTrigger2.SetActive(false);
		}
		// The first branch clears isCrouch, so this branch cannot also run on the same entry; here
		// isLeft becomes true and the left pair is activated.
		if (PlayerRelativeControl.isCrouch && !(PlayerRelativeControl.isLeft)) 
		{
		      print("right........");			
			 
			  PlayerRelativeControl.isCrouch=false;
			  PlayerRelativeControl.isLeft=true;
			   playerRControl.LeftArrow.SetActive(true);
			  leftTrigger.SetActive(true);
			  leftTrigger2.SetActive(true);
			  
			  rightTrigger.SetActive(false);
			  rightTrigger2.SetActive(false);
		}	
	}
	
    public virtual void Main () {}
}
