/*
 * Every 0.4 seconds hides all Targets and shows the next one in turn, restarting from the first
 * after the last.
 */
using UnityEngine;

public class TargetJumps : MonoBehaviour {
	int CounterInt;
	public GameObject[] Targets;
	float Timer;

	void Update () {
		if(CounterInt<Targets.Length){
			Timer+=Time.deltaTime;
			if(Timer>0.4f){
				for(int i=0;i<Targets.Length;i++){Targets[i].SetActive(false);}
				Targets[CounterInt].SetActive(true);
				Timer = 0;
				CounterInt++;
			}
		}else{
			CounterInt = 0;
		}
	}
}
