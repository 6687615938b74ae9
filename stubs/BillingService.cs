// Stand-in of the app store's billing (not rebuilt): it answers unpaid; only a test's own call sets Pays.
using System;

public static class BillingService
{
	public static bool Pays { get; set; }

	public static void Purchase(string productId, Action<bool> paid) => paid(Pays);
}
