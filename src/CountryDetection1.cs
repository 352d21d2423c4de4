/*
 * Holds the two-letter region code of the system (e.g. "DE"), which Matchmaker sends to the
 * opponent to show this player's flag.
 */
using UnityEngine;
using System.Globalization;

public class CountryDetection1 : MonoBehaviour {

	public string countryCode;

	void Awake () {
		countryCode = RegionInfo.CurrentRegion.TwoLetterISORegionName;
	}
}
