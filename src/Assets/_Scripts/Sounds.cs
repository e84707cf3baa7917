/*
 * Plays an endless ambient chain on the AudioSource, each call scheduling the next. The order is
 * wind, then rabbit and fox, wind and wolf, lion, bird2 at 0.05 volume, zebra, susscrofaSound at
 * full volume, and back to wind.
 */
using UnityEngine;

public class Sounds : MonoBehaviour {

	// Use this for initialization
public AudioClip RabbitSound;
public AudioClip LionSound;
public AudioClip birdsSound;
public AudioClip wolfSound;
public AudioClip elephantSound;
	public AudioClip airSound;
	public AudioClip susscrofaSound;	
	public AudioClip bird1Sound;	
	public AudioClip foxSound;	
	public AudioClip zebraSound;	
	public AudioClip bird2Sound;	
	void Start () {
		
		wind();
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Any value other than exactly "True" or "False", including an unset key, leaves the
		// source's enabled state unchanged.
		if(PlayerPrefs.GetString("MusicOn")=="True")
		 gameObject.audio.enabled =true;
		 if(PlayerPrefs.GetString("MusicOn")=="False")
		 gameObject.audio.enabled =false;
		
	}
	public void wind(){
	
	audio.PlayOneShot(airSound, 0.2f);
	// The integer overload of Random.Range excludes its upper bound, so each gap is 6, 7 or 8
	// seconds.
	Invoke("birds",Random.Range(6,9));

	}
		public void birds(){
	
	audio.PlayOneShot(RabbitSound, 0.2f);
		audio.PlayOneShot(foxSound, 0.2f);
		Invoke("deer",Random.Range(6,9));
	
	}
	public void deer(){
	audio.PlayOneShot(airSound, 0.2f);
	audio.PlayOneShot(wolfSound, 0.2f);
	Invoke("neww",Random.Range(6,9));
	}
	public void neww(){
	
	audio.PlayOneShot(LionSound, 0.2f);
	Invoke("neww2",Random.Range(6,9));
	
	}	
	public void neww2(){
	
	audio.PlayOneShot(bird2Sound, 0.05f);
	Invoke("neww3",Random.Range(6,9));
	
	}	
	public void neww3(){
	
	audio.PlayOneShot(zebraSound, 0.2f);
	Invoke("neww4",Random.Range(6,9));
	
	}	
	public void neww4(){
	
	audio.PlayOneShot(susscrofaSound, 1f);
	Invoke("wind",Random.Range(6,9));
	
	}
}
