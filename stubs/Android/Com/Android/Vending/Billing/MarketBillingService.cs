// Stand-in of the Android Market's in-app billing service (IMarketBillingService): the market answers every
// purchase unpaid (the user cancels), unless a test sets Paid.
using Android.OS;

namespace Com.Android.Vending.Billing
{
    public interface IMarketBillingService
    {
        Bundle SendBillingRequest(Bundle request);
    }

    public class MarketBillingService : Java.Lang.Object, IMarketBillingService
    {
        const int RESULT_OK = 0, RESULT_USER_CANCELED = 1, RESULT_DEVELOPER_ERROR = 5;

        /// <summary>Set by tests alone: purchases are then answered as paid.</summary>
        public static bool Paid;

        static long lastId;

        /// <summary>Answers a request named by BILLING_REQUEST with a RESPONSE_CODE and, for a paid purchase, its order.</summary>
        public Bundle SendBillingRequest(Bundle request)
        {
            var response = new Bundle();
            response.PutLong("REQUEST_ID", ++lastId);
            switch (request.GetString("BILLING_REQUEST"))
            {
                case "CHECK_BILLING_SUPPORTED":
                case "RESTORE_TRANSACTIONS":
                    response.PutInt("RESPONSE_CODE", RESULT_OK);
                    break;
                case "REQUEST_PURCHASE":
                    response.PutInt("RESPONSE_CODE", Paid ? RESULT_OK : RESULT_USER_CANCELED);
                    if (Paid)
                    {
                        response.PutString("ORDER_ID", "order." + lastId);
                        response.PutInt("PURCHASE_STATE", 0);
                        response.PutLong("PURCHASE_TIME", System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
                    }
                    break;
                default:
                    response.PutInt("RESPONSE_CODE", RESULT_DEVELOPER_ERROR);
                    break;
            }
            return response;
        }
    }
}
