/*
 * Talks to the market's in-app billing service: whether billing is supported, purchase requests
 * and restoring earlier transactions. Each answer is handed to ResponseHandler, which tells the
 * registered observer.
 */
using System;
using Android.Content;
using Android.OS;
using Com.Android.Vending.Billing;

namespace Prilavex.Android.Billing
{
	public enum ResponseCode
	{
		RESULT_OK = 0,
		RESULT_USER_CANCELED = 1,
		RESULT_SERVICE_UNAVAILABLE = 2,
		RESULT_BILLING_UNAVAILABLE = 3,
		RESULT_ITEM_UNAVAILABLE = 4,
		RESULT_DEVELOPER_ERROR = 5,
		RESULT_ERROR = 6
	}

	public enum PurchaseState
	{
		PURCHASED = 0,
		CANCELED = 1,
		REFUNDED = 2
	}

	public class BillingService : IDisposable
	{
		IMarketBillingService market = new MarketBillingService();

		public Context Context { get; set; }

		public bool CheckBillingSupportedMethod(string itemType)
		{
			var request = MakeRequest("CHECK_BILLING_SUPPORTED");
			request.PutString("ITEM_TYPE", itemType);
			bool supported = Send(request) == ResponseCode.RESULT_OK;
			ResponseHandler.CheckBillingSupportedResponse(supported);
			return supported;
		}

		/// <summary>Asks the market for productId; true when the market took the request.</summary>
		public bool RequestPurchaseMethod(string productId, string itemType, string developerPayload)
		{
			var request = MakeRequest("REQUEST_PURCHASE");
			request.PutString("ITEM_ID", productId);
			request.PutString("ITEM_TYPE", itemType);
			if (developerPayload != null)
				request.PutString("DEVELOPER_PAYLOAD", developerPayload);
			Bundle response;
			ResponseCode code = Send(request, out response);
			ResponseHandler.ResponseCodeReceived(productId, code);
			if (code == ResponseCode.RESULT_OK && response.GetString("ORDER_ID") != null)
				ResponseHandler.PurchaseResponse(Context, (PurchaseState)response.GetInt("PURCHASE_STATE"), productId,
					response.GetString("ORDER_ID"), response.GetLong("PURCHASE_TIME"), developerPayload);
			return code == ResponseCode.RESULT_OK;
		}

		public bool RestoreTransactionsMethod()
		{
			ResponseCode code = Send(MakeRequest("RESTORE_TRANSACTIONS"));
			ResponseHandler.RestoreTransactionsResponse(code);
			return code == ResponseCode.RESULT_OK;
		}

		public void Unbind()
		{
			market = null;
		}

		public void Dispose()
		{
			Unbind();
		}

		Bundle MakeRequest(string method)
		{
			var request = new Bundle();
			request.PutString("BILLING_REQUEST", method);
			request.PutInt("API_VERSION", 1);
			request.PutString("PACKAGE_NAME", Context.PackageName);
			return request;
		}

		ResponseCode Send(Bundle request)
		{
			Bundle response;
			return Send(request, out response);
		}

		ResponseCode Send(Bundle request, out Bundle response)
		{
			response = null;
			if (market == null)
				return ResponseCode.RESULT_SERVICE_UNAVAILABLE;
			response = market.SendBillingRequest(request);
			return (ResponseCode)response.GetInt("RESPONSE_CODE");
		}
	}
}
