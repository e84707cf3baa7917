/*
 * Aims this object at three points in turn. It faces FirstPoint until 3 seconds, SecondPoint from
 * 3 to 5 seconds, then ThirdPoint. Both switches come from Invoke calls made in Start.
 */
using System;
using UnityEngine;

[Serializable]
public class lookat : MonoBehaviour
{
	public GameObject FirstPoint;
	public GameObject SecondPoint;
	public GameObject ThirdPoint;
	public bool isPoint1;
	public bool isPoint2;
	public bool isPoint3;
	
	public virtual void Start()
	{
		isPoint1 = true;
		isPoint2 = false;
		isPoint3 = false;
		Invoke("enemy5", 5.0f);
		Invoke("enemy3", 3.0f);
	}
	
	public virtual void Update()
	{
		if (isPoint2)
		{
			transform.LookAt(SecondPoint.transform);
		}
		if (isPoint3)
		{
			transform.LookAt(ThirdPoint.transform);
			// Reassigned every frame while on the third point, which slows the whole game to 70
			// percent speed from 5 seconds on.
			Time.timeScale = 0.7f;
		}
		if (isPoint1)
		{
			transform.LookAt(FirstPoint.transform);
		}
	}
	
	public virtual void enemy3()
	{
		isPoint1 = false;
		isPoint2 = true;
		isPoint3 = false;
	}
	
	public virtual void enemy5()
	{
		isPoint1 = false;
		isPoint2 = false;
		isPoint3 = true;
	}
}
