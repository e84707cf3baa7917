/*
 * Each frame shows the arrow while Death01 plays, and disables this object's AudioSource while
 * Death01 or Run plays or music is off; nothing here re-enables it.
 */
using UnityEngine;

public class dogArrow : MonoBehaviour {
public GameObject arrow;

	// Use this for initialization
	public virtual void Start () 
	{
	
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
		if(this.gameObject.animation.IsPlaying("Death01"))
			arrow.SetActive(true);
		
		if(this.gameObject.animation.IsPlaying("Death01") || this.gameObject.animation.IsPlaying("Run") || PlayerPrefs.GetString("MusicOn") == "False" )
			this.gameObject.GetComponent<AudioSource>().enabled=false;
	}

    public virtual void Main () {}
}
