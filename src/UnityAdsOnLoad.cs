using System.Collections;
using UnityEngine;

/// <summary>
/// Wait on load for Unity Ads to initialize and for an ad placement to become ready.
/// </summary>
public class UnityAdsOnLoad : MonoBehaviour
{
	/// <summary>
	/// The ad placement to wait for. If none is specified, the default ad placement is used.
	/// </summary>
	public string placementId;
	float _startTime;

	/// <summary>
	/// Timeout waiting for Unity Ads to initialize.
	/// </summary>
	public float initTimeout = 15.0f;

	/// <summary>
	/// Timeout for specific Ad Placement to become ready.
	/// </summary>
	public float showTimeout = 15.0f;

	float _yieldTime = 0.5f; // Interval between checks on initialization/ad show status.

	/// <summary>
	/// Runs as a coroutine once per load. It polls every _yieldTime seconds instead of blocking a
	/// frame.
	/// </summary>
	IEnumerator Start()
	{
		if (!UnityAdsHelper.isSupported)
			yield break;

		if (!UnityAdsHelper.isInitialized)
			UnityAdsHelper.Initialize();
		// Used only in the log messages. An empty placementId means the default placement.
		string placementName = string.IsNullOrEmpty(placementId) ? "the default ad placement" : placementId;

		_startTime = Time.timeSinceLevelLoad;
		while (!UnityAdsHelper.isInitialized)
		{
			// A timeout of zero or less turns the limit off, so the loop waits for as long as it
			// takes.
			if (initTimeout > 0f && Time.timeSinceLevelLoad - _startTime > initTimeout)
			{
				Debug.LogWarning(
					string.Format("Unity Ads failed to initialize in a timely manner. An ad for {0} will not be shown on load.", placementName));
				yield break;
			}

			yield return new WaitForSeconds(_yieldTime);
		}

		Debug.Log("Unity Ads has finished initializing. Waiting for ads to be ready...");
		// Restarted so that showTimeout counts from when initialization finished. For example, a
		// 10 s init still leaves a full 15 s for readiness.
		_startTime = Time.timeSinceLevelLoad;
		while (!UnityAdsHelper.IsReady(placementId))
		{
			if (showTimeout > 0f && Time.timeSinceLevelLoad - _startTime > showTimeout)
			{
				Debug.LogWarning(
					string.Format("Unity Ads failed to be ready in a timely manner. An ad for {0} will not be shown on load.", placementName));
				yield break;
			}

			yield return new WaitForSeconds(_yieldTime);
		}

		Debug.Log(string.Format("Ads for {0} are available and ready.", placementName));
	}

	// Prevents coroutines from continuing to run after the instance is destroyed.
	void OnDestroy()
	{
		StopAllCoroutines();
	}
}
