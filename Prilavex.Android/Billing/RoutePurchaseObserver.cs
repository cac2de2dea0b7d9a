/*
 * Tells the route info screen what the market answered, on the handler's thread: a route that is
 * purchased is downloaded, and the first time billing is supported the purchases are restored.
 */
using Android.Content;
using Android.OS;
using Android.Util;
using Prilavex.Android.Fragments;
using Prilavex.Android.Helpers;

namespace Prilavex.Android.Billing
{
	public class RoutePurchaseObserver
	{
		const string TAG = "RoutePurchaseObserver";

		readonly RouteInfoFragment fragment;
		readonly Handler handler;

		public RoutePurchaseObserver(RouteInfoFragment fragment, Handler handler)
		{
			this.fragment = fragment;
			this.handler = handler;
		}

		public void PostBillingSupported(bool supported)
		{
			handler.Post(() =>
			{
				if (supported)
					fragment.RestoreDatabase();
			});
		}

		public void PostRequestPurchaseResponse(string productId, ResponseCode code)
		{
			handler.Post(() => Log.Info(TAG, productId + ": " + code));
		}

		public void PostPurchaseStateChange(PurchaseState state, string productId, int quantity)
		{
			handler.Post(() =>
			{
				if (state == PurchaseState.PURCHASED && quantity > 0)
					fragment.AfterPurchasedRoute();
			});
		}

		public void PostRestoreTransactionsResponse(ResponseCode code)
		{
			handler.Post(() =>
			{
				if (code == ResponseCode.RESULT_OK && fragment.Activity != null)
				{
					var editor = fragment.Activity.GetPreferences(FileCreationMode.Private).Edit();
					editor.PutBoolean(Constants.DB_INITIALIZED, true);
					editor.Commit();
				}
			});
		}
	}
}
