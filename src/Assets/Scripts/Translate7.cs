using UnityEngine;

public class Translate7 : MonoBehaviour
{
	/// <summary>
	/// No fields and empty Start and Update, so this component does nothing per frame.
	/// </summary>
	public virtual void  Start ()
	{
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	}
}
