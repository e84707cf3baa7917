/*
 * Slower enemy arrow: it moves 10 units per second along its local negative X and measures its
 * distance to camm each frame. Within 1.85 units it disables itself and schedules Broken 0.2
 * seconds later. Broken turns on gravity, sets isDraw and enables the component again, so Update
 * returns early and OnGUI covers the screen with isDrawTex. Collision handling follows
 * EnemyProjectile, but each hit subtracts 1 from the shared health and prints log lines before and
 * after the Invoke.
 */
using UnityEngine;

[System.Serializable]
public class Ep : MonoBehaviour {
	private Vector3 velocity;
	private bool disabled = true;
	private bool setSpeed;
	private float life = 5.0f;
	private float shootTime;
	private bool goBackToQuiver;
	private Vector3 quiverLocalPosition;
	private Vector3 quiverLocalRotation;
	private Transform quiver;
	private bool forOnce1;
	private bool forOnce2;
	private float directionSetting;

	public GameObject arrowPrefab;

	public static bool check = false;
	
	/// <summary>
	/// Static and shared by all Ep instances; each Start sets it true again.
	/// </summary>
	public static bool isBroken;
	
	public bool isDraw;
	
	public Texture isDrawTex;
	
	public bool arrowIns = true;

	public GameObject archerRagdoll;

	public GameObject bloodPrefab;
	
	public AudioClip arrowHitPlayer;
	public AudioClip arrowHitPlayer1;
	public AudioClip playerDeath;
	
	public GameObject archer;
	
	public static bool playerHit;
	
	public float dist = 0;
	
	public GameObject camm;
	
public virtual 	void  Start()
	{
		isBroken = true;
		check = false;
		Invoke("colliderOn",0.5f);
		gameObject.renderer.enabled = true;
		rigidbody.isKinematic = false;
		quiverLocalPosition = transform.localPosition;
		quiverLocalRotation = transform.localRotation.eulerAngles;
		quiver = transform.parent;
		forOnce1 = true;
		forOnce2 = true;
		playerHit = false;
		
	}
	
public virtual 	void  Update()
	{
		// Once isDraw is set, the arrow stops moving and stops checking distance.
		if(isDraw)
			return;
		velocity = transform.right * -10;
		
		transform.position += velocity * Time.deltaTime;
	
		Destroy (gameObject, 4);
		
		dist = Mathf.Abs((gameObject.transform.position - camm.transform.position).magnitude);
		// For example, an arrow 1.5 units from camm triggers the break.
		if(dist<1.85f){
	
		((Ep)gameObject.GetComponent(typeof(Ep))).enabled=false;
		
		if(isBroken){
		Invoke("Broken",0.2f);
		isBroken=false;
		}
	}
	}
	
	
	
public  virtual void OnGUI()
	{
				// Draws over the whole screen, from (0,0) to the full screen size.
				if(isDraw)
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),isDrawTex);
			
}

	
/// <summary>
/// Re-enabling matters because Update disabled the component, and Unity calls OnGUI only on enabled
/// behaviours.
/// </summary>
public virtual 	void Broken(){
		
		gameObject.rigidbody.useGravity = true;
		isDraw = true ;
		enabled = true;
	}
	
public virtual 	void  OnCollisionEnter( Collision other  )
	{
		PlayerRelativeControl.check = true;
		
		if(other.gameObject.name=="Third Person Control" || other.gameObject.name=="ArcherPlayer" || other.gameObject.name=="Player"){
		
		
		
		gameObject.collider.enabled = false;
		((FireButton)GameObject.Find("_FireButton").GetComponent(typeof(FireButton))).zoomin();
		
		if(controller.MAX_HEALTH>0 && PlayerPrefs.GetString("MusicOn")=="True")
		{	
		audio.PlayOneShot(arrowHitPlayer, 0.5f);
		
		audio.PlayOneShot(arrowHitPlayer1, 0.5f);
		}
		
		GameObject blood = null;
		
		gameObject.renderer.enabled = false;
		blood = (GameObject) Instantiate(bloodPrefab,GameObject.Find("ArcherPlayer").transform.position + new Vector3 (0,1,0),GameObject.Find("ArcherPlayer").transform.rotation);
		playerHit = true;
		Destroy(blood,1);
		
		print("...........................before invoke...");
		
		Invoke("playerHitFalse",0.9f);
		
		// Each hit costs one point of the shared health.
		controller.MAX_HEALTH = controller.MAX_HEALTH-1;
		
		if(controller.MAX_HEALTH<=0 && PlayerPrefs.GetString("MusicOn")=="True"){ 
			audio.PlayOneShot(playerDeath, 0.5f);
		}
		}
	}
	
public virtual 	void  playerHitFalse()
	{
		print("...........................After invoke...");
		
		FireButton.general = false;
		FireButton.check = true;
		playerHit = false;
		check = true;

		GameObject.Find("ArcherPlayer").animation["shoot"].speed = 1;
	}
		
public virtual 	void colliderOn(){
			gameObject.collider.enabled= true;
		}
}
