/*
 * Asks IABAndroid to purchase "stars100" when onClick runs, and stops the billing service on quit,
 * like the other buy scripts.
 */
using UnityEngine;


public class onClick_Buy1 : MonoBehaviour 
{
	void onClick()
	{
		IABAndroid.purchaseProduct("stars100");
	}
	
	void OnApplicationQuit()
	{
		IABAndroid.stopBillingService();
	}
}
