/*
 * Hands the market's answers to the registered observer, and records each purchase state in the
 * purchase database first.
 */
using Android.Content;

namespace Prilavex.Android.Billing
{
	public static class ResponseHandler
	{
		static RoutePurchaseObserver observer;

		public static void Register(RoutePurchaseObserver purchaseObserver)
		{
			observer = purchaseObserver;
		}

		public static void CheckBillingSupportedResponse(bool supported)
		{
			if (observer != null)
				observer.PostBillingSupported(supported);
		}

		public static void ResponseCodeReceived(string productId, ResponseCode code)
		{
			if (observer != null)
				observer.PostRequestPurchaseResponse(productId, code);
		}

		public static void PurchaseResponse(Context context, PurchaseState state, string productId, string orderId, long purchaseTime, string developerPayload)
		{
			var db = new PurchaseDatabase(context);
			int quantity = db.UpdatePurchase(orderId, productId, state, purchaseTime, developerPayload);
			db.Close();
			if (observer != null)
				observer.PostPurchaseStateChange(state, productId, quantity);
		}

		public static void RestoreTransactionsResponse(ResponseCode code)
		{
			if (observer != null)
				observer.PostRestoreTransactionsResponse(code);
		}
	}
}
