/*
 * Keeps five seated-passenger objects, finds them by tag in Awake and hides them in Start, then
 * shows or hides each one as passengers board or leave. When an object tagged Pass enters this
 * trigger, the Name in its PassengerData picks the slot to switch on. PassengerOff switches off
 * the slot for a given name. A name outside the five listed changes nothing in either method.
 */
using UnityEngine;

public class RickshawHandlerScript : MonoBehaviour
{

    /// <summary>
    /// Must be sized to at least five in the inspector, or the assignments in Awake throw an index
    /// exception.
    /// </summary>
    public GameObject[] Passenger;
    public static bool of;
    void Awake()
    {
        // The lookup runs in Awake, before Start deactivates these objects, because
        // FindGameObjectWithTag finds only active objects and would miss them afterwards.
        Passenger[0] = GameObject.FindGameObjectWithTag("Awais");
        Passenger[1] = GameObject.FindGameObjectWithTag("Maria");
        Passenger[2] = GameObject.FindGameObjectWithTag("Mechanic");
        Passenger[3] = GameObject.FindGameObjectWithTag("Karl");
        Passenger[4] = GameObject.FindGameObjectWithTag("Aftab");
    }
    void Start()
    {
        Passenger[0].SetActive(false);
        Passenger[1].SetActive(false);
        Passenger[2].SetActive(false);
        Passenger[3].SetActive(false);
        Passenger[4].SetActive(false);
    }

    public void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.CompareTag("Pass"))
        {
            // Slot order is fixed: Awais 0, Maria 1, Mechanic 2, Karl 3, Aftab 4. PassengerOff
            // uses the same mapping.
            switch (col.gameObject.GetComponent<PassengerData>().Name)
            {
                case "Awais":
                    Passenger[0].SetActive(true);
                    break;
                case "Maria":
                    Passenger[1].SetActive(true);
                    break;
                case "Mechanic":
                    Passenger[2].SetActive(true);
                    break;
                case "Karl":
                    Passenger[3].SetActive(true);
                    break;
                case "Aftab":
                    Passenger[4].SetActive(true);
                    break;
            }
        }
    }
    public void PassengerOff(string name)
    {
        switch (name)
        {

            case "Awais":
                Passenger[0].SetActive(false);
                break;
            case "Maria":
                Passenger[1].SetActive(false);
                break;
            case "Mechanic":
                Passenger[2].SetActive(false);
                break;
            case "Karl":
                Passenger[3].SetActive(false);
                break;
            case "Aftab":
                Passenger[4].SetActive(false);
                break;

        }

    }
}
