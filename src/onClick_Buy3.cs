/*
 * Asks IABAndroid to purchase "pts500" when onClick runs, and stops the billing service on quit.
 */
using UnityEngine;


public class onClick_Buy3 : MonoBehaviour 
{
	void onClick()
	{
		IABAndroid.purchaseProduct("pts500");
	}
	
	void OnApplicationQuit()
	{
		IABAndroid.stopBillingService();
	}
}
