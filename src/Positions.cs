/*
 * Ranks five cars every frame by the waypointCounter on each car's PlayerPositionWayPoints
 * component and shows each car's place. Start fixes the five cars into the cars array, and Update
 * sorts that array, highest counter first, into carsPosition. Update then writes each car's
 * 1-based rank into that car's TextMesh label and stores the car's name string in the static slot
 * for that rank. Those static slots are shared with any other code that reads them, and
 * WayPointsCheck raises the counters that drive the ranking.
 */
using UnityEngine;
using System.Linq;

public class Positions : MonoBehaviour
{
    public GameObject playerCar;
    public GameObject enemyCar1;
    public GameObject enemyCar2;
    public GameObject enemyCar3;
    public GameObject enemyCar4;
    /// <summary>
    /// Filled in Start with a fixed order: player first, then enemy cars 1 to 4. Every car must
    /// carry a PlayerPositionWayPoints component, or the sort in Update fails.
    /// </summary>
    public GameObject[] cars;
    /// <summary>
    /// Rebuilt every frame from cars. Index 0 is the leader.
    /// </summary>
    public GameObject[] carsPosition;
    public GameObject aryaPos;
    public GameObject cersiPos;
    public GameObject khalessiPos;
    public GameObject malisandrePos;
    public GameObject yegrettePos;
    /// <summary>
    /// The rank slots are static, so one value is shared across the whole game. A slot is only
    /// overwritten, never cleared, so it keeps its last name until some other car takes that rank.
    /// </summary>
    public static string firstposition;
    public static string secondposition;
    public static string thirdposition;
    public static string fourthpositon;
    public static string fifthposition;
    public static string sixthposition;
	void Start () 
    {
        // The five-entry size matches the indices 0 to 4 that Update checks.
        cars = new GameObject[5];
        cars[0] = playerCar;
        cars[1] = enemyCar1;
        cars[2] = enemyCar2;
        cars[3] = enemyCar3;
        cars[4] = enemyCar4;
	}


	void Update ()
    {
        // OrderByDescending is a stable sort, so cars with equal counters keep their order in
        // cars, and the player wins every tie. For example, with counters player 3, enemy1 5 and
        // the rest 3, the order is enemy1, player, enemy2, enemy3, enemy4. The player then shows
        // "2" and enemy1 shows "1".
        carsPosition = cars.OrderByDescending(car => car.GetComponent<PlayerPositionWayPoints>().waypointCounter).ToArray();

        // Each car gets its own else-if chain over indices 0 to 4. A car that appears once in the
        // array matches exactly one branch, which sets both its label and its rank slot.
        if(carsPosition[0] == playerCar)
        {
            firstposition = "Cersine";
            cersiPos.GetComponent<TextMesh>().text = "1";
        }
        else if (carsPosition[1] == playerCar)
        {
            secondposition = "Cersine";
            cersiPos.GetComponent<TextMesh>().text = "2";
        }
        else if (carsPosition[2] == playerCar)
        {
            thirdposition = "Cersine";
            cersiPos.GetComponent<TextMesh>().text = "3";
        }
        else if (carsPosition[3] == playerCar)
        {
            fourthpositon = "Cersine";
            cersiPos.GetComponent<TextMesh>().text = "4";
        }
        else if (carsPosition[4] == playerCar)
        {
            fifthposition = "Cersine";
            cersiPos.GetComponent<TextMesh>().text = "5";
        }

        // Same rank lookup as above, for enemyCar1 and its label aryaPos.
        if (carsPosition[0] == enemyCar1)
        {
            firstposition = "Aryas";
            aryaPos.GetComponent<TextMesh>().text = "1";
        }
        else if (carsPosition[1] == enemyCar1)
        {
            secondposition = "Aryas";
            aryaPos.GetComponent<TextMesh>().text = "2";
        }
        else if (carsPosition[2] == enemyCar1)
        {
            thirdposition = "Aryas";
            aryaPos.GetComponent<TextMesh>().text = "3";
        }
        else if (carsPosition[3] == enemyCar1)
        {
            fourthpositon = "Aryas";
            aryaPos.GetComponent<TextMesh>().text = "4";
        }
        else if (carsPosition[4] == enemyCar1)
        {
            fifthposition = "Aryas";
            aryaPos.GetComponent<TextMesh>().text = "5";
        }

        // Same rank lookup for enemyCar2 and its label khalessiPos.
        if (carsPosition[0] == enemyCar2)
        {
            firstposition = "Queen";
            khalessiPos.GetComponent<TextMesh>().text = "1";
        }
        else if (carsPosition[1] == enemyCar2)
        {
            secondposition = "Queen";
            khalessiPos.GetComponent<TextMesh>().text = "2";
        }
        else if (carsPosition[2] == enemyCar2)
        {
            thirdposition = "Queen";
            khalessiPos.GetComponent<TextMesh>().text = "3";
        }
        else if (carsPosition[3] == enemyCar2)
        {
            fourthpositon = "Queen";
            khalessiPos.GetComponent<TextMesh>().text = "4";
        }
        else if (carsPosition[4] == enemyCar2)
        {
            fifthposition = "Queen";
            khalessiPos.GetComponent<TextMesh>().text = "5";
        }

        // Same rank lookup for enemyCar3. Each branch here sets the label before the slot, which
        // changes nothing because the two are independent.
        if (carsPosition[0] == enemyCar3)
        {
            firstposition = "Ygritten";
            yegrettePos.GetComponent<TextMesh>().text = "1";
        }
        else if (carsPosition[1] == enemyCar3)
        {
            yegrettePos.GetComponent<TextMesh>().text = "2";
            secondposition = "Ygritten";
        }
        else if (carsPosition[2] == enemyCar3)
        {
            yegrettePos.GetComponent<TextMesh>().text = "3";
            thirdposition = "Ygritten";
        }
        else if (carsPosition[3] == enemyCar3)
        {
            yegrettePos.GetComponent<TextMesh>().text = "4";
            fourthpositon = "Ygritten";
        }
        else if (carsPosition[4] == enemyCar3)
        {
            yegrettePos.GetComponent<TextMesh>().text = "5";
            fifthposition = "Ygritten";
        }

        // Same rank lookup for enemyCar4 and its label malisandrePos.
        if (carsPosition[0] == enemyCar4)
        {
            firstposition = "Melisa";
            malisandrePos.GetComponent<TextMesh>().text = "1";
        }
        else if (carsPosition[1] == enemyCar4)
        {
            secondposition = "Melisa";
            malisandrePos.GetComponent<TextMesh>().text = "2";
        }
        else if (carsPosition[2] == enemyCar4)
        {
            thirdposition = "Melisa";
            malisandrePos.GetComponent<TextMesh>().text = "3";
        }
        else if (carsPosition[3] == enemyCar4)
        {
            fourthpositon = "Melisa";
            malisandrePos.GetComponent<TextMesh>().text = "4";
        }
        else if (carsPosition[4] == enemyCar4)
        {
            fifthposition = "Melisa";
            malisandrePos.GetComponent<TextMesh>().text = "5";
        }
	}
}
