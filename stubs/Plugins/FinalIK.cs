// Stand-in for the FinalIK plug-in's BipedIK component: a plain component that can be turned on
// and off; no inverse kinematics is solved.
namespace RootMotion.FinalIK
{
    public class BipedIK : UnityEngine.Behaviour { }
}
