/*
 * Asks IABAndroid to purchase "stars2000" when onClick runs, and stops the billing service on
 * quit.
 */
using UnityEngine;


public class onClick_Buy4 : MonoBehaviour 
{
	void onClick()
	{
		IABAndroid.purchaseProduct("stars2000");
	}
	
	void OnApplicationQuit()
	{
		IABAndroid.stopBillingService();
	}
}
