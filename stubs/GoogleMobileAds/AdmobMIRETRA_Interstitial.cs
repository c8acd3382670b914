// Stand-in for the game's interstitial ad: there is no ad service here, so each interstitial that
// would show prints "[ad] interstitial".
using UnityEngine;

public class AdmobMIRETRA_Interstitial : MonoBehaviour {
	public void showInterstitial () {
		System.Console.WriteLine ("[ad] interstitial");
	}
}
