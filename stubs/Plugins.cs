// Stand-ins for the outside plug-ins the game calls, which can't be had here: the ad service (AdsManager), the
// phone's share sheet (SocialNetworks), and two scripts of Unity's mobile standard assets (Joystick, ZoomCamera).
// The ads and the share sheet show nothing: each call is recorded in Engine.events for the host to print.
using UnityEngine;

public static class AdsManager
{
	public static void ShowAdmobInterstitial() { Engine.events.Add("ad ShowAdmobInterstitial"); }
	public static void ShowBanner() { Engine.events.Add("ad ShowBanner"); }
	public static void HideBanner() { Engine.events.Add("ad HideBanner"); }
	public static void ShowHeyzapInterstitial() { Engine.events.Add("ad ShowHeyzapInterstitial"); }
}

public static class SocialNetworks
{
	public static void ShareURL(string title, string url) { Engine.events.Add("share " + title + " " + url); }
}

// An on-screen stick: a touch held inside its GUITexture's pixelInset gives position, -1 to 1 on each axis from its centre.
[RequireComponent(typeof(GUITexture))]
public class Joystick : MonoBehaviour
{
	public Vector2 position;

	public virtual void Update()
	{
		position = Vector2.zero;
		Rect zone = guiTexture.pixelInset;
		if (Input.touchCount == 0 || !zone.Contains(Input.GetTouch(0).position)) return;
		Vector2 touch = Input.GetTouch(0).position;
		position = new Vector2(Mathf.Clamp((touch.x - zone.x) / zone.width * 2 - 1, -1, 1), Mathf.Clamp((touch.y - zone.y) / zone.height * 2 - 1, -1, 1));
	}

	public void Disable()
	{
		gameObject.SetActive(false);
		position = Vector2.zero;
	}
}

// Moves its camera along its view axis by zoom from an origin; FireButton only switches it on.
public class ZoomCamera : MonoBehaviour
{
	public Transform origin;
	public float zoom;

	public virtual void LateUpdate()
	{
		if (origin) transform.position = origin.position - transform.forward * zoom;
	}
}
