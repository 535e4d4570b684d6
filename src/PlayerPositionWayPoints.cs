using UnityEngine;

/// <summary>
/// Sits on each car and holds how many checkpoints it has passed. Positions ranks the cars by it.
/// </summary>
public class PlayerPositionWayPoints : MonoBehaviour
{
    public int waypointCounter;
}
