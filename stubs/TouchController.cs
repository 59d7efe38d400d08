// Stand-in for Control Freak's touch controller on the "CF-FPP" player: the scripts only switch it on and off.
using UnityEngine;

public class TouchController : MonoBehaviour
{
}
