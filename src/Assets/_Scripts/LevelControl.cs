/*
 * Swaps between two sets of player, stag and patrol-point objects using the static levelFirst and
 * LevelSecond flags. numOfStags becomes 10 or 15, depending on which player is active.
 */
using UnityEngine;

public class LevelControl : MonoBehaviour {
public GameObject FirstArcherPlayer;
public GameObject SecondArcherPlayer;
	public GameObject FirstLevelStags;
	public GameObject secondLevelStags;
	public GameObject FirstPatrolpoints;
	public GameObject secondPatrolpoits;
	[System.NonSerialized]
	public static int numOfStags;
	
	// Use this for initialization
	[System.NonSerialized]
	public static bool levelFirst=true;
	[System.NonSerialized]
	public static bool LevelSecond;
	
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		// The checks further down rewrite both flags from whichever player is active, so the
		// chosen set is reapplied every frame. Setting LevelSecond true elsewhere swaps to the
		// second set, after which the second player's check keeps LevelSecond true.
		if(LevelSecond==true)
		{
		print("levelscond");
			levelFirst=false;
			FirstArcherPlayer.SetActive(false);
			FirstLevelStags.SetActive(false);
			FirstPatrolpoints.SetActive(false);
			SecondArcherPlayer.SetActive(true);
			secondLevelStags.SetActive(true);
			secondPatrolpoits.SetActive(true);
			LevelSecond=false;
		
		}
		if(levelFirst==true)
		{
			print("levelfirst");
				LevelSecond=false;
				FirstArcherPlayer.SetActive(true);
				FirstLevelStags.SetActive(true);
				FirstPatrolpoints.SetActive(true);
				SecondArcherPlayer.SetActive(false);
				secondLevelStags.SetActive(false);
				secondPatrolpoits.SetActive(false);
				levelFirst=false;
		}
		
		
			if(FirstArcherPlayer.activeInHierarchy==true)
		{numOfStags=10;
			levelFirst=true;
			LevelSecond=false;
			}
		if(SecondArcherPlayer.activeInHierarchy==true)
		{numOfStags=15;
			levelFirst=false;
			LevelSecond=true;
		}
		if(PlayerPrefs.GetInt("selectlevel")==1)
		{
		}
		if(PlayerPrefs.GetInt("selectlevel1")==2 )
		{
		}
	}
}
