/*
 * Shows tutorial stages one at a time, taking the matching entry from four parallel arrays and
 * holding each stage for three seconds. StartIt resets the stage to 0 and starts myEnum. myEnum
 * hides every entry and shows stage 0, then stage 1, then stage 2, and three seconds later starts
 * itself again, looping while the behaviour runs. Texts, AnimationGO and CounterText must be at
 * least as long as Pictures, and every array needs at least three entries.
 */
using System.Collections;

using UnityEngine;

public class Tutorial : MonoBehaviour
{
	public GameObject[] Pictures;
	public GameObject[] Texts;
	public GameObject[] AnimationGO;
	public GameObject[] CounterText;
	int StageInt;

	public void StartIt(){
		StageInt =0;
		StartCoroutine(myEnum());
	}

	IEnumerator myEnum()
	{
		for(int i=0;i< Pictures.Length;i++){
			Pictures[i].SetActive(false);
			Texts[i].SetActive(false);
			AnimationGO[i].SetActive(false);
			CounterText[i].SetActive(false);
		}
		Pictures[StageInt].SetActive(true);
		Texts[StageInt].SetActive(true);
		AnimationGO[StageInt].SetActive(true);
		CounterText[StageInt].SetActive(true);
		StageInt ++;
		yield return new WaitForSeconds(3);
		for(int i=0;i< Pictures.Length;i++){
			Pictures[i].SetActive(false);
			Texts[i].SetActive(false);
			AnimationGO[i].SetActive(false);
			CounterText[i].SetActive(false);
		}
		Pictures[StageInt].SetActive(true);
		Texts[StageInt].SetActive(true);
		AnimationGO[StageInt].SetActive(true);
		CounterText[StageInt].SetActive(true);
		StageInt ++;
		yield return new WaitForSeconds(3);
		for(int i=0;i< Pictures.Length;i++){
			Pictures[i].SetActive(false);
			Texts[i].SetActive(false);
			AnimationGO[i].SetActive(false);
			CounterText[i].SetActive(false);
		}
		Pictures[StageInt].SetActive(true);
		Texts[StageInt].SetActive(true);
		AnimationGO[StageInt].SetActive(true);
		CounterText[StageInt].SetActive(true);
		// StageInt is 2 here after a normal pass, so the loop restarts; it is reset before the
		// wait so the next pass begins at stage 0.
		if(StageInt==2){
			StageInt =0;
			yield return new WaitForSeconds(3);
			StartCoroutine(myEnum());
		}


	}
}
