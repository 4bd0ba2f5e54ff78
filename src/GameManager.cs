using UnityEngine;

/// <summary>
/// Kept across scene loads: the level being played, the best score of each level and the coins.
/// </summary>
public class GameManager : MonoBehaviour
{
	public static GameManager me { get; private set; }

	public int inlevel;
	// The scene sets how many levels there are.
	public int[] lvl;
	public int money;

	void Awake(){
		me = this;
		DontDestroyOnLoad(gameObject);
	}

	// The scene has set lvl by now; stored values replace it before a round reads them.
	void Start(){
		for (int i=0;i<lvl.Length;i++){
			lvl[i]=PlayerPrefs.GetInt("lvl"+i,lvl[i]);
		}
		money=PlayerPrefs.GetInt("money",money);
	}

	public void saveProgress(){
		for (int i=0;i<lvl.Length;i++){
			PlayerPrefs.SetInt("lvl"+i,lvl[i]);
		}
		PlayerPrefs.SetInt("money",money);
		PlayerPrefs.Save();
	}
}
