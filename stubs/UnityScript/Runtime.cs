// Stand-in for UnityScript's runtime (UnityScript.Lang.dll), whose Array FireButton holds.
using System.Collections;

namespace UnityScript.Lang
{
	public class Array : ArrayList { }
}
