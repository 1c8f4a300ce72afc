using UnityEngine;

/// <summary>
/// A hair style's shop data: who can wear it, its place in the hair list and its price.
/// </summary>
public class HairScript : MonoBehaviour {
	public bool BothGendersBool;
	public bool BoyBool;
	public int HairPositionInt;
	public bool MoneyBuyBool;
	public int Price;
}
