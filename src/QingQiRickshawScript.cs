using UnityEngine;

/// <summary>
/// Activates the station at index next every frame; RickshawArrivedScript advances next, so it must
/// stay below the array length.
/// </summary>
public class QingQiRickshawScript : MonoBehaviour {
	
	public int next;		
	public GameObject[] stations;

	public QingQiRickshawScript()
	{
	}
	
	void Start ()
	{
		next = 0;	
			stations[next].SetActive(false);	
	}
	
	void Update ()
	{
		
		stations[next].SetActive(true);
		
		
		
		
	}
}
