/*
 * Shows one object from a group picked by the saved "GameMode" value: 5 uses TrashGrous, 6
 * SignSGroup, 7 BarelGroup, 8 WheelGroup. Other modes change nothing. Start shows entry 0. Each
 * RandomizePositions2 call moves to the next index in order and wraps around, so the sequence is
 * not random.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class RandomPositions : MonoBehaviour
{




	public List<GameObject> TrashGrous = new List<GameObject>();
	public List<GameObject> SignSGroup = new List<GameObject>();
	public List<GameObject> BarelGroup = new List<GameObject>();
	public List<GameObject> WheelGroup = new List<GameObject>();

	/// <summary>
	/// One counter serves all four groups, and its wrap point comes from SignSGroup's size.
	/// </summary>
	public int RandomizeCounterInt;


	void Start ()
	{
		int GameModeInt=ObscuredPrefs.GetInt("GameMode");


		// Hides every entry and then shows entry 0, so the group must not be empty.
		if(GameModeInt==5)
		{
			for (int i = 0; i<TrashGrous.Count; i++) 
			{
				
				TrashGrous[i].SetActive(false);	
			}		
			TrashGrous[0].SetActive(true);			
		}


		if(GameModeInt==6)
		{
			for (int i = 0; i<SignSGroup.Count; i++) 
			{
				
				SignSGroup[i].SetActive(false);	
			}		
			SignSGroup[0].SetActive(true);		
		}



		if(GameModeInt==7)
		{
			for (int i = 0; i<BarelGroup.Count; i++) 
			{
				
				BarelGroup[i].SetActive(false);	
			}		
			BarelGroup[0].SetActive(true);		
		}


		if(GameModeInt==8)
		{
			for (int i = 0; i<WheelGroup.Count; i++) 
			{
				
				WheelGroup[i].SetActive(false);	
			}		
			WheelGroup[0].SetActive(true);		
		}







	}


	public void RandomizePositions2 ()
	{


		RandomizeCounterInt++;

		// With three signs the counter runs 1, 2, 0, 1. In modes 5, 7 and 8 the active group needs
		// at least as many entries as SignSGroup.
		if(RandomizeCounterInt>SignSGroup.Count-1)
		{
			RandomizeCounterInt=0;
		}



		// The mode is read again on every call.
		int GameModeInt=ObscuredPrefs.GetInt("GameMode");

		
		if(GameModeInt==5)
		{
			for (int i = 0; i<TrashGrous.Count; i++) 
			{
				
				TrashGrous[i].SetActive(false);	
			}			
			Debug.Log("YEAH");
			TrashGrous[RandomizeCounterInt].SetActive(true);			
		}
		
		
		if(GameModeInt==6)
		{
			for (int i = 0; i<SignSGroup.Count; i++) 
			{
				
				SignSGroup[i].SetActive(false);	
			}		
			Debug.Log("YEAH");
			SignSGroup[RandomizeCounterInt].SetActive(true);		
		}
		
		
		
		if(GameModeInt==7)
		{
			for (int i = 0; i<BarelGroup.Count; i++) 
			{
				
				BarelGroup[i].SetActive(false);	
			}		
			Debug.Log("YEAH");
			BarelGroup[RandomizeCounterInt].SetActive(true);		
		}
		
		
		if(GameModeInt==8)
		{
			for (int i = 0; i<WheelGroup.Count; i++) 
			{
				
				WheelGroup[i].SetActive(false);	
			}		
			Debug.Log("YEAH");
			WheelGroup[RandomizeCounterInt].SetActive(true);		
		}
		
		
		
		
		


	}







}
