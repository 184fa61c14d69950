// Stand-in for the ad service (AdsManager): it shows no ad and prints `ads NAME` for each call.
using UnityEngine;

public class AdsManager : MonoBehaviour
{
	static AdsManager instance;

	/// <summary>Makes its own object on first use and keeps it across scene loads.</summary>
	public static AdsManager Instance
	{
		get
		{
			if (instance == null)
			{
				GameObject holder = new GameObject("AdsManager");
				instance = holder.AddComponent<AdsManager>();
				DontDestroyOnLoad(holder);
			}
			return instance;
		}
	}

	public void ShowBanner() { Host.Print("ads ShowBanner"); }
	public void HideBanner() { Host.Print("ads HideBanner"); }
	public void OnLoadingGameplay() { Host.Print("ads OnLoadingGameplay"); }
	public void OnExit() { Host.Print("ads OnExit"); }
	public void OnSettings() { Host.Print("ads OnSettings"); }
	public void OnGameComplete() { Host.Print("ads OnGameComplete"); }
}
