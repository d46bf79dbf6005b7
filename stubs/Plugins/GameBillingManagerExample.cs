// Stand-in for the store billing plug-in (the store is not rebuilt). It answers unpaid: each purchase
// is refused and recorded for the host to read, and nothing is credited.
using UnityEngine;

public static class GameBillingManagerExample {

	public static void init () {
	}

	public static void purchase (string sku) {
		Host.Device.Add ("purchase refused: " + sku);
	}
}
