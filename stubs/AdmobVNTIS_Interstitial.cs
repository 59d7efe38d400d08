// Stand-in for the AdMob interstitial plug-in (AdmobVNTIS_Interstitial): ads are not rebuilt,
// so asking for an interstitial shows nothing and only logs that one was asked for.
using UnityEngine;

public class AdmobVNTIS_Interstitial : MonoBehaviour
{
	public void showInterstitial ()
	{
		Debug.Log ("AdMob: interstitial asked for");
	}
}
