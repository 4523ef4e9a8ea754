using UnityEngine;
using Xunit;

public class BillingTests : Scene
{
	[Fact]
	public void StartInitsBillingWithTheKeyAndQuitStopsIt()
	{
		new GameObject("billing").AddComponent<BUY_initIAB>();
		Host.Frames();
		Application.Quit();
		Assert.Equal(new[] { "init YOUR_BILLING_PUBLIC_KEY", "stopBillingService" }, IABAndroid.asked);
	}
}
