/*
 * Runs a prize wheel through an Animator and pays the landed prize into the saved Gold or Money
 * balance. StartNormalSpin spends one bought spin, resets the shared CounterInt and animator
 * speed, and triggers spinning. Z_StartTransition counts passes and, at WheelSpins, picks
 * PrciingCounter, hands it to the Animator as PositionInt and turns on SlowSpin. Z_Arrow then
 * slows the animator on each tick, and Z_EndPosition pays out by PrciingCounter and starts the
 * reward effects, which DestroyParticle finishes after a delay. Each Z_ method reads state that
 * the step before it set, so they depend on that order.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SpinningWheel : MonoBehaviour 
{
	/// <summary>
	/// The count of Z_StartTransition calls after which the result is chosen. CounterInt must equal
	/// it exactly.
	/// </summary>
	public int WheelSpins;

	int CounterInt;

	/// <summary>
	/// Prize amounts indexed by PrciingCounter - 1, so at least eleven entries are needed.
	/// </summary>
	public int[] PricesInt;

	public int PrciingCounter;
	public GameObject SpinAndWinTextGO;

	public GameObject GlobalGoldGO;
	public GameObject GlobalMoneyGO;

	public GameObject Start_Spinning_BtnGO;

	float animationSpeedF;

	public GameObject SpellGO_Ref;
	public GameObject SpellGO;

	public GameObject GeneralParticleGO;

	public GameObject ArrowGO;

	bool SlowSpin;

	public GameObject GamblingSoundGO,RewardSoundGO;

	public GameObject RewardImageGO;

	public bool  normalSpinBool,SpecialSpinBool;

	public void Z_StartTransition()
	{
		CounterInt ++ ;

		if (CounterInt == WheelSpins)
		{
			animationSpeedF = 1f;

			// With int arguments, Random.Range excludes the max, giving 1049 to 11498. Dividing by
			// 1000 and truncating yields 1 to 11; for example, 6320 becomes 6.32 and then 6.
			float CounterrRandomFloat = Random.Range(1049, 11499);
			CounterrRandomFloat = CounterrRandomFloat / 1000;
			PrciingCounter = (int) CounterrRandomFloat;
				// An odd result is redrawn up to twice, and an odd third draw stays. Even values
				// pay Gold and odd values pay Money in Z_EndPosition.
				if (PrciingCounter %2 != 0){
				Debug.Log("AGAIN");
				float SecondRandomFloat = Random.Range(1049, 11499);
				SecondRandomFloat = SecondRandomFloat / 1000;
				 PrciingCounter = (int) SecondRandomFloat;
					if (PrciingCounter %2 != 0){
					float ThirdRandomFloat = Random.Range(1049, 11499);
					Debug.Log("AGAIN 1");
					ThirdRandomFloat = ThirdRandomFloat / 1000;
					PrciingCounter = (int)ThirdRandomFloat;
				}
					
			
		}

			// PositionInt tells the Animator where to stop. SlowSpin makes Z_Arrow start slowing
			// down from speed 1.
			GetComponent<Animator> ().SetInteger ("PositionInt", PrciingCounter);
			SlowSpin = true;
		}
	}

	public void Z_EndPosition()
	{
		// Resetting CounterInt lets the next spin count its passes from zero.
		CounterInt = 0;
		// For example, PrciingCounter 6 adds PricesInt[5] to Gold, while 3 adds PricesInt[2] to
		// Money. CalcMoney(0) redraws the balance without changing it.
		if (PrciingCounter % 2 == 0)
		{
			int GoldInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gold");
			GoldInt = GoldInt + PricesInt[PrciingCounter - 1];
			CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Gold", GoldInt);
			GlobalGoldGO.GetComponent<GlobalGoldScript>().CalcGold(0);
		}
		else
		{
			int MoneyInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Money");
			MoneyInt = MoneyInt + PricesInt[PrciingCounter - 1];
			CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Money", MoneyInt);
			GlobalMoneyGO.GetComponent<globalMoney>().CalcMoney(0);
		}
		SpinAndWinTextGO.GetComponent<Animator>().SetTrigger("STOP");
		// The effect is placed at SpellGO_Ref, and DestroyParticle removes it 1.5 seconds later.
		SpellGO = Instantiate(Resources.Load("UIParticles/RewardParticles")) as GameObject;
		SpellGO.transform.position = SpellGO_Ref.transform.position;
		StartCoroutine (DestroyParticle ());
		GamblingSoundGO.SetActive(false);
		RewardSoundGO.GetComponent<PlaySingleSound> ().PlaySound ();
		

	}

	/// <summary>
	/// After the wait, shows the reward image and general particles, then destroys whatever SpellGO
	/// holds at that moment.
	/// </summary>
	IEnumerator DestroyParticle()
	{
		yield return new WaitForSeconds(1.5f);
		RewardImageGO.SetActive(true);
		GeneralParticleGO.SetActive(true);
		Destroy (SpellGO);
	}

	public void Z_Arrow()
	{
		if (SlowSpin == true) 
		{
			// Each tick lowers the speed by 0.035 from 1; for example, it is 0.65 after ten ticks.
			animationSpeedF = animationSpeedF - 0.035f;
			GetComponent<Animator>().speed = animationSpeedF;
		}
		ArrowGO.GetComponent<Animator> ().SetTrigger ("WheelTrigger");
		ArrowGO.GetComponent<PlaySingleSound> ().PlaySound ();
	}


public void StartNormalSpin()
{
	// The normal and special branches are checked independently. Each one spends a stored spin if
	// any remain and otherwise just shows the reward image, and the start button is hidden either
	// way.
	if(normalSpinBool==true)
		{
		int NormalSpin = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("SpinsBoughtNormal");
		if (NormalSpin > 0)
			{
				NormalSpin = NormalSpin - 1;
				CounterInt = 0;
				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("SpinsBoughtNormal", NormalSpin);
				GetComponent<Animator>().speed = 1f;
				SpinAndWinTextGO.GetComponent<Animator>().SetTrigger("START");
				SlowSpin = false;
				GetComponent<Animator>().SetTrigger("StartSpinning");
				GamblingSoundGO.SetActive(true);
				// Clears the previous stop position before Z_StartTransition chooses a new one.
				GetComponent<Animator>().SetInteger("PositionInt", 0);
				GamblingSoundGO.GetComponent<PlaySingleSound>().PlayLoopSoujnd();
				GeneralParticleGO.SetActive(true);
				RewardImageGO.SetActive(false);
		}
			else
			{
				RewardImageGO.SetActive(true);
			}
			Start_Spinning_BtnGO.SetActive(false);
		}
if(SpecialSpinBool==true)
		{
		int SpecialSpin = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("SpinsBoughtSpecial");
		if (SpecialSpin > 0)
		{
			CounterInt = 0;
			SpecialSpin = SpecialSpin - 1;
			GetComponent<Animator>().speed = 1f;
			CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("SpinsBoughtSpecial", SpecialSpin);
			SpinAndWinTextGO.GetComponent<Animator>().SetTrigger("START");
			SlowSpin = false;
			GetComponent<Animator>().SetTrigger("StartSpinning");
			GamblingSoundGO.SetActive(true);
			GamblingSoundGO.GetComponent<PlaySingleSound>().PlayLoopSoujnd();
			GeneralParticleGO.SetActive(true);
			RewardImageGO.SetActive(false);
			GetComponent<Animator>().SetInteger("PositionInt", 0);
	}
		else
	{
			RewardImageGO.SetActive(true);
	}
			Start_Spinning_BtnGO.SetActive(false);
		}
	}

void Update () 
{
	// Pressing key 3 starts a normal spin, subject to normalSpinBool.
	if (Input.GetKeyDown (KeyCode.Alpha3))
	{
		StartNormalSpin ();
	}
}
}
