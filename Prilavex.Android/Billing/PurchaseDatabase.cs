/*
 * The purchases the market reported, in the app's purchase database: every order with its state,
 * and for each product the number of its orders that stand purchased.
 */
using System.IO;
using System.Linq;
using Android.Content;
using Android.Database;
using SQLite;

namespace Prilavex.Android.Billing
{
	public class PurchaseDatabase
	{
		[Table("history")]
		class Order
		{
			[PrimaryKey] public string OrderId { get; set; }
			public string ProductId { get; set; }
			public int State { get; set; }
			public long PurchaseTime { get; set; }
			public string DeveloperPayload { get; set; }
		}

		[Table("purchased")]
		class PurchasedItem
		{
			[PrimaryKey] public string ProductId { get; set; }
			public int Quantity { get; set; }
		}

		readonly SQLiteConnection db;

		public PurchaseDatabase(Context context)
		{
			db = new SQLiteConnection(Path.Combine(context.DataDir, "purchase.db"));
			db.CreateTable<Order>();
			db.CreateTable<PurchasedItem>();
		}

		/// <summary>The owned products: columns _id (the product id) and quantity.</summary>
		public ICursor QueryAllPurchasedItems()
		{
			var cursor = new MatrixCursor(new[] { "_id", "quantity" });
			foreach (var item in db.Table<PurchasedItem>())
				cursor.NewRow().Add(item.ProductId).Add(item.Quantity);
			return cursor;
		}

		/// <summary>Records the order's state and returns how many orders of productId stand purchased.</summary>
		public int UpdatePurchase(string orderId, string productId, PurchaseState state, long purchaseTime, string developerPayload)
		{
			db.InsertOrReplace(new Order { OrderId = orderId, ProductId = productId, State = (int)state, PurchaseTime = purchaseTime, DeveloperPayload = developerPayload });
			int quantity = db.Table<Order>().Where(o => o.ProductId == productId && o.State == (int)PurchaseState.PURCHASED).Count();
			if (quantity == 0)
				db.Delete<PurchasedItem>(productId);
			else
				db.InsertOrReplace(new PurchasedItem { ProductId = productId, Quantity = quantity });
			return quantity;
		}

		public void Close()
		{
			db.Close();
		}
	}
}
