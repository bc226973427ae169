// Stand-in for the OpenIAB billing plug-in: unpaid unless a test sets paid.
public class OpenIABTest
{
	internal static OpenIABTest instance = new OpenIABTest ();
	internal bool paid;
	public void PurchaseProduct (string productIdentifier)
	{
		if (paid) {
			InAppController.instance.OnPurchaseSuccessful (productIdentifier, "receipt", 1);
		} else {
			InAppController.instance.OnPurchaseFailed ("not paid: " + productIdentifier);
		}
	}
}
