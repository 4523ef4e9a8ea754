/*
 * Asks IABAndroid to purchase "stars500" when onClick runs, and stops the billing service on quit.
 */
using UnityEngine;


public class onClick_Buy2 : MonoBehaviour 
{
	void onClick()
	{
		IABAndroid.purchaseProduct("stars500");
	}
	
	void OnApplicationQuit()
	{
		IABAndroid.stopBillingService();
	}
}
