using System.Globalization;
using UnityEngine;

/// <summary>
/// The player's two-letter country code, from the device's region.
/// </summary>
public class CountryDetection1 : MonoBehaviour {
	public string countryCode;

	void Awake () {
		countryCode = RegionInfo.CurrentRegion.TwoLetterISORegionName;
	}
}
