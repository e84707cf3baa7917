/*
 * Runs a dog's attack. Two seconds in, a cutaway camera shows for 0.8 seconds of scaled time while
 * time runs at 0.2 speed, which is 4 real seconds. Within 1.5 units of the player, the patrol
 * script stops and Jump High, then Attack, then a repeated Fight Idle crossfade follow one second
 * apart.
 */
using UnityEngine;
public class DogControl : MonoBehaviour {
public GameObject myCam;
public float dist;
public Transform player;
public  bool check; 



	void Start () 
	{myCam.SetActive(false);
	check=false;
	
	isThrust=false;
	
		isSwing=true;
		 isTrigger=false;
		
		
		Invoke("myCamActive",2);
	}
	[System.NonSerialized]
	public static bool isTrigger ;
	public bool isThrust=false;
	public bool isSwing=true;
void Update(){ 




dist = (player.position - transform.position).magnitude;
	
	if(dist < 1.5f)
	{
	 isTrigger =true;
	 (GetComponent(typeof(PatrolBehaviornew)) as PatrolBehaviornew).enabled=false;
	        	if(isSwing)
			{
			
				Invoke("SwingLeft",0);
				isSwing=false;
			
			}
			if(isThrust)
			gameObject.animation.CrossFade("Fight Idle",0.4f,PlayMode.StopAll);
	
		}
		
		
		
		
		
			
	        	if(check)
	        	{
			(GetComponent(typeof(PatrolBehaviornew)) as PatrolBehaviornew).enabled=true;
	        		check=false;
			
			}
			
			}
			public void myCamActive()
			{
			Time.timeScale = 0.2f;
			
					myCam.SetActive(true);
				
				// Setting check makes the next Update re-enable the patrol script once, even if a
				// close approach had switched it off.
				check=true;
			Invoke("myCamDeactive",0.8f);
			
			
			}
			public void myCamDeactive()
			{
				myCam.SetActive(false);
			Time.timeScale = 1;
			}
			
			public void SwingLeft(){
	gameObject.animation. CrossFade("Jump High",0.4f,PlayMode.StopAll);

	Invoke("SwingRight",1);
}
public void SwingRight(){
	gameObject.animation. CrossFade("Attack",0.4f,PlayMode.StopAll);

	Invoke("Thrust",1);
}
public void Thrust(){

isThrust=true;
}

}
