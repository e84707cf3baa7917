using UnityEngine;

public class GameMusic : MonoBehaviour {
	public GameObject l;  
	// Use this for initialization
	void Start () 
	{
		
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(PlayerPrefs.GetString("MusicOn")=="True")
		 gameObject.audio.enabled =true;
		 else
		 gameObject.audio.enabled =false;
     // Full volume in scene 0, 0.2 elsewhere. Checked every frame, so preference changes apply at
     // once.
     if(Application.loadedLevel==0)
		 gameObject.audio.volume =1;
	else
	 gameObject.audio.volume =0.2f;
		
	}
}
