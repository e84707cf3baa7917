/*
 * Removes stag objects that collide with this object. Each tag Stag1 to Stag5 maps to its own
 * flags: stagInstN is set true and isStagNN false, then the other object is destroyed. Start
 * resets all fifteen static flags to false; because they are static, every instance shares them
 * and other scripts can read them.
 */
using UnityEngine;

public class destroyAnimals : MonoBehaviour {

	public static bool stagInst1,stagInst2,stagInst3,stagInst4,stagInst5;
	public static bool isStag11=false,isStag22=false,isStag33=false,isStag44=false,isStag55=false;
	public static bool isStag1=false,isStag2=false,isStag3=false,isStag4=false,isStag5=false;
	

	public virtual void Start () {
	
	isStag1=false;
	isStag2=false;
	isStag3=false;
	isStag4=false;
	isStag5=false;
	
	isStag11=false;
	isStag22=false;
	isStag33=false;
	isStag44=false;
	isStag55=false;
	
	stagInst1= false;
	stagInst2 = false;
	stagInst3 = false;
	stagInst4 = false;
	stagInst5 = false;
	}
	
	public virtual void Update () {
	
	}
	
		/// <summary>
		/// Tags are compared in an else-if chain, so one collision matches at most one stag; any
		/// other tag is ignored and nothing is destroyed.
		/// </summary>
		public virtual void OnCollisionEnter(Collision otherObj) 
			{
			   if(otherObj.gameObject.tag == "Stag1" )
				  {
					stagInst1 = true;
					isStag11 = false;
					Destroy(otherObj.gameObject);
				  }
			else if(otherObj.gameObject.tag == "Stag2" )
				  {
					stagInst2 = true;
					isStag22 = false;
					Destroy(otherObj.gameObject);
				  }
			else if(otherObj.gameObject.tag == "Stag3" )
				  {
					stagInst3 = true;
					isStag33 = false;
					Destroy(otherObj.gameObject);
				  }
			
			else if(otherObj.gameObject.tag == "Stag4" )
				  {
					stagInst4 = true;
					isStag44 = false;
					Destroy(otherObj.gameObject);
				  }
			
			else if(otherObj.gameObject.tag == "Stag5" )
				  {
					stagInst5 = true;
					isStag55 = false;
					Destroy(otherObj.gameObject);
				  }
			}

    public virtual void Main () {}
}
