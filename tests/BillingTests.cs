/*
 * Checks the billing scripts through what IABAndroid records: the key passed at start, one
 * purchase request for each pack button with nothing credited, one stopBillingService from each
 * buy script on quit, and the buy button's hover texture.
 */
using UnityEngine;
using Xunit;

public class BillingTests : Scene
{
	[Fact]
	public void StartInitsBillingWithTheKeyAndQuitStopsIt()
	{
		Put<BUY_initIAB>("billing");
		Host.Frames();
		// Quit sends OnApplicationQuit to every behaviour in the scene, and does so only on its
		// first call.
		Application.Quit();
		Assert.Equal(new[] { "init YOUR_BILLING_PUBLIC_KEY", "stopBillingService" }, IABAndroid.asked);
	}

	[Fact]
	public void EachBuyButtonClickAsksForItsPackUnpaidAndEachBuyScriptStopsBillingOnQuit()
	{
		var buttons = new[] { Put<GUI_Buy_Button>("buy1", gui: true), Put<GUI_Buy_Button>("buy2", gui: true), Put<GUI_Buy_Button>("buy3", gui: true), Put<GUI_Buy_Button>("buy4", gui: true) };
		buttons[0].gameObject.AddComponent<onClick_Buy1>();
		buttons[1].gameObject.AddComponent<onClick_Buy2>();
		buttons[2].gameObject.AddComponent<onClick_Buy3>();
		buttons[3].gameObject.AddComponent<onClick_Buy4>();
		Host.Frames();
		foreach (var button in buttons) button.SendMessage("OnMouseDown");
		Assert.Equal(new[] { "purchaseProduct stars100", "purchaseProduct stars500", "purchaseProduct pts500", "purchaseProduct stars2000" }, IABAndroid.asked);
		// Both sums stay 0 because every purchase comes back unpaid.
		Assert.Equal(0, PlayerPrefs.GetInt("STARS") + PlayerPrefs.GetInt("POINTS"));
		IABAndroid.asked.Clear();
		Application.Quit();
		Assert.Equal(new[] { "stopBillingService", "stopBillingService", "stopBillingService", "stopBillingService" }, IABAndroid.asked);
	}

	[Fact]
	public void HoverSwapsTheBuyButtonTexture()
	{
		var button = Put<GUI_Buy_Button>("buy1", gui: true);
		(button.buttonX1, button.buttonX1Hover) = (Tex("buy"), Tex("buyHover"));
		Host.Frames();
		button.SendMessage("OnMouseEnter");
		Assert.Equal("buyHover", button.guiTexture.texture.name);
		button.SendMessage("OnMouseExit");
		Assert.Equal("buy", button.guiTexture.texture.name);
	}
}
