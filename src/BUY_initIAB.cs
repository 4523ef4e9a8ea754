/*
 * Starts IABAndroid billing with a key on Start and stops the billing service when the application
 * quits.
 */
using UnityEngine;

public class BUY_initIAB : MonoBehaviour 
{
	void Start () 
	{
		string KEY = "YOUR_BILLING_PUBLIC_KEY";
		
		IABAndroid.init(KEY);
	}
	
	void OnApplicationQuit()
	{
		IABAndroid.stopBillingService();
	}
	
}
