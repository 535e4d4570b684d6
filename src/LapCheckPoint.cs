using UnityEngine;

/// <summary>
/// The finish line trigger. It counts a lap for the car that enters it, by tag. WayPointsCheck
/// reads the lap counts to let each car's next pass count.
/// </summary>
public class LapCheckPoint : MonoBehaviour
{
    public static int counter;
    public static int enemycar1;
    public static int enemycar2;
    public static int enemycar3;
    public static int enemycar4;
    public static int checkpointcounter;

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
            counter ++;
        if (col.gameObject.tag == "EnemyCars1")
            enemycar1 ++;
        if (col.gameObject.tag == "EnemyCars2")
            enemycar2 ++;
        if (col.gameObject.tag == "EnemyCars3")
            enemycar3 ++;
        if (col.gameObject.tag == "EnemyCars4")
            enemycar4 ++;
    }
}
