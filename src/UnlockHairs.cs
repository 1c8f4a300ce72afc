/*
 * On start, deactivates each AllHairsLocked entry whose same-index neededEXP is at most the stored
 * Experience; the object list needs at least as many entries as neededEXP.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class UnlockHairs : MonoBehaviour
{
    public List<GameObject> AllHairsLocked = new List<GameObject>();
    public List<int> neededEXP = new List<int>();

    void Start()
    {
        int MyExpInt = ObscuredPrefs.GetInt("Experience");

        for (int i = 0; i < neededEXP.Count; i++)
        {
            if (neededEXP[i] <= MyExpInt)
            {
                AllHairsLocked[i].SetActive(false);
            }
        }
    }
}
