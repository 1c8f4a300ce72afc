/*
 * Toggles the main camera between its starting orthographic view and a fixed perspective close-up,
 * showing BGBorder only in the close-up; pressing key 1 or calling PressIt switches views.
 */
using UnityEngine;

public class CloseUp : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Captured once here, so NormalView always returns to this start position.
        StartPos = MainCamGO.transform.position;
        CamCloseUP = new Vector3(-1.64f, 2.78f, -3.31f);
	}
	public void CloseUpFunc()
    {
        BGBorder.SetActive(true);
        MainCamGO.transform.position = CamCloseUP;
        MainCamGO.GetComponent<Camera>().orthographic = false;
    }

    public void PressIt()
    {
        // Counter parity picks the view: odd presses go close up, even presses go back.
        counter++;

        if(counter % 2 != 0)
        {
            CloseUpFunc();
        }
        else
        {
            NormalView();
        }
    }
    public void NormalView()
    {
        BGBorder.SetActive(false);
        MainCamGO.transform.position = StartPos;
        MainCamGO.GetComponent<Camera>().orthographic = true;
    }
    public Vector3 CamCloseUP;
    public GameObject BGBorder;
    public GameObject MainCamGO;
    public GameObject CloseUpBtns;
    public Vector3 StartPos;
    private int counter;
    // Update is called once per frame
	void Update () {

        if (Input.GetKeyDown("1"))
        {
            PressIt();
        }
	}
}
