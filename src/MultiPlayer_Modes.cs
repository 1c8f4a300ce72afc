/*
 * Stores the chosen entry fee for a multiplayer match. Four modes, 0 to 3, map to fees of 5, 25,
 * 100 and 250. Moving left or right stops at either end, and each move saves the fee under
 * EntyFee.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class MultiPlayer_Modes : MonoBehaviour
{
	public int GameModeInt;

	public int EntyFeeInt;

	private void Start()
	{
		GameModeInt = 0;
		// Moving right to 1 and back left to 0 saves the first fee, 5, when the menu opens.
		Game_Mode_Right();
		Game_Mode_Left();
	}

	public void Game_Mode_Left()
	{
		GameModeInt--;
		if (GameModeInt < 0)
		{
			GameModeInt = 0;
		}
		if (GameModeInt == 0)
		{
			EntyFeeInt = 5;
			ObscuredPrefs.SetInt("EntyFee", 5);
		}
		if (GameModeInt == 1)
		{
			EntyFeeInt = 25;
			ObscuredPrefs.SetInt("EntyFee", 25);
		}
		if (GameModeInt == 2)
		{
			EntyFeeInt = 100;
			ObscuredPrefs.SetInt("EntyFee", 100);
		}
		if (GameModeInt == 3)
		{
			EntyFeeInt = 250;
			ObscuredPrefs.SetInt("EntyFee", 250);
		}
	}

	public void Game_Mode_Right()
	{
		GameModeInt++;
		if (GameModeInt > 3)
		{
			GameModeInt = 3;
		}
		if (GameModeInt == 0)
		{
			EntyFeeInt = 5;
			ObscuredPrefs.SetInt("EntyFee", 5);
		}
		if (GameModeInt == 1)
		{
			EntyFeeInt = 25;
			ObscuredPrefs.SetInt("EntyFee", 25);
		}
		if (GameModeInt == 2)
		{
			EntyFeeInt = 100;
			ObscuredPrefs.SetInt("EntyFee", 100);
		}
		if (GameModeInt == 3)
		{
			EntyFeeInt = 250;
			ObscuredPrefs.SetInt("EntyFee", 250);
		}
	}
}
