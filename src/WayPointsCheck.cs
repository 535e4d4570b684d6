/*
 * A waypoint trigger that counts each car's pass once per lap. On entry, a car whose tag matches
 * and whose flag is false gets its PlayerPositionWayPoints.waypointCounter raised by one, which is
 * the counter Positions ranks by. Its flag is then set so that further entries are ignored. Update
 * clears a car's flag again when that car's static counter in LapCheckPoint reaches set values,
 * and once-flags let each value reopen the flag only once.
 */
using UnityEngine;

public class WayPointsCheck : MonoBehaviour 
{
    /// <summary>
    /// True means this car has already been counted at this waypoint and is ignored until Update
    /// resets the flag.
    /// </summary>
    bool playercar;
    bool enemy1;
    bool enemy2;
    bool enemy3;
    bool enemy4;
    bool enemy5;

    /// <summary>
    /// Each once-flag marks that one counter value has already reset its car's flag, so holding
    /// that value for many frames resets it just once.
    /// </summary>
    bool once, once2;
    bool enemy1once, enemy2once, enemy3once, enemy4once, enemy5once;
    bool enemy1once2, enemy2once2, enemy3once2, enemy4once2, enemy5once2;
    bool enemy1once3, enemy2once3, enemy3once3, enemy4once3, enemy5once3;

	void Start () 
    {
	
	}


	void Update () 
    {
        // The player's flag reopens when LapCheckPoint.counter reaches 2 and again at 3, giving
        // two recounts after the first pass.
        if (LapCheckPoint.counter == 2 && once == false)
        {
            playercar = false;
            once = true;
        }
        if (LapCheckPoint.counter == 3 && once2 == false)
        {
            playercar = false;
            once2 = true;
        }
         // Each enemy's flag reopens at its LapCheckPoint value 2, 3 and 4, giving three recounts
         // after the first pass.
         if (LapCheckPoint.enemycar1 == 2 && enemy1once == false)
         {
             enemy1 = false;
             enemy1once = true;
         }
         if(LapCheckPoint.enemycar1 == 3 && enemy1once2 == false)
         {
             enemy1 = false;
             enemy1once2 = true;
         }
         if (LapCheckPoint.enemycar1 == 4 && enemy1once3 == false)
         {
             enemy1 = false;
             enemy1once3 = true;
         }

         if (LapCheckPoint.enemycar2 == 2 && enemy2once == false)
         {
             enemy2 = false;
             enemy2once = true;
         }
         if (LapCheckPoint.enemycar2 == 3  && enemy2once2 ==false)
         {
             enemy2 = false;
             enemy2once2 = true;
         }
         if (LapCheckPoint.enemycar2 == 4 && enemy2once3 == false)
         {
             enemy2 = false;
             enemy2once3 = true;
         }

         if (LapCheckPoint.enemycar3 == 2 && enemy3once == false)
         {
             enemy3 = false;
             enemy3once = true;
         }
         if (LapCheckPoint.enemycar3 == 3 && enemy3once2 == false)
         {
             enemy3 = false;
             enemy3once2 = true;
         }
         if (LapCheckPoint.enemycar3 == 4 && enemy3once3 == false)
         {
             enemy3 = false;
             enemy3once3 = true;
         }

         if (LapCheckPoint.enemycar4 == 2 && enemy4once == false)
         {
             enemy4 = false;
             enemy4once = true;
         }
         if (LapCheckPoint.enemycar4 == 3 && enemy4once2 == false)
         {
             enemy4 = false;
             enemy4once2 = true;
         }
         if (LapCheckPoint.enemycar4 == 4 && enemy4once3 == false)
         {
             enemy4 = false;
             enemy4once3 = true;
         }
	}
    /// <summary>
    /// Five separate checks, one per tag. A collider with none of these tags is ignored, and each
    /// counted entry bumps one counter by exactly one.
    /// </summary>
    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player" && playercar == false)
        {
            col.gameObject.GetComponent<PlayerPositionWayPoints>().waypointCounter ++;
			// Only the player's pass also raises the shared LapCheckPoint.checkpointcounter.
			LapCheckPoint.checkpointcounter ++;

			playercar = true;
        }
        if (col.gameObject.tag == "EnemyCars1" && enemy1 == false)
        {
            col.gameObject.GetComponent<PlayerPositionWayPoints>().waypointCounter ++;
            enemy1 = true;
        }
        if (col.gameObject.tag == "EnemyCars2" && enemy2 == false)
        {
            col.gameObject.GetComponent<PlayerPositionWayPoints>().waypointCounter ++;
            enemy2 = true;
        }
        if (col.gameObject.tag == "EnemyCars3" && enemy3 == false)
        {
            col.gameObject.GetComponent<PlayerPositionWayPoints>().waypointCounter ++;
            enemy3 = true;
        }
        if (col.gameObject.tag == "EnemyCars4" && enemy4 == false)
        {
            col.gameObject.GetComponent<PlayerPositionWayPoints>().waypointCounter ++;
            enemy4 = true;
        }
    }
}
