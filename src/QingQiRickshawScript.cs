using UnityEngine;

/// <summary>
/// Activates the station at index next every frame; RickshawArrivedScript advances next, and once it
/// passes the last station none is activated.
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
		
		if(next < stations.Length)
		stations[next].SetActive(true);
		
		
		
		
	}
}
