/*
 * Inspector data for one clothing item: name, price, currency flag, accuracy.
 */
using UnityEngine;

public class ClothScript : MonoBehaviour {

    public bool RealMoney;
    public int Price;
    public int Accuracy;
    public string ClothName;
}
