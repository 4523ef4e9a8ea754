// Stand-in for the Android in-app billing plug-in's IABAndroid class. It writes each call, answers
// every purchase unpaid and credits nothing; nothing in it can make a purchase paid or check the key.
using System;
using System.Collections.Generic;

public static class IABAndroid
{
	/// <summary>Each call as it was asked, e.g. "purchaseProduct stars100", for a test to read.</summary>
	public static readonly List<string> asked = new List<string>();

	static void Ask(string call)
	{
		asked.Add(call);
		Console.WriteLine("IABAndroid." + call);
	}

	public static void init(string key) => Ask("init " + key);

	public static void purchaseProduct(string productId)
	{
		Ask("purchaseProduct " + productId);
		Console.WriteLine("IABAndroid: " + productId + " unpaid, nothing credited");
	}

	public static void stopBillingService() => Ask("stopBillingService");
}
