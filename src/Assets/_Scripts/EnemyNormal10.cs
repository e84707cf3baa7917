/*
 * Runs a swordsman cutaway. Time slows to 0.2 and the GUI hides until myCamDeactive destroys
 * SwordmanCam. Within 2 units, patrol stops, and swing left, swing right and thrust follow a
 * second apart; after that, every frame crossfades the thrust and sets controller.MAX_HEALTH to
 * -1.
 */
using UnityEngine;

public class EnemyNormal10 : MonoBehaviour {
public GameObject bow;
public GameObject arrow;
public GameObject sword;
	public float dist;
	public GameObject myCam;
	GameObject myCamClone;
public Transform player;
public  bool check; 
	// Use this for initialization
	void Start () 
	{
		Time.timeScale = 0.2f;
	check=true;
		bow.SetActive(false);
		arrow.SetActive(false);
		sword.SetActive(true);
		isThrust=false;
		isSwing=true;
		 isTrigger=false;
		GameController.isGUI=false;
		// Invoke delays run in scaled time. At 0.2 speed, these 2 seconds plus myCamActive's 1.2
		// take (2 + 1.2) / 0.2 = 16 real seconds before time returns to normal.
		Invoke("myCamActive",2);
	
		
		}
	
	// Update is called once per frame
	[System.NonSerialized]
	public static bool isTrigger ;
	public bool isThrust=false;
	public bool isSwing=true;
	void Update () 
	{
	
dist = (player.position-transform.position).magnitude;
	
	if(dist<2)
	{
		isTrigger =true;
	 (GetComponent(typeof(PatrolBehaviornewlivemenu)) as PatrolBehaviornewlivemenu).enabled=false;
	        	if(isSwing)
			{
			
				Invoke("SwingLeft",0);
				isSwing=false;
			
			}
	}
	if(isThrust)
	{
	 gameObject.animation.CrossFade("ARCH_thrust",0.4f,PlayMode.StopAll);
	 controller.MAX_HEALTH=-1;
	 }
	// check starts true, so the first Update re-enables the patrol script and clears the flag.
	if(check)
	        	{
			(GetComponent(typeof(PatrolBehaviornewlivemenu)) as PatrolBehaviornewlivemenu).enabled=true;
	        		check=false;
			
			}
	}
	
	public void myCamActive()
	{
	Invoke("myCamDeactive",1.2f);
	
	}
	public void myCamDeactive()
	{
	Destroy(GameObject.Find("SwordmanCam"));
	GameController.isGUI=true;
	Time.timeScale = 1;
	
	}
	public void SwingLeft(){
	gameObject.animation. CrossFade("ARCH_swing_left",0.4f,PlayMode.StopAll);

	Invoke("SwingRight",1);
}
public void SwingRight(){
	gameObject.animation. CrossFade("ARCH_swing_right",0.4f,PlayMode.StopAll);

	Invoke("Thrust",1);
}
public void Thrust(){

isThrust=true;
}
}
