/*
 * Shows objON when the saved game step is 999, as myCLEAR stores on clearing, and shows objOFF
 * otherwise.
 */
using UnityEngine;

public class effCLEARCODE : MonoBehaviour
{
	public GameObject objON;
	public GameObject objOFF;
	
	void Start()
	{
		objON.SetActive(false);
		objOFF.SetActive(false);
		
		if (mydataesc.retData_game_step() == 999)
		{
			objON.SetActive(true);
		}
		else
		{
			objOFF.SetActive(true);
		}
	}
	
	void Update()
	{
	
	}
}
