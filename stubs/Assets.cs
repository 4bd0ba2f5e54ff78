// Stand-ins for outside code that no registry serves, with only the members the project calls:
// EasyFontTextMesh (EasyFont's text renderer: it holds the text), AimIK (Final IK) and tsg_PropulsionPhysics
// (they hold their target; no bone or flight solving), AmplifyColorEffect (the type alone), the ad service
// AndroidAdMobController (it writes what it is asked; no ad content) and its SA.Common.Pattern.Singleton.
using UnityEngine;

public class EasyFontTextMesh : MonoBehaviour {
	public string Text = "";
}

public class tsg_PropulsionPhysics : MonoBehaviour {
	public Transform target;
}

public class AmplifyColorEffect : MonoBehaviour {
}

public class AndroidAdMobController {
	public void LoadInterstitialAd(){
		Debug.Log("ad: interstitial requested");
	}

	public void ShowInterstitialAd(){
		Debug.Log("ad: interstitial shown");
	}
}

namespace SA.Common.Pattern
{
	// One T, made on first use.
	public static class Singleton<T> where T : class, new() {
		static T instance;
		public static T Instance => instance ??= new T();
	}
}

namespace RootMotion.FinalIK
{
	public class AimIK : MonoBehaviour {
		public IKSolverAim solver = new IKSolverAim();
	}

	public class IKSolverAim {
		public Transform target;
	}
}
