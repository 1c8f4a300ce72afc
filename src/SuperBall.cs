/*
 * Holds one ball's settings and, when CreateBall is called, writes its name, texture name,
 * precision, speed and three flags into ObscuredPrefs as the current ball.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class SuperBall : MonoBehaviour {
    /// <summary>
    /// CreateBall does not write Price, Experience, CurveInt, the multiplier, timer, wind-breaker,
    /// color, special or ultimate fields.
    /// </summary>
    public bool MoneyBuyBool;

    public string BallName;
    public int Price;
    public int Experience;
    public string TextureName;
    public int Prezission;
    public int CurveInt;
    public int Speed;
    public bool MultiplierBool;
    public float MultiplierF;
    public bool TimeBallBool;
    public bool BonusPointsBall;
    public Color32 ColorSafe;
    public bool WindBreaker;
    public bool StrongWindBreaker;
    public bool DoubleGold;
    public int SpecialBallInt;
    public bool UltimateBall;

    public void CreateBall () {
        ObscuredPrefs.SetString("BallName", BallName);
        ObscuredPrefs.SetString("BallTextureName", TextureName);
        ObscuredPrefs.SetInt("BallPrezission", Prezission);
        ObscuredPrefs.SetInt("BallSpeed", Speed);

        // Each flag is written as 1 or 0 on every call, so choosing a ball without a flag clears
        // the value the previous ball left.
        if(BonusPointsBall){
            ObscuredPrefs.SetInt("BonusBall", 1);
        }else{
            ObscuredPrefs.SetInt("BonusBall", 0);
        }

        if(StrongWindBreaker){
            ObscuredPrefs.SetInt("StrongWindBreaker", 1);
        }else{
            ObscuredPrefs.SetInt("StrongWindBreaker", 0);
        }

        if(DoubleGold){
            ObscuredPrefs.SetInt("DoubleGold", 1);
        }else{
            ObscuredPrefs.SetInt("DoubleGold", 0);
        }

    }

}
