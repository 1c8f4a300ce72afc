/*
 * Each frame, switches the line object off once the ball's z position is less than the line's z
 * position.
 */
using UnityEngine;

public class CheckBall : MonoBehaviour
{
    public GameObject BallGO;
    public GameObject LineGO;
    public GameObject TargetGO;
    // Update is called once per frame
    void Update()
    {
        if (BallGO.transform.position.z < LineGO.transform.position.z)
        {
            LineGO.SetActive(false);
        }

    }
}
