/*
 * Runs a horizontal carousel that is driven by a Scrollbar and snaps to one of the items in
 * ScrollrectObjects. Awake fills price, fee and ability labels from parallel integer lists, places
 * each item at an evenly spaced scrollbar value, and selects the item whose index is stored under
 * "MultiplayerEvent". Update watches touches: while the player drags, it only marks the item
 * nearest the scrollbar value as enlarged through its Animator "BigBool" flag. Once a touch ends,
 * after a short delay it eases the scrollbar onto that item's position. ShowAgain resets all items
 * and selects the saved one again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class ScrollScript : MonoBehaviour {

	public GameObject BtnClickGo;
	public bool ButtonClickedBool;
	/// <summary>
	/// Holds the scrollbar distance between neighbouring items, which Awake sets.
	/// </summary>
	public float StepLength;
	public List<int> Gold_Prices_Int = new List<int>();
	public List<int> EntyFee_Int = new List<int>();
	public List<int> Abillity_Int = new List<int>();
	public List<Text> EntyFee = new List<Text>();
	public List<Text> GoldPrice = new List<Text>();
	public List<Text> AbillityPoints = new List<Text>();
	/// <summary>
	/// This is the velocity reference that SmoothDamp updates between frames. Changing it by hand
	/// makes the snap motion jump.
	/// </summary>
	private float speedF = 1;
	public bool DraggingBool;
	public List<GameObject> ScrollrectObjects = new List<GameObject>();
	float lastvalue;
	float currentvalue;
	float StartCurrentValue;
	int Samecounter;
	public float dif;
	public float smalestDif;
	/// <summary>
	/// Holds the target scrollbar value for each item by index, so Awake must fill it before
	/// Update, ShowAgain or DelayShowBig read it.
	/// </summary>
	public List<float> ALL_Pos = new List<float>();
	float TimerF;
	Vector2 EndVector2;
	Vector2 StartVector2;
	public float finalF;
	float minDistanceX;

	public int oldInt;
	public GameObject GlobalGoldScript;
	public GameObject BeepSoundGO;
	public float SwipeTimeF;


	void Awake ()
	{
		// Set the EnteyFee, GoldPrice and Abillity Text components
		for (int i=0; i<GoldPrice.Count; i++) 
		{
			// Gold_Prices_Int must have at least as many entries as GoldPrice, or indexing throws.
			// The same applies to the two loops below.
			GoldPrice[i].text = Gold_Prices_Int[i].ToString(string.Empty);
		}
		for (int i=0; i<EntyFee.Count; i++) 
		{			
			EntyFee[i].text = EntyFee_Int[i].ToString(string.Empty);			
		}
		for (int i=0; i<AbillityPoints.Count; i++) 
		{			
			AbillityPoints[i].text = Abillity_Int[i].ToString(string.Empty);			
		}


		// This is the swipe distance threshold in pixels. On a 1000 pixel wide screen it is 40.
		minDistanceX = Screen.width / 25f; // based on width of screen /25
		// Spreads the items from 0 to 1. With 5 objects, StepLength is 0.25 and ALL_Pos becomes 0,
		// 0.25, 0.5, 0.75, 1. At least two objects are needed for this to divide by a non-zero
		// count.
		StepLength = 1f / (ScrollrectObjects.Count-1);    
		for(int i = 0; i < ScrollrectObjects.Count; i++)
		{
			ALL_Pos.Add(StepLength * i);			
		}
		// The saved "MultiplayerEvent" value is used directly as an index, so it must be below
		// ScrollrectObjects.Count.
		GetComponent<Scrollbar>().value = ALL_Pos[ObscuredPrefs.GetInt ("MultiplayerEvent")];
		ScrollrectObjects[ObscuredPrefs.GetInt ("MultiplayerEvent")].GetComponent<Animator> ().SetBool ("BigBool", true);
		// Starting in drag mode keeps Update from snapping until a touch begins, because only the
		// Began and Ended phases set this to false.
		DraggingBool = true;
		StartCoroutine(DelayShowBig());
	}	

	public void ShowAgain ()
	{
		// Clears every enlarged flag first, so only the saved item ends up marked.
		for(int i = 0; i < ScrollrectObjects.Count; i++)
		{
			ScrollrectObjects[i].GetComponent<Animator>().SetBool("BigBool",false);
		}

		GetComponent<Scrollbar>().value = ALL_Pos[ObscuredPrefs.GetInt ("MultiplayerEvent")];
		ScrollrectObjects[ObscuredPrefs.GetInt ("MultiplayerEvent")].GetComponent<Animator> ().SetBool ("BigBool", true);
		DraggingBool = true;
		StartCoroutine(DelayShowBig());
	}	
	IEnumerator DelayShowBig() {
		// After half a second, the saved position and enlarged flag are set again. This undoes any
		// change to the scrollbar made during that time.
		yield return new WaitForSeconds(0.5f);
		GetComponent<Scrollbar>().value = ALL_Pos[ObscuredPrefs.GetInt ("MultiplayerEvent")];
		ScrollrectObjects[ObscuredPrefs.GetInt ("MultiplayerEvent")].GetComponent<Animator> ().SetBool ("BigBool", true);
	}

	public void GetCurrentScrollPos()
	{
		// Caches the scrollbar value. Update copies this cache into StartCurrentValue when a touch
		// begins.
		currentvalue = GetComponent<Scrollbar>().value;
	}

	public void LoadLevelIfClicked () 
	{
	}

	public void TEST_LoadLevelIfClicked () 
	{
		if(ScrollrectObjects[oldInt].GetComponent<Animator>().GetBool("BigBool") == true)
		{
		}
	}

	#region ScrollView

	void Update () 
	{		
		// Handles every active touch in this frame, so with two fingers each finger's phases
		// change the shared drag state.
		for(int i = 0; i < Input.touchCount; i++) // Touch control
		{
			if(Input.GetTouch(i).phase == TouchPhase.Began)
			{
				DraggingBool = false;
				StartCurrentValue = currentvalue;
				StartVector2 = Input.GetTouch(i).position;
			}

			if (Input.GetTouch (i).phase == TouchPhase.Moved) // Dragging?
			{
				// Any movement resets the snap timer and switches to drag mode. The dragging
				// branch below also keeps TimerF at zero.
				TimerF = 0;
				DraggingBool = true;
			}
			
			if(Input.GetTouch(i).phase == TouchPhase.Ended)
			{
				// Only the absolute horizontal distance of the swipe is kept. The sign is removed
				// just below.
				EndVector2 = Input.GetTouch(i).position - StartVector2;           
				if(EndVector2.x < 0)
				{
					EndVector2 = new Vector2(EndVector2.x * -1, EndVector2.y);
				}
				DraggingBool = false;
				// Both threshold checks below set this to 1. It stays 1.5 only when the distance
				// exactly equals minDistanceX.
				SwipeTimeF = 1.5f; // SwipeTimeF


				if (EndVector2.x < minDistanceX)
				{
					EndVector2.Normalize();	
					SwipeTimeF = 1;
				}
				if (EndVector2.x > minDistanceX)
				{
					EndVector2.Normalize();
					SwipeTimeF = 1;
				}
			}
		}

		// After a touch ends, the nearest item is tracked and the snap starts once TimerF passes
		// SwipeTimeF.
		if(DraggingBool == false) // Dragging ended
		{
			TimerF += Time.deltaTime;
			dif = 0;
			for(int i = 0; i < ScrollrectObjects.Count; i++)
			{				
				dif = ALL_Pos[i] - GetComponent<Scrollbar>().value;
				// An item counts as nearest when its position lies within this distance of the
				// scrollbar value, on either side.
				const float kingdif = 0.07142855f;
				
				if(dif > (kingdif * -1) && dif < (kingdif))
				{
					smalestDif = dif;
					Samecounter = i;
					// The Animator flag is set to true only when the nearest index changes, and
					// oldInt remembers the last one. Items outside the window are set to false on
					// every frame.
					if(oldInt != Samecounter)
					{
						ScrollrectObjects[i].GetComponent<Animator>().SetBool("BigBool", true);							
						oldInt = Samecounter;
					}
				}				
				else 
				{					
					ScrollrectObjects[i].GetComponent<Animator>().SetBool("BigBool", false);
				}				
			}

			if(TimerF > SwipeTimeF) 
			{				
				// Eases toward the nearest item's position with a smoothing time of 0.25 seconds,
				// and is called again each frame until the next touch.
				GetComponent<Scrollbar>().value = Mathf.SmoothDamp(GetComponent<Scrollbar>().value, ALL_Pos[Samecounter] , ref speedF, 0.25f);		
				
				
			}
		}
		else // While dragging 
		{                                    
			// Repeats the nearest-item check while the player drags, so the highlight follows the
			// finger, but it never moves the scrollbar.
			for(int i = 0; i < ScrollrectObjects.Count; i++)
			{				
				dif = ALL_Pos[i] - GetComponent<Scrollbar>().value;
				
				const float kingdif = 0.07142855f;
				
				if(dif > (kingdif * -1) && dif < (kingdif))
				{	
					smalestDif = dif;
					Samecounter = i;
					if(oldInt != Samecounter)
					{
						ScrollrectObjects[i].GetComponent<Animator>().SetBool("BigBool", true);							
						oldInt = Samecounter;
						
					}
					
				}				
				else 
				{					
					ScrollrectObjects[i].GetComponent<Animator>().SetBool("BigBool", false);                    
				}				
			}
			TimerF = 0;
		}
	}
	#endregion
}
