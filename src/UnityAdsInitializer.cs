/*
 * Initializes the ads service once at start when the platform supports it, and shows video ads
 * whose outcome is only logged.
 */
using UnityEngine.Advertisements;
using UnityEngine;
using UnityEngine.SceneManagement;

public class UnityAdsInitializer : MonoBehaviour
{
	[SerializeField] bool testMode;

	public string zoneId;

	[SerializeField] private string androidGameId = "YOUR_UNITY_ADS_GAME_ID";

	void Start()
	{
		if (Advertisement.isSupported)
		{
			if (!Advertisement.isInitialized)
			{
				Advertisement.Initialize(androidGameId, testMode);
			}
		} 
	}

	public void ShowVideoAds()
	{
		// ShowVideoAds clears zoneId before every show, so any value set in the inspector is not
		// used.
		var options = new ShowOptions { resultCallback = HandleShowResult };
		zoneId = string.Empty;
		Advertisement.Show(zoneId, options);
	}

	private void HandleShowResult(ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			Debug.Log("Video completed. User rewarded credits.");
			break;
		case ShowResult.Skipped:
			Debug.LogWarning ("Video was skipped.");
			break;
		case ShowResult.Failed:
			Debug.LogError("Video failed to show.");
			break;
		}
	}
}
