// Stand-in for the vehicle controller asset: a behaviour whose enabled releases the car. No driving.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
}
