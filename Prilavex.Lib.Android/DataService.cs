/*
 * Serves routes, route details, POIs, POI types, nodes, favourites, history and accounts to the
 * app. Each read looks in the local database through DataRepository first; when nothing is stored
 * or a refresh is asked for, it calls the web service through WSDescriptor, deserializes the JSON
 * and writes it back inside a transaction. Writes to favourites, favourite POIs, history and
 * accounts change the local database and, when credentials are given, post to the server, and a
 * failed post leaves a FifoRequest in _request. Many public methods first call RepeatRequest to
 * replay that queue, and SaveFifo and ReadFifo store and reload the queue through the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using Prilavex.Lib.Android.JSONDeserializers;
using Prilavex.Model;
using Prilavex.Model.Android;
using Prilavex.Lib.Android.Helpers;
using Newtonsoft.Json;

namespace Prilavex.Lib.Android
{
	/// <summary>
	/// Subclasses supply the database through DataRepository and implement Open and Close;
	/// everything else in the class works only through that repository and the web service.
	/// </summary>
	public abstract class DataService
	{
		#region Members

		// Fifo stackable list in case of a network problem.
		private List<FifoRequest> _request = new List<FifoRequest>();

		#endregion

		/// <summary>
		/// The store every method reads and writes; its SQLConnection carries the
		/// Begin/Commit/Rollback calls wrapped around each batch of inserts.
		/// </summary>
		internal abstract DataRepository DataRepository {get;}

		#region Public abstract methods

		public abstract void Open ();
		public abstract void Close ();

		#endregion
	//-------------------------------------------------------------

		/// <summary>
		/// Get route list.
		/// </summary>
		/// <param name="region">Region.</param>
		/// <param name="date">Date.</param>
		/// <param name="isStandard">If set to <c>true</c> is standard.</param>
		/// <param name="refresh">If set to <c>true</c> refresh.</param>
		public List<Prilavex.Model.Route> GetRouteList(string region = "", DateTime? date = null, bool? isStandard = null, bool refresh = false)
		{
			List<Model.Route> response = new List<Prilavex.Model.Route> ();

			// Try to get route from DB only if there was not a refresh
			if (!refresh)
			{
				// GetRoutes applies the same region and isStandard filter that is used again after
				// the web call, so both paths return the same kind of list.
				response = DataRepository.GetRoutes (region,isStandard);
				// The phone may hold only the routes of the regions opened so far, so all routes are asked anew
				if (string.IsNullOrEmpty (region) || !response.Any(x => x.Local == 0)) {
					refresh = true;
				}
			}

			if(refresh)
			{ // Create parameter for webservice
				// The web service reads its arguments by position (region, date, standard flag),
				// so any missing earlier argument is padded with "0" before a later one is added.
				var parameters = new List<string>();

				// Get from WebService and serialize
				if (!string.IsNullOrEmpty (region)) {
					parameters.Add (region);
				}
				if(date != null && date.HasValue)
				{
					// A date with no region: FillWithDefault adds one "0", so the date lands in
					// the second slot, e.g. ["0", "1700000000"].
					if(parameters.Count == 0)
					{ // Fill with default value
						FillWithDefault(ref parameters ,1);
					}
					// The date is sent as a Unix timestamp string built by
					// DateTimeExtensions.ToUnixTimestamp.
					parameters.Add (DateTimeExtensions.ToUnixTimestamp(date.Value).ToString());
				}
				if(isStandard != null && isStandard.HasValue)
				{
					// Pads to two slots before the flag. For example, region "X" with no date
					// gives ["X"], one "0" is added, then "0" for false: ["X", "0", "0"]. With no
					// region and no date, two zeros are added: ["0", "0", "1"].
					if(parameters.Count < 2)
					{ // Fill with default value for the region and the date not given
						FillWithDefault(ref parameters ,2 - parameters.Count);
					}
					// The flag travels as "1" or "0", never as true/false.
					parameters.Add (isStandard.Value?"1":"0");
				}
				try 
				{
					var ws = new WSRequest("getRouteList",parameters);
					// The positional parameters go out as a GET request, and RouteListDeserializer
					// turns the JSON body into Route objects.
					response = JSONDeserializers.RouteListDeserializer.Deserialize (WSDescriptor.SendGetRequest(ws).JsonString);

					// Save in DB
					DataRepository.SQLConnection.BeginTransaction();
					foreach(var r in response)
					{
						// Only routes whose RouteId is not in the table yet are inserted, so
						// routes already stored keep their own fields, such as IsBought, rather
						// than being overwritten by the server copy.
						if(DataRepository.SQLConnection.Table<Model.Route>().Where(x => x.RouteId == r.RouteId).Count() == 0)
						{
							// When the caller asked for standard routes, each newly stored route
							// is marked Standard 1 and already bought before insertion.
							if(isStandard != null && isStandard.Value)
							{
								r.Standard = 1;
								r.IsBought = true;
							}
							DataRepository.Insert(r);
						}
					}
					DataRepository.SQLConnection.Commit();
					// Get local routes
					response = DataRepository.GetRoutes(region,isStandard);
				}
				catch (Exception e) {
					// Any failure rolls back and returns whatever response held at that moment.
					// That is the server list if deserialization had succeeded, otherwise the
					// stored list, or an empty list when refresh was passed in.
					DataRepository.SQLConnection.Rollback();
				}
				
			}

			return response;
		}

		/// <summary>
		/// Routes with Local 0 only, shortest Distance first, with Title breaking ties;
		/// RepeatRequest runs before the lookup.
		/// </summary>
		public List<Prilavex.Model.Route> GetRouteListByDistance(string region = "", DateTime? date = null, bool? isStandard = null, bool refresh = false)
		{
			RepeatRequest ();
			return GetRouteList (region, date, isStandard, refresh).Where(x => x.Local == 0).OrderBy(x => x.Distance).ThenBy(x => x.Title).ToList();
		}

		/// <summary>
		/// Same filter as GetRouteListByDistance, but ordered by Price, then Title.
		/// </summary>
		public List<Prilavex.Model.Route> GetRouteListByPrice(string region = "", DateTime? date = null, bool? isStandard = null, bool refresh = false)
		{
			RepeatRequest ();
			return GetRouteList (region, date, isStandard, refresh).Where(x => x.Local == 0).OrderBy(x => x.Price).ThenBy(x => x.Title).ToList();
		}

		/// <summary>
		/// Reads the stored detail unless refresh is set. A lookup that throws is logged, and a
		/// null result forces the web call to getRouteDetails. The returned object is the one
		/// fetched from the server, or the stored one when no fetch happened.
		/// </summary>
		public Prilavex.Model.RouteDetail GetRouteDetails(string routeId,bool refresh = false)
		{
			RepeatRequest ();
			RouteDetail response = new RouteDetail ();
			
			// Try to get route from DB only if there was not a refresh
			if (!refresh)
			{
				try {
					response = DataRepository.GetRouteDetail (routeId);
				}
				catch (Exception e) {
					System.Console.WriteLine(e.Message);
				}

				// A lookup that threw leaves response as the fresh empty RouteDetail, not null, so
				// it is returned without a web call.
				if (response == null) {
					refresh = true;
				}
			}

			if (refresh) {
				try {
					// Get from WebService and serialize
					// Create parameter for webservice
					var parameters = new List<string> ();
					parameters.Add (routeId.ToString ());
					var ws = new WSRequest ("getRouteDetails", parameters);
					response = JSONDeserializers.RouteDetailsDeserializer.Deserialize (WSDescriptor.SendGetRequest (ws).JsonString);
				
					// The detail is stored only once per routeId; a second refresh returns the
					// server copy without touching the stored row.
					if (DataRepository.SQLConnection.Table<Model.RouteDetailSQL> ().Where (x => x.RouteId == routeId).Count () == 0) {
						DataRepository.SQLConnection.BeginTransaction ();
						var r = DataRepository.SQLConnection.Table<Model.Route> ().FirstOrDefault (x => x.RouteId == routeId);
						// The detail is saved only when its Route row exists, and it takes that
						// row's IsBought so that a purchase made on the phone is kept; otherwise
						// it is returned unsaved.
						if (r != null) {
							response.IsBought = r.IsBought;
							DataRepository.Insert (response);
						}
						DataRepository.SQLConnection.Commit ();
					}
				}
				catch (Exception e) {
					// On failure the method returns either the deserialized detail or the empty or
					// stored one, depending on where the exception arose.
					DataRepository.SQLConnection.Rollback ();
				}
			}
			
			RouteDetail t = DataRepository.GetRouteDetail (routeId);
			return response;
		}

		/// <summary>
		/// Marks the route as bought in the database, then returns its detail through the cached
		/// path, so RepeatRequest runs twice in one call.
		/// </summary>
		public RouteDetail BuyRoute (string routeId)
		{
			RepeatRequest ();
			DataRepository.BuyRoute (routeId);
			return GetRouteDetails (routeId, false);
		}
		
		/// <summary>
		/// Get all POI type.
		/// </summary>
		/// <param name="refresh">If set to <c>true</c> refresh.</param>
		public List<Prilavex.Model.PoiType> GetPoiTypes (bool refresh = false)
		{
			RepeatRequest ();

			List<PoiType> response = new List<PoiType>();
			
			try {
				// Try to get POI types from DB only if there was not a refresh
				if (!refresh) {
					response = DataRepository.GetPoiType ();
					if (response.Count == 0) {
						refresh = true;
					}
				}
				
				if (refresh) {
					// Get from WebService and serialize
					var ws = new WSRequest ("getPoiTypes");
					response = JSONDeserializers.SimpleDeserializer<PoiType>.DeserializeToList(WSDescriptor.SendGetRequest (ws).JsonString);
					
					// Save in DB
					DataRepository.SQLConnection.BeginTransaction ();
					foreach (PoiType poi in response) {
						// No duplicate check here, unlike routes; this path is reached only when
						// the table was empty or the caller forced a refresh.
						DataRepository.Insert (poi);					
					}
					DataRepository.SQLConnection.Commit ();
					
					// Get local POI types
					response = DataRepository.GetPoiType ();
				}
			} catch (Exception e) {
				DataRepository.SQLConnection.Rollback ();
			}

			return response;
		}

		/// <summary>
		/// Same cache-then-server pattern as GetPoiTypes. Because response starts as null, a forced
		/// refresh that fails before deserializing returns null rather than an empty list.
		/// </summary>
		public List<RouteNodes> GetRouteNodes (bool refresh = false)
		{
			RepeatRequest ();
			
			List<RouteNodes> response = null;
			
			try {
				// Try to get route nodes from DB only if there was not a refresh
				if (!refresh) {
					response = DataRepository.GetRouteNodes ();
					if (response.Count == 0) {
						refresh = true;
					}
				}
				
				if (refresh) {
					// Get from WebService and serialize
					var ws = new WSRequest ("getRouteNodes");
					response = JSONDeserializers.RouteNodesDeserializer.DeserializeRouteNodes (WSDescriptor.SendGetRequest (ws).JsonString);
					
					// Save in DB
					DataRepository.SQLConnection.BeginTransaction ();
					foreach (RouteNodes node in response) {
						DataRepository.Insert (node);
					}
					DataRepository.SQLConnection.Commit ();
					
					// Get local route nodes
					response = DataRepository.GetRouteNodes ();
				}
			} catch (Exception e) {
				DataRepository.SQLConnection.Rollback ();
			}
			
			return response;
		}

		/// <summary>
		/// Gets the favourites.
		/// </summary>
		/// <returns>The favourites.</returns>
		/// <param name="email">Email.</param>
		/// <param name="password">Password.</param>
		/// <param name="refresh">If set to <c>true</c> refresh.</param>
		public List<Favourite> GetFavourites (string email, string password, bool refresh = false)
		{
			RepeatRequest ();

			List<Favourite> response = new List<Favourite>();
			
			try {
				// Try to get Favourites from DB only if there was not a refresh
				if (!refresh) {
					response = DataRepository.GetFavorities ();
					if (response.Count == 0) {
						refresh = true;
					}
				}
				
				if (refresh) {
					// Get from WebService and serialize
					var ws = new WSRequest ("getFavourites");
					var poststring = "email=" + WebUtility.UrlEncode (email) + "&password=" + WebUtility.UrlEncode (password);
					var json = WSDescriptor.SendPostRequest (ws, poststring).JsonString;
					var arrayString = JSONDeserializers.SimpleDeserializer<string>.DeserializeArray (json);

					// A null array, for example an answer the deserializer cannot read as strings,
					// stores nothing and leaves the existing favourites as they are.
					if(arrayString != null)
					{
						// Save in DB
						DataRepository.SQLConnection.BeginTransaction ();

						foreach (string i in arrayString) 
						{
							Favourite item = new Favourite{RouteId = i, Date = DateTime.Today.ToShortDateString()};
							DataRepository.Insert (item);
							// The row is read back by RouteId to learn the Id the database gave
							// it, and Position takes that Id. For example, ids 5, 6 and 7 get
							// positions 5, 6 and 7, so the server order becomes the starting
							// order.
							var favorite = DataRepository.SQLConnection.Table<Favourite>().FirstOrDefault(x => x.RouteId == i);
							favorite.Position = favorite.Id;
							DataRepository.SQLConnection.Update(favorite);
						}

						DataRepository.SQLConnection.Commit ();
					}
				}				
			} catch (Exception e) {
				DataRepository.SQLConnection.Rollback ();
			}
			response = DataRepository.GetFavorities ();
			return response;
		}

		/// <summary>
		/// Loads HistoryElements from the database, or from a getHistory post when there are none
		/// or refresh is set, then pairs each with its stored Route. The pairs are built from the
		/// list just loaded or fetched, not from a second database read, and an empty list is
		/// returned on failure.
		/// </summary>
		public List<HistoryElementDetails> GetHistory (string email, string password, bool refresh = false)
		{
			RepeatRequest ();

			List<HistoryElement> list = null;
			List<HistoryElementDetails> result = new List<HistoryElementDetails> ();

			try {
				// Try to get history from DB only if there was not a refresh
				if (!refresh) {
					list = DataRepository.GetHistory ();
					if (list.Count == 0) {
						refresh = true;
					}
				}
				
				if (refresh) {
					// Get from WebService and serialize
					var ws = new WSRequest ("getHistory");
					var poststring = "email=" + WebUtility.UrlEncode (email) + "&password=" + WebUtility.UrlEncode (password);
					var json = WSDescriptor.SendPostRequest (ws, poststring).JsonString;
					list = JSONDeserializers.SimpleDeserializer<HistoryElement>.DeserializeArray (json);
					
					// A null array from the server skips saving and also skips the pairing below,
					// so the result stays empty.
					if(list != null)
					{
						// Save in DB
						DataRepository.SQLConnection.BeginTransaction ();
						foreach (HistoryElement h in list) {
							DataRepository.Insert(h);		
						}
						DataRepository.SQLConnection.Commit ();
					}
				}				
				
				if(list != null && list.Count > 0)
				{
					foreach(HistoryElement h in list)
					{
						// Entries whose route is not stored on the phone are dropped, because
						// HistoryElementDetails carries the Route object itself.
						var route = DataRepository.GetRouteById(h.RouteId);
						if(route == null)
						{
							continue;
						}
						result.Add(new HistoryElementDetails{
							Id = h.Id,
							RouteId = h.RouteId,
							Timestamp = h.Timestamp,
							Route = route
						});
					}
				}
			} catch (Exception e) {
				DataRepository.SQLConnection.Rollback ();
			}
			return result;
		}

		/// <summary>
		/// Works like GetFavourites, but the server answers integer POI ids, read with
		/// SimpleDeserializer&lt;int&gt;.Deserialize. Whatever happens in the try block, the
		/// returned list is the detailed favourite list read from the database.
		/// </summary>
		public List<FavouritePoiDetail> GetFavouritePOI (string email, string password, bool refresh = false)
		{
			RepeatRequest ();

			try {
				// Try to get Favourites from DB only if there was not a refresh
				if (!refresh) {
					var list = DataRepository.PoiFavorite ();
					if (list.Count == 0) {
						refresh = true;
					}
				}
				
				if (refresh) {
					// Get from WebService and serialize
					var ws = new WSRequest ("getFavouritePOIs");
					var poststring = "email=" + WebUtility.UrlEncode (email) + "&password=" + WebUtility.UrlEncode (password);
					var json = WSDescriptor.SendPostRequest (ws, poststring).JsonString;
					// Each id becomes a POIFavourite dated today, and Position is copied from the
					// Id the database assigns, as in GetFavourites.
					var arrayInt = JSONDeserializers.SimpleDeserializer<int>.Deserialize (json);
					
					if(arrayInt != null)
					{
						// Save in DB
						DataRepository.SQLConnection.BeginTransaction ();
						foreach (int i in arrayInt) {
							POIFavourite item = new POIFavourite{PoiID = i, Date = DateTime.Today.ToShortDateString()};
							DataRepository.Insert (item);
							var favorite = DataRepository.SQLConnection.Table<POIFavourite>().FirstOrDefault(x => x.PoiID == i);
							favorite.Position = favorite.Id;
							DataRepository.SQLConnection.Update(favorite);
						}
						DataRepository.SQLConnection.Commit ();
					}
				}				
			} catch (Exception e) {
				DataRepository.SQLConnection.Rollback ();
			}
			return DataRepository.GetPOIFavorities ();
		}

		/// <summary>
		/// Stores the new position of a favourite route locally only; no server call is made and
		/// errors are ignored.
		/// </summary>
		public void UpdateFavouritePosition(FavouriteDetail route)
		{
			RepeatRequest ();
			try {
				DataRepository.UpdateFavoritiesPosition(route);
			}
			catch (Exception e) {		
			}
		}

		/// <summary>
		/// The POI overload of the position update; it is also local only and silent on error.
		/// </summary>
		public void UpdateFavouritePosition(FavouritePoiDetail poi)
		{
			RepeatRequest ();
			try {
				DataRepository.UpdatePoiFavoritePosition(poi);
			}
			catch (Exception e) {		
			}
		}

		/// <summary>
		/// Removes one favourite POI. Without credentials only the local row goes; with them, the
		/// remaining ids are posted to setFavouritePOIs first. The local row is removed whether the
		/// server answers OK, something else, or throws ResponseException. An id that is not a
		/// favourite changes nothing and returns null, as does the local-only path.
		/// </summary>
		public SetMethodsResponse RemoveFavoritePOI(string email, string password, int id)
		{
			RepeatRequest ();
			SetMethodsResponse response = null;
			POIFavourite f = null;
			var favorites = new List<Model.POIFavourite> ();
			try {
				favorites = DataRepository.PoiFavorite();

				var sb = new StringBuilder();
				// Collects every other favourite's POI id with a trailing comma and keeps the one
				// to delete in f. For example, favourites 3, 8 and 12 with id 8 give "3,12,".
				foreach(var fav in favorites)
				{
					if(fav.PoiID != id)
					{
						sb.Append(fav.PoiID);
						sb.Append(",");
					}
					else {
						f = fav;
					}
				}
				
				if(f != null)
				{
					if (string.IsNullOrEmpty (email) || string.IsNullOrEmpty (password)) {
						DataRepository.SQLConnection.BeginTransaction ();
						DataRepository.Remove(f);
						DataRepository.SQLConnection.Commit ();
					} 
					else {
						var ids = sb.ToString();
						// Trims the trailing comma: "3,12," becomes "3,12". Removing the last
						// favourite leaves an empty string, which is still posted.
						if(ids.Length > 0)
						{
							ids = ids.Remove (ids.Length - 1);
						}
						
						var ws = new WSRequest ("setFavouritePOIs");
						var poststring = "setFavouritePOIs=" + WebUtility.UrlEncode (ids) + "&email=" + WebUtility.UrlEncode (email) + "&password=" + WebUtility.UrlEncode (password);
						var jsonResponse = WSDescriptor.SendPostRequest (ws, poststring).JsonString;
						response = JSONDeserializers.SimpleDeserializer<SetMethodsResponse>.DeserializeToObject (jsonResponse);
						
						// Any Status other than OK queues a setFavouritePois entry holding only
						// the credentials. On replay, FavoritePoiRequest rebuilds the id list from
						// the database, so one entry covers any number of failed edits.
						if(response.Status != "OK")
						{
							// Save request in a stackable fifo in case of network problem
							if(_request.FirstOrDefault (x => x.Type == RequestType.setFavouritePois.ToString ()) == null)
							{
								_request.Add(new FifoRequest{
									Type = RequestType.setFavouritePois.ToString(),
									Login = email,
									Password = password
								});
							}
						}
						
						DataRepository.SQLConnection.BeginTransaction ();
						
						// Removed locally even when the server refused, so the phone's list stays
						// ahead and the queued request later sends that newer list.
						DataRepository.Remove(f);
						
						DataRepository.SQLConnection.Commit ();
					}
					favorites = DataRepository.PoiFavorite ();
				}
			}
			catch (ResponseException e) {
				if(f != null)
				{
					DataRepository.SQLConnection.BeginTransaction ();
					
					DataRepository.Remove(f);
					
					DataRepository.SQLConnection.Commit ();

					// Save request in a stackable fifo in case of network problem
					if(_request.FirstOrDefault (x => x.Type == RequestType.setFavouritePois.ToString ()) == null)
					{
						_request.Add(new FifoRequest{
							Type = RequestType.setFavouritePois.ToString(),
							Login = email,
							Password = password
						});
					}
				}
				
			}
			catch (Exception e) {
				DataRepository.SQLConnection.Rollback ();
			}
			return response;
		}

		/// <summary>
		/// A local lookup only; an error rolls back and reports false.
		/// </summary>
		public bool IsFavoritePOI(int poiid)
		{
			RepeatRequest ();
			bool isFavorite = false;

			try {
				isFavorite = DataRepository.IsFavoritePOI(poiid);
			} catch (Exception e) {
				DataRepository.SQLConnection.Rollback ();
			}
			return isFavorite;
		}

		/// <summary>
		/// Adds one favourite POI if it is not one already; otherwise it returns null and sends
		/// nothing. With credentials, the full list including the new id is posted, and the row is
		/// inserted locally whether the server agrees or not, with Position set to the new row's
		/// Id.
		/// </summary>
		public SetMethodsResponse SetFavouritePOIs(string email, string password, int poiId)
		{
			RepeatRequest ();
			SetMethodsResponse response = null;
			
			try {
				if(!DataRepository.IsFavoritePOI(poiId))
				{
					if(string.IsNullOrEmpty(email) || string.IsNullOrEmpty(password))
					{
						DataRepository.SQLConnection.BeginTransaction();
						
						// The row is read back by PoiID after insertion because the Id is assigned
						// by the database, and Position is then set from it.
						DataRepository.SQLConnection.Insert(new POIFavourite{PoiID=poiId, Date=DateTime.Today.ToShortDateString()});
						var favorite = DataRepository.SQLConnection.Table<POIFavourite>().FirstOrDefault(x => x.PoiID == poiId);
						favorite.Position = favorite.Id;
						DataRepository.SQLConnection.Update(favorite);
						
						DataRepository.SQLConnection.Commit();
					}
					else {
						
						var list = DataRepository.PoiFavorite();
						var sb = new StringBuilder();
						foreach(var i in list)
						{
							sb.Append(i.PoiID);
							sb.Append(",");
						}
						// The new id is appended after the stored ones. For example, stored 3 and
						// 12 plus 8 give "3,12,8,", and since the string always ends in a comma
						// here, dropping one character gives "3,12,8".
						sb.Append(poiId);
						sb.Append(",");
						var ids = sb.ToString();
						ids = ids.Remove(ids.Length-1);
						
						var ws = new WSRequest ("setFavouritePOIs");
						var poststring = "setFavouritePOIs=" + WebUtility.UrlEncode (ids) + "&email=" + WebUtility.UrlEncode (email) + "&password=" + WebUtility.UrlEncode (password);
						var jsonResponse = WSDescriptor.SendPostRequest (ws, poststring).JsonString;
						response = JSONDeserializers.SimpleDeserializer<SetMethodsResponse>.DeserializeToObject (jsonResponse);
						
						// A non-OK answer queues one setFavouritePois entry unless one is already
						// waiting; the local insert below happens either way.
						if(response.Status != "OK")
						{
							// Save request in a stackable fifo in case of network problem
							if(_request.FirstOrDefault (x => x.Type == RequestType.setFavouritePois.ToString ()) == null)
							{
								_request.Add(new FifoRequest{
									Type = RequestType.setFavouritePois.ToString(),
									Login = email,
									Password = password
								});
							}
						}
						
						DataRepository.SQLConnection.BeginTransaction();
						
						DataRepository.SQLConnection.Insert(new POIFavourite{PoiID=poiId, Date=DateTime.Today.ToShortDateString()});
						var favorite = DataRepository.SQLConnection.Table<POIFavourite>().FirstOrDefault(x => x.PoiID == poiId);
						favorite.Position = favorite.Id;
						DataRepository.SQLConnection.Update(favorite);
						
						DataRepository.SQLConnection.Commit();
					}
				}
			}
			catch (ResponseException e) {
				// This re-checks before inserting, because the exception may have come after the
				// row was already written.
				if(!DataRepository.IsFavoritePOI (poiId))
				{
					DataRepository.SQLConnection.BeginTransaction();
					
					DataRepository.SQLConnection.Insert(new POIFavourite{PoiID=poiId, Date=DateTime.Today.ToShortDateString()});
					var favorite = DataRepository.SQLConnection.Table<POIFavourite>().FirstOrDefault(x => x.PoiID == poiId);
					favorite.Position = favorite.Id;
					DataRepository.SQLConnection.Update(favorite);
					
					DataRepository.SQLConnection.Commit();
					
					// Save request in a stackable fifo in case of network problem
					if(_request.FirstOrDefault (x => x.Type == RequestType.setFavouritePois.ToString ()) == null)
					{
						_request.Add(new FifoRequest{
							Type = RequestType.setFavouritePois.ToString(),
							Login = email,
							Password = password
						});
					}
				}
			}
			catch (Exception e) {
				DataRepository.SQLConnection.Rollback ();
			}
			return response;
		}

		/// <summary>
		/// A local check only; it reports false when the lookup throws.
		/// </summary>
		public bool IsFavorite(string routeid)
		{
			RepeatRequest ();
			bool isFavorite = false;
			
			try {
				isFavorite =DataRepository.IsFavourite(routeid);
			} catch (Exception e) {
				DataRepository.SQLConnection.Rollback ();
			}
			return isFavorite;
		}
		/// <summary>
		/// The route counterpart of SetFavouritePOIs. A routeId that does not parse as an integer
		/// is stored locally and never posted, even when credentials are given; an id that is
		/// already a favourite does nothing and returns null.
		/// </summary>
		public SetMethodsResponse SetFavourites(string email, string password, string routeId)
		{
			RepeatRequest ();
			SetMethodsResponse response = null;
			int id = 0;

			try {
				if(!DataRepository.IsFavourite(routeId))
				{
					if(string.IsNullOrEmpty(email) || string.IsNullOrEmpty(password) || !int.TryParse(routeId, out id))
					{
						DataRepository.SQLConnection.BeginTransaction();
						
						DataRepository.SQLConnection.Insert(new Favourite{RouteId=routeId, Date=DateTime.Today.ToShortDateString()});
						var favorite = DataRepository.SQLConnection.Table<Favourite>().FirstOrDefault(x => x.RouteId == routeId);
						favorite.Position = favorite.Id;
						DataRepository.SQLConnection.Update(favorite);
						
						DataRepository.SQLConnection.Commit();
					}
					else {
						
						// Builds the list from all stored favourites plus the new routeId. For
						// example, stored "4" and "9" plus "7" give "4,9,7" after the final comma
						// is trimmed.
						var list = DataRepository.GetFavorities();
						var sb = new StringBuilder();
						foreach(var i in list)
						{
							sb.Append(i.RouteId);
							sb.Append(",");
						}
						sb.Append(routeId);
						sb.Append(",");
						var ids = sb.ToString();
						ids = ids.Remove(ids.Length-1);
						
						var ws = new WSRequest ("setFavourites");
						var poststring = "setFavourites=" + WebUtility.UrlEncode (ids) + "&email=" + WebUtility.UrlEncode (email) + "&password=" + WebUtility.UrlEncode (password);
						var jsonResponse = WSDescriptor.SendPostRequest (ws, poststring).JsonString;
						response = JSONDeserializers.SimpleDeserializer<SetMethodsResponse>.DeserializeToObject (jsonResponse);
						
						// A non-OK answer queues a single setFavourites entry; FavoriteRequest
						// later posts the full stored list with those credentials.
						if(response.Status != "OK")
						{
							// Save request in a stackable fifo in case of network problem
							if(_request.FirstOrDefault (x => x.Type == RequestType.setFavourites.ToString ()) == null)
							{
								_request.Add(new FifoRequest{
									Type = RequestType.setFavourites.ToString(),
									Login = email,
									Password = password
								});
							}
						}

						DataRepository.SQLConnection.BeginTransaction();
						
						DataRepository.SQLConnection.Insert(new Favourite{RouteId=routeId, Date=DateTime.Today.ToShortDateString()});
						var favorite = DataRepository.SQLConnection.Table<Favourite>().FirstOrDefault(x => x.RouteId == routeId);
						favorite.Position = favorite.Id;
						DataRepository.SQLConnection.Update(favorite);
						
						DataRepository.SQLConnection.Commit();
					}
				}
			}
			catch (ResponseException e) {
				// On ResponseException the favourite is still inserted locally, if it is not there
				// yet, and the list sync is queued.
				if(!DataRepository.IsFavourite (routeId))
				{
					DataRepository.SQLConnection.BeginTransaction();
					
					DataRepository.SQLConnection.Insert(new Favourite{RouteId=routeId, Date=DateTime.Today.ToShortDateString()});
					var favorite = DataRepository.SQLConnection.Table<Favourite>().FirstOrDefault(x => x.RouteId == routeId);
					favorite.Position = favorite.Id;
					DataRepository.SQLConnection.Update(favorite);
					
					DataRepository.SQLConnection.Commit();

					// Save request in a stackable fifo in case of network problem
					if(_request.FirstOrDefault (x => x.Type == RequestType.setFavourites.ToString ()) == null)
					{
						_request.Add(new FifoRequest{
							Type = RequestType.setFavourites.ToString(),
							Login = email,
							Password = password
						});
					}
				}
			}
			catch (Exception e) {
				DataRepository.SQLConnection.Rollback ();
			}
			return response;
		}
		/// <summary>
		/// Removes one favourite route. Without credentials, or with a routeId that is not an
		/// integer, only the local row is deleted; otherwise the remaining ids are posted to
		/// setFavourites first. It returns null when the route was not a favourite or no post was
		/// made.
		/// </summary>
		public SetMethodsResponse RemoveFavorite(string email, string password, string id)
		{
			RepeatRequest ();
			SetMethodsResponse response = null;
			Favourite f = null;
			int intid = 0;
			var favorites = new List<Model.Favourite>();
			try {
				favorites = DataRepository.GetFavorities();

				var sb = new StringBuilder();
				// Every favourite except id goes into the comma list, and the matching one is kept
				// in f for deletion.
				foreach(var fav in favorites)
				{
					if(fav.RouteId != id)
					{
						sb.Append(fav.RouteId);
						sb.Append(",");
					}
					else {
						f = fav;
					}
				}
				
				if(f != null)
				{
					if (string.IsNullOrEmpty (email) || string.IsNullOrEmpty (password) || !int.TryParse (id, out intid)) {
						DataRepository.SQLConnection.BeginTransaction ();
						DataRepository.Remove(f);
						DataRepository.SQLConnection.Commit ();
					} 
					else {
						var ids = sb.ToString();
						if(ids.Length > 0)
						{
							ids = ids.Remove (ids.Length - 1);
						}
						
						var ws = new WSRequest ("setFavourites");
						var poststring = "setFavourites=" + WebUtility.UrlEncode (ids) + "&email=" + WebUtility.UrlEncode (email) + "&password=" + WebUtility.UrlEncode (password);
						var jsonResponse = WSDescriptor.SendPostRequest (ws, poststring).JsonString;
						response = JSONDeserializers.SimpleDeserializer<SetMethodsResponse>.DeserializeToObject (jsonResponse);
						
						// The local row is deleted after this check whatever the status; a non-OK
						// answer only adds the queue entry.
						if(response.Status != "OK")
						{
							// Save request in a stackable fifo in case of network problem
							if(_request.FirstOrDefault (x => x.Type == RequestType.setFavourites.ToString ()) == null)
							{
								_request.Add(new FifoRequest{
									Type = RequestType.setFavourites.ToString(),
									Login = email,
									Password = password
								});
							}
						}
						
						DataRepository.SQLConnection.BeginTransaction ();
						
						DataRepository.Remove(f);
						
						DataRepository.SQLConnection.Commit ();

						favorites = DataRepository.GetFavorities();
					}
				}
			}
			catch (ResponseException e) {
				// If the post throws ResponseException, the row is removed locally and a
				// setFavourites entry is queued, once per type.
				if(f != null)
				{
					DataRepository.SQLConnection.BeginTransaction ();
					
					DataRepository.Remove(f);
					
					DataRepository.SQLConnection.Commit ();

					// Save request in a stackable fifo in case of network problem
					if(_request.FirstOrDefault (x => x.Type == RequestType.setFavourites.ToString ()) == null)
					{
						_request.Add(new FifoRequest{
							Type = RequestType.setFavourites.ToString(),
							Login = email,
							Password = password
						});
					}
				}
				
			}
			catch (Exception e) {
				DataRepository.SQLConnection.Rollback ();
			}
			return response;
		}

		/// <summary>
		/// Records that a route was viewed. The stored history list is updated in memory, with a
		/// new entry appended or the existing entry's Timestamp replaced, then serialized whole
		/// with JsonConvert and posted to setHistory. Without credentials, or with a routeId that
		/// is not an integer, only the local insert or update happens.
		/// </summary>
		public SetMethodsResponse SetHistory(string email, string password, HistoryElement history)
		{
			RepeatRequest ();
			SetMethodsResponse response = null;
			HistoryElement h = null;
			List<HistoryElement> list = null;
			int intRouteId = 0;
			try {
				list = DataRepository.GetHistory();
				// IsHistory returns the stored entry for this route, or null when the route has no
				// history yet; that choice decides between insert and update everywhere below.
				h = DataRepository.IsHistory(history.RouteId);

				if(h == null)
				{
					list.Add(history);
				}
				else {
					// A repeated route keeps its single row; only its Timestamp moves to the new
					// visit.
					h.Timestamp = history.Timestamp;
				}
				if (string.IsNullOrEmpty (email) || string.IsNullOrEmpty (password) || !int.TryParse (history.RouteId, out intRouteId)) {
					DataRepository.SQLConnection.BeginTransaction ();
					if(h == null)
					{
						DataRepository.SQLConnection.Insert(history);
					}
					else {
						DataRepository.UpdateHistory(h);
					}
					DataRepository.SQLConnection.Commit ();
				} 
				else {
					// The server receives the whole history as JSON, not just this entry, so each
					// call replaces the server list with the phone's.
					var json = JsonConvert.SerializeObject(list);
					
					var ws = new WSRequest ("setHistory");
					var poststring = "setHistory=" + WebUtility.UrlEncode (json) + "&email=" + WebUtility.UrlEncode (email) + "&password=" + WebUtility.UrlEncode (password);
					var jsonResponse = WSDescriptor.SendPostRequest (ws, poststring).JsonString;
					response = JSONDeserializers.SimpleDeserializer<SetMethodsResponse>.DeserializeToObject (jsonResponse);
					
					if(response.Status != "OK")
					{
						// Save request in a stackable fifo in case of network problem
						if(_request.FirstOrDefault (x => x.Type == RequestType.setHistory.ToString ()) == null)
						{
							_request.Add(new FifoRequest{
								Type = RequestType.setHistory.ToString(),
								Login = email,
								Password = password
							});
						}
					}
					
					DataRepository.SQLConnection.BeginTransaction ();
					
					if(h == null)
					{
						DataRepository.SQLConnection.Insert(history);
					}
					else {
						DataRepository.UpdateHistory(h);
					}
					
					DataRepository.SQLConnection.Commit ();
				}
			}
			catch (ResponseException e) {
				// When the post throws ResponseException, the local insert or update still
				// happens, and the history sync is queued for RepeatRequest.
				DataRepository.SQLConnection.BeginTransaction ();
				
				if(h == null)
				{
					DataRepository.SQLConnection.Insert(history);
				}
				else {
					DataRepository.UpdateHistory(h);
				}
				
				DataRepository.SQLConnection.Commit ();

				// Save request in a stackable fifo in case of network problem
				if(_request.FirstOrDefault (x => x.Type == RequestType.setHistory.ToString ()) == null)
				{
					_request.Add(new FifoRequest{
						Type = RequestType.setHistory.ToString(),
						Login = email,
						Password = password
					});
				}
			}
			catch (Exception e) {
				DataRepository.SQLConnection.Rollback ();
			}
			return response;
		}
		
		/// <summary>
		/// Deletes the history entry for route id. With credentials and an integer id, the list
		/// without that entry is posted first. Nothing happens when the route has no history, and
		/// response stays null on the local-only path.
		/// </summary>
		public SetMethodsResponse RemoveHistory(string email, string password, string id)
		{
			RepeatRequest ();
			SetMethodsResponse response = null;
			HistoryElement h = null;
			int intId = 0;
			List<HistoryElement> list = null;
			try {
				
				list = DataRepository.GetHistory();

				h = list.FirstOrDefault(x => x.RouteId == id);

				if (h != null) {
					if (string.IsNullOrEmpty (email) || string.IsNullOrEmpty (password) || !int.TryParse (id, out intId)) {
						DataRepository.SQLConnection.BeginTransaction ();
						DataRepository.Remove(h);
						DataRepository.SQLConnection.Commit ();
					} 
					else {
						// The entry is taken out of the in-memory list before serializing, so the
						// server receives the history as it will be after deletion.
						list.Remove(h);
						var json = JsonConvert.SerializeObject(list);
						
						var ws = new WSRequest ("setHistory");
						var poststring = "setHistory=" + WebUtility.UrlEncode (json) + "&email=" + WebUtility.UrlEncode (email) + "&password=" + WebUtility.UrlEncode (password);
						var jsonResponse = WSDescriptor.SendPostRequest (ws, poststring).JsonString;
						response = JSONDeserializers.SimpleDeserializer<SetMethodsResponse>.DeserializeToObject (jsonResponse);
						
						if(response.Status != "OK")
						{
							// Save request in a stackable fifo in case of network problem
							if(_request.FirstOrDefault (x => x.Type == RequestType.setHistory.ToString ()) == null)
							{
								_request.Add(new FifoRequest{
									Type = RequestType.setHistory.ToString(),
									Login = email,
									Password = password
								});
							}
						}
						
						DataRepository.SQLConnection.BeginTransaction ();
						
						DataRepository.Remove(h);
						
						DataRepository.SQLConnection.Commit ();
					}
				}
			}
			catch (ResponseException e) {
				DataRepository.SQLConnection.BeginTransaction ();
				
				DataRepository.Remove(h);
				
				DataRepository.SQLConnection.Commit ();

				// Save request in a stackable fifo in case of network problem
				if(_request.FirstOrDefault (x => x.Type == RequestType.setHistory.ToString ()) == null)
				{
					_request.Add(new FifoRequest{
						Type = RequestType.setHistory.ToString(),
						Login = email,
						Password = password
					});
				}
			}
			catch (Exception e) {
				DataRepository.SQLConnection.Rollback ();
			}
			return response;

		}

		#region Account

		/// <summary>
		/// Gets the account.
		/// </summary>
		/// <returns>The account.</returns>
		/// <param name="email">Email.</param>
		/// <param name="password">Password.</param>
		public LorsavexAccount GetAccount(string email, string password)
		{
			RepeatRequest ();
			LorsavexAccount response = null;
			
			try {
				response = DataRepository.GetAccount (email,password);

				if(response == null)
				{
					var ws = new WSRequest ("getAccount");
					var poststring = "getAccount=true&email=" + WebUtility.UrlEncode (email) + "&password=" + WebUtility.UrlEncode (password);
					var json = WSDescriptor.SendPostRequest (ws, poststring).JsonString;
					response = Helpers.JSONDeserializers.LorsavexDeserializer.Deserialize (json);
					if(response.Email != null)
					{
						response.Password = password;
					}

					DataRepository.SQLConnection.BeginTransaction ();
					DataRepository.Insert(response);
					DataRepository.SQLConnection.Commit ();
				}

			} catch (Exception e) {
				DataRepository.SQLConnection.Rollback ();
			}
			return response;
		}

		/// <summary>
		/// Fetches the neighbours of a route node. Because response is still null at the first
		/// check, refresh is always set, so every call goes to getAdjacentRouteNodes. Nodes whose
		/// NodeID is not stored yet are saved with routeNodeId. The server list is returned, or
		/// null after a failure.
		/// </summary>
		public List<AdjacentNode> GetAdjacentRouteNodes (string routeNodeId,bool refresh = false)
		{
			RepeatRequest ();
			List<AdjacentNode> response = null;
			
			try {
				if (!refresh && response == null) {
					refresh = true;
				}
				
				if (refresh) {
					// Create parameter for webservice
					var parameters = new List<string>();
					parameters.Add(routeNodeId.ToString());
					// Get from WebService and serialize
					var ws = new WSRequest ("getAdjacentRouteNodes",parameters);
					var json = WSDescriptor.SendGetRequest (ws).JsonString;
					response = JSONDeserializers.AdjacentNodeDeserializer.Deserialize (json);
					
					// Save in DB
					DataRepository.SQLConnection.BeginTransaction ();
					foreach(var n in response)
					{
						if(DataRepository.SQLConnection.Table<AdjacentNodeSQL>().Where(x => x.NodeID == n.NodeID ).Count() == 0)
						{
							// The node is stored with the id of the node it was asked for, which
							// the server item may not carry.
							DataRepository.Insert(n,routeNodeId);	
						}
					}
					DataRepository.SQLConnection.Commit ();
				}
			} catch (Exception e) {
				DataRepository.SQLConnection.Rollback ();
			}
			return response;
		}

		/// <summary>
		/// Creates the account.
		/// </summary>
		/// <returns>The account.</returns>
		/// <param name="email">Email.</param>
		/// <param name="password">Password.</param>
		/// <param name="newsletter">If set to <c>true</c> newsletter.</param>
		public AccountResponse CreateAccount(string email, string password,bool newsletter, string name, string firstname)
		{
			RepeatRequest ();
			AccountResponse response = new AccountResponse ();
			// Declared before the try block so the ResponseException handler can queue the same
			// body that was attempted.
			string poststring = string.Empty;

			try {

				var ws = new WSRequest ("createAccount");
				poststring = "createAccount=true&email=" + WebUtility.UrlEncode (email) + "&password=" + WebUtility.UrlEncode (password) + "&newsletter=" + (newsletter?"1":"0") + "&name=" + WebUtility.UrlEncode (name) + "&firstname=" + WebUtility.UrlEncode (firstname);
				var json = WSDescriptor.SendPostRequest (ws, poststring).JsonString;
				response = JSONDeserializers.SimpleDeserializer<AccountResponse>.DeserializeToObject (json);

				if(!string.IsNullOrEmpty (response.Error))
				{
					// The server refused the account (e.g. USEREXISTS): it is neither saved nor sent again
					return response;
				}
				// createAccount entries are not de-duplicated: each call that fails this way adds
				// its own body to the queue.
				if(response.Result != "OK")
				{
					// Save request in a stackable fifo in case of network problem
					// Account creation is send as a string, a sender is not waiting one.
					_request.Add(new FifoRequest{
						Type = RequestType.createAccount.ToString(),
						Body = poststring
					});
				}

				// Save account
				var newAccount = new LorsavexAccount {
					UserID = response.UserId,
					Password = password,
					Newsletter = newsletter,
					Name = name,
					FirstName = firstname,
					Email = email
				};

				DataRepository.SQLConnection.BeginTransaction ();
				DataRepository.Insert(newAccount);
				DataRepository.SQLConnection.Commit ();
			}
			catch (ResponseException e) {
				// Server not responding
				var newAccount = new LorsavexAccount {
					UserID = response.UserId,
					Password = password,
					Newsletter = newsletter,
					Name = name,
					FirstName = firstname,
					Email = email
				};
				
				DataRepository.SQLConnection.BeginTransaction ();
				DataRepository.Insert(newAccount);
				DataRepository.SQLConnection.Commit ();

				// Save request in a stackable fifo in case of network problem
				_request.Add(new FifoRequest{
					Type = RequestType.createAccount.ToString(),
					Body = poststring
				});
			
			}
			catch (Exception e) {
				DataRepository.SQLConnection.Rollback ();
			}
			return response;
		}

		/// <summary>
		/// Modifies the account.
		/// </summary>
		/// <returns>The account.</returns>
		/// <param name="id">Identifier.</param>
		/// <param name="email">Email.</param>
		/// <param name="password">Password.</param>
		/// <param name="newsletter">If set to <c>true</c> newsletter.</param>
		/// <param name="newPassword">New password.</param>
		public AccountResponse ModifyAccount(int id, string email, string password,bool newsletter, string newPassword = "")
		{
			RepeatRequest ();
			AccountResponse response = new AccountResponse ();
			LorsavexAccount account = null;
			string poststring = string.Empty;

			try {
				// The account is loaded before the post, so the ResponseException handler can
				// update it locally.
				account = DataRepository.GetAccount(id);

				var parameters = new List<string>();
				parameters.Add (id.ToString ());
				var ws = new WSRequest ("modifyAccount",parameters);
				poststring = "modifyAccount=true&email=" + WebUtility.UrlEncode (email) + "&password=" + WebUtility.UrlEncode (password) + "&newsletter=" + (newsletter?"1":"0");
				if(!string.IsNullOrEmpty (newPassword))
				{
					// The new password is added to the body only when one is given; otherwise the
					// server gets just the current password and the flag.
					poststring = poststring + "&newPassword=" + WebUtility.UrlEncode (newPassword);
				}
				var json = WSDescriptor.SendPostRequest (ws, poststring).JsonString;
				response = JSONDeserializers.SimpleDeserializer<AccountResponse>.DeserializeToObject (json);

				if(response.Result == "OK")
				{
					if(!string.IsNullOrEmpty (newPassword))
					{
						account.Password = newPassword;
					}
					account.Newsletter = newsletter;
					DataRepository.SQLConnection.Update(account);
				}
			}
			catch (ResponseException e) {
				// Server not responding
				account.Newsletter = newsletter;
				if(!string.IsNullOrEmpty (newPassword))
				{
					account.Password = newPassword;
				}
				DataRepository.SQLConnection.Update(account);
				
				// Save request in a stackable fifo in case of network problem
				_request.Add(new FifoRequest{
					Type = RequestType.modifyAccount.ToString(),
					Body = poststring,
					Login = id.ToString() // the account's id, which the request's address holds
				});
				
			}
			catch (Exception e) {
				DataRepository.SQLConnection.Rollback ();
			}
			return response;
		}

		#endregion

		#region POI
		
		/// <summary>
		/// Get POI list
		/// </summary>
		/// <param name="routeId">Route identifier.</param>
		/// <param name="refresh">If set to <c>true</c> refresh.</param>
		public List<Prilavex.Model.POI> GetPOIList (string routeId, bool refresh = false)
		{
			RepeatRequest ();
			List<POI> response = new List<POI>();
			
			try {
				
				// Try to get POIs from DB only if there was not a refresh
				if (!refresh) {
					response = DataRepository.GetPoiListByRouteId (routeId);
					if (response.Count == 0) {
						refresh = true;
					}
				}
				
				if (refresh) {
					// Create parameter for webservice
					var parameters = new List<string>();
					parameters.Add(routeId.ToString());
					// Get from WebService and serialize
					var ws = new WSRequest ("getPoiList",parameters);
					var json = WSDescriptor.SendGetRequest (ws).JsonString;
					response = JSONDeserializers.PoiDetailsListDeserializer.Deserialize (json);

					// A null deserialization becomes an empty list, so callers and the insert loop
					// below never get null from this path.
					if(response == null)
					{
						response = new List<POI>();
					}
					// Save in DB
					DataRepository.SQLConnection.BeginTransaction ();
					foreach (POI poi in response) {
						// Each POI is tagged with the route it was asked for, which is the key
						// GetPoiListByRouteId looks up by.
						poi.routeID = routeId;
						DataRepository.Insert (poi);				
					}
					DataRepository.SQLConnection.Commit ();
				}
			} catch (Exception e) {
				DataRepository.SQLConnection.Rollback ();
			}
			return response;
		}
		
		/// <summary>
		/// Looks up a POI locally. On a miss it loads the route's POI list and looks again, but
		/// through the cached path, so a route that already has stored POIs is not fetched again
		/// and the result can still be null.
		/// </summary>
		public POI GetPoiByID (int id,string routeid)
		{
			RepeatRequest ();
			POI response = null;
			
			try {
				response = DataRepository.GetPOIById(id);
				// try once again with the list request
				if(response == null){
					GetPOIList(routeid, false);
					response = DataRepository.GetPOIById(id);
				}
			} catch (Exception e) {
				DataRepository.SQLConnection.Rollback ();
			}
			return response;
		}


		/// <summary>
		/// Stored detail unless there is none or refresh is set; a fetched detail is inserted as it
		/// is and returned. It returns null when the fetch fails before deserializing.
		/// </summary>
		public POIDetail GetPOIDetails(int poiId,bool refresh = false)
		{
			RepeatRequest ();
			POIDetail response = null;
			
			try {
				// Try to POI detail from DB only if there was not a refresh
				if (!refresh) {
					response = DataRepository.GetPOIDetail (poiId);
					if (response == null) {
						refresh = true;
					}
				}
				
				if (refresh) {
					// Create parameter for webservice
					var parameters = new List<string>();
					parameters.Add(poiId.ToString());
					// Get from WebService and serialize
					var ws = new WSRequest ("getPoiDetails",parameters);
					var json = WSDescriptor.SendGetRequest (ws).JsonString;
					response = JSONDeserializers.PoiDetailsDeserializer.Deserialize (json);
					
					// Save in DB
					DataRepository.SQLConnection.BeginTransaction ();
					DataRepository.Insert (response);
					DataRepository.SQLConnection.Commit ();
				}
			} catch (Exception e) {
				DataRepository.SQLConnection.Rollback ();
			}
			return response;
		}

		/// <summary>
		/// Gets the settings.
		/// </summary>
		/// <returns>The settings.</returns>
		public List<PoiType> GetSettings()
		{
			RepeatRequest ();
			List<PoiType> response = null;
		
			try {
				response = GetPoiTypes(false);
			} catch (Exception e) {
				DataRepository.SQLConnection.Rollback ();
			}
			return response;
		}

		/// <summary>
		/// Updates the settings.
		/// </summary>
		/// <param name="point">Point.</param>
		public void UpdateSettings(PoiType point)
		{
			RepeatRequest ();
			try {
				DataRepository.UpdateSettings(point);
			} catch (Exception e) {
				DataRepository.SQLConnection.Rollback ();
			}
		}
		#endregion

		/// <summary>
		/// Favourite routes paired with their stored Route. Favourites whose route is not stored
		/// are left out. A Position of 0 falls back to the row Id, e.g. Id 12 with Position 0
		/// reports 12. Inserting at result.Count appends, so the favourites' order is kept.
		/// </summary>
		public List<FavouriteDetail> GetFavoriteRoute(string email, string password)
		{
			RepeatRequest ();

			List<FavouriteDetail> result = new List<FavouriteDetail>();
			try {

				var fav = GetFavourites(email,password,false);
				foreach(var f in fav)
				{
					var route = DataRepository.GetRouteById(f.RouteId);
					if(route != null)
					{
						result.Insert(result.Count,new FavouriteDetail{
							Date = f.Date,
							Position = f.Position != 0 ? f.Position : f.Id,
							RouteId = f.RouteId,
							Route = route,
							Id = f.Id
						});
					}
				}
			}
			catch (Exception e) {

			}
			return result;
		}

		/// <summary>
		/// Marks the first run in the repository; errors are ignored.
		/// </summary>
		public void CheckAsFirstRun()
		{
			try {
				DataRepository.CheckAsFirstRun();
			}
			catch (Exception e) {
				
			}
		}

		/// <summary>
		/// False when the repository throws, so a failed read counts as not the first run.
		/// </summary>
		public bool IsFirstRun()
		{
			bool response = false;
			try {
				response = DataRepository.IsFirstRun();
			}
			catch (Exception e) {
				
			}

			return response;
		}

		/// <summary>
		/// Inserts a route directly, without a transaction; errors are ignored.
		/// </summary>
		public void AddRoute(Route r)
		{
			RepeatRequest ();
			try {
				DataRepository.Insert(r);
			}
			catch (Exception e) {
				
			}
		}

		/// <summary>
		/// Inserts a route detail directly, like AddRoute; errors are ignored.
		/// </summary>
		public void AddRouteDetail(RouteDetail r)
		{
			RepeatRequest ();
			try {
				DataRepository.Insert(r);
			}
			catch (Exception e) {
				
			}
		}

		/// <summary>
		/// A local lookup; it returns null on a miss or on error.
		/// </summary>
		public Route GetRouteById (string id)
		{
			RepeatRequest ();
			Route response = null;
			try {
				response = DataRepository.GetRouteById(id);
			}
			catch (Exception e) {
				
			}
			return response;
		}
		/// <summary>
		/// Updates a stored route and its detail together through the repository; errors are
		/// ignored.
		/// </summary>
		public void UpdateRoute(Route r, RouteDetail d)
		{
			RepeatRequest ();
			try {
				DataRepository.UpdateRoute(r,d);
			}
			catch (Exception e) {
				
			}
		}

		/// <summary>
		/// Posts every stored favourite route id to setFavourites and, when the status is OK, drops
		/// the queued setFavourites entry. Because the list is read at send time, one replay covers
		/// all earlier failed edits. It returns null on any exception.
		/// </summary>
		public SetMethodsResponse FavoriteRequest(string email, string password)
		{
			var favorites = new List<Model.Favourite> ();
			SetMethodsResponse response = null;
			try {
				favorites = DataRepository.GetFavorities();
				var sb = new StringBuilder();
				foreach(var fav in favorites)
				{
					sb.Append(fav.RouteId);
					sb.Append(",");
				}
				var ids = sb.ToString();
				// Trims the final comma only when there is one; with no favourites the empty
				// string is posted, which lets the server list be emptied.
				if(ids.Length > 0 && ids[ids.Length-1] == ',')
				{
					ids = ids.Remove (ids.Length - 1);
				}
						
				var ws = new WSRequest ("setFavourites");
				var poststring = "setFavourites=" + WebUtility.UrlEncode (ids) + "&email=" + WebUtility.UrlEncode (email) + "&password=" + WebUtility.UrlEncode (password);
				var jsonResponse = WSDescriptor.SendPostRequest (ws, poststring).JsonString;
				response = JSONDeserializers.SimpleDeserializer<SetMethodsResponse>.DeserializeToObject (jsonResponse);
				if(response.Status == "OK")
				{
					var request = _request.FirstOrDefault (x => x.Type == RequestType.setFavourites.ToString ());
					if(request != null)
					{
						_request.Remove(request);
					}
				}
			}
			catch (Exception e) {
				
			}
			return response;
		}

		/// <summary>
		/// The favourite POI counterpart of FavoriteRequest: it posts all stored POI ids and
		/// dequeues setFavouritePois on OK.
		/// </summary>
		public SetMethodsResponse FavoritePoiRequest(string email, string password)
		{
			var favoritesPoi = new List<Model.POIFavourite> ();
			SetMethodsResponse response = null;
			try {
				favoritesPoi = DataRepository.PoiFavorite();
				var sb = new StringBuilder();
				foreach(var fav in favoritesPoi)
				{
					sb.Append(fav.PoiID);
					sb.Append(",");
				}
				var ids = sb.ToString();
				if(ids.Length > 0)
				{
					ids = ids.Remove (ids.Length - 1);
				}
						
				var ws = new WSRequest ("setFavouritePOIs");
				var poststring = "setFavouritePOIs=" + WebUtility.UrlEncode (ids) + "&email=" + WebUtility.UrlEncode (email) + "&password=" + WebUtility.UrlEncode (password);
				var jsonResponse = WSDescriptor.SendPostRequest (ws, poststring).JsonString;
				response = JSONDeserializers.SimpleDeserializer<SetMethodsResponse>.DeserializeToObject (jsonResponse);
				if(response.Status == "OK")
				{
					var request = _request.FirstOrDefault (x => x.Type == RequestType.setFavouritePois.ToString ());
					if(request != null)
					{
						_request.Remove(request);
					}
				}
			}
			catch (Exception e) {
				
			}
			return response;
		}

		/// <summary>
		/// Posts the whole stored history as JSON to setHistory and, on OK, removes the queued
		/// setHistory entry.
		/// </summary>
		public SetMethodsResponse HistoryRequest(string email, string password)
		{
			var history = new List<Model.HistoryElement> ();
			SetMethodsResponse response = null;
			try {
				history = DataRepository.GetHistory();
				var json = JsonConvert.SerializeObject(history);
				
				var ws = new WSRequest ("setHistory");
				var poststring = "setHistory=" + WebUtility.UrlEncode (json) + "&email=" + WebUtility.UrlEncode (email) + "&password=" + WebUtility.UrlEncode (password);
				var jsonResponse = WSDescriptor.SendPostRequest (ws, poststring).JsonString;
				response = JSONDeserializers.SimpleDeserializer<SetMethodsResponse>.DeserializeToObject (jsonResponse);
				if(response.Status == "OK")
				{
					var request = _request.FirstOrDefault (x => x.Type == RequestType.setHistory.ToString ());
					if(request != null)
					{
						_request.Remove(request);
					}
				}
			}
			catch (Exception e) {
				
			}
			return response;
		}

		/// <summary>
		/// Sends a queued createAccount body again. The entry leaves the queue whenever Result is
		/// anything but the empty string, null included, so a refused creation is not retried
		/// forever.
		/// </summary>
		public AccountResponse RequestCreateAccount(FifoRequest req)
		{
			AccountResponse response = new AccountResponse ();
			try {
				var ws = new WSRequest ("createAccount");
				var jsonResponse = WSDescriptor.SendPostRequest (ws, req.Body).JsonString;
				response = JSONDeserializers.SimpleDeserializer<AccountResponse>.DeserializeToObject (jsonResponse);
				if(response.Result != string.Empty)
				{
					_request.Remove(req);
				}
			}
			catch (Exception e) {
				
			}
			return response;
		}

		/// <summary>
		/// Login holds the account id, which becomes the positional parameter of modifyAccount, and
		/// Body is the post queued by ModifyAccount.
		/// </summary>
		public AccountResponse RequestModifyAccount(FifoRequest req)
		{
			AccountResponse response = new AccountResponse ();
			try {
				var ws = new WSRequest ("modifyAccount", new List<string>{ req.Login });
				var jsonResponse = WSDescriptor.SendPostRequest (ws, req.Body).JsonString;
				response = JSONDeserializers.SimpleDeserializer<AccountResponse>.DeserializeToObject (jsonResponse);
				// Answered: a change the server refuses (e.g. made already, so the old password fails) is not sent again
				if(response.Result != string.Empty)
				{
					_request.Remove(req);
				}
			}
			catch (Exception e) {
				
			}
			return response;
		}

		/// <summary>
		/// Replays the queue. Each list type is sent at most once per call, using the credentials
		/// of its first entry, and the list is read from the database at that moment; then every
		/// queued account creation and change is resent.
		/// </summary>
		public void RepeatRequest()
		{
			FifoRequest req = null;
			if((req = _request.FirstOrDefault (x => x.Type == RequestType.setFavourites.ToString ())) != null)
			{
				FavoriteRequest(req.Login,req.Password);
			}
			
			if((req = _request.FirstOrDefault (x => x.Type == RequestType.setFavouritePois.ToString ())) != null)
			{
				FavoritePoiRequest(req.Login,req.Password);
			}
			
			if((req = _request.FirstOrDefault (x => x.Type == RequestType.setHistory.ToString ())) != null)
			{
				HistoryRequest(req.Login,req.Password);
			}
			
			// Copied with ToList because RequestCreateAccount removes entries from _request, and
			// removing from a list while enumerating it would throw.
			var accounts = _request.Where (x => x.Type == RequestType.createAccount.ToString ()).ToList();
			
			foreach(FifoRequest a in accounts)
			{

				RequestCreateAccount(a);
			}

			// Copied for the same reason, since RequestModifyAccount removes entries while this
			// loop runs.
			var modifications = _request.Where (x => x.Type == RequestType.modifyAccount.ToString ()).ToList();

			foreach(FifoRequest m in modifications)
			{
				RequestModifyAccount(m);
			}
		}

		/// <summary>
		/// Replaces the stored queue with the in-memory one: the table is cleared first, then each
		/// request is inserted.
		/// </summary>
		public void SaveFifo()
		{
			DataRepository.DeleteAllRequest();
			foreach(var f in _request)
			{
				DataRepository.SQLConnection.Insert (f);
			}
		}
		/// <summary>
		/// Overwrites the in-memory queue with the stored rows, so any entries added since the last
		/// SaveFifo are lost unless saved first.
		/// </summary>
		public void ReadFifo()
		{
			_request = DataRepository.SQLConnection.Table<FifoRequest>().ToList();
		}
		/// <summary>
		/// Empties both the stored and the in-memory queue.
		/// </summary>
		public void ClearFifo()
		{
			DataRepository.DeleteAllRequest();
			_request.Clear();
		}

		/// <summary>
		/// The stored history, or null if reading fails.
		/// </summary>
		public List<HistoryElement>GetLocalHistory()
		{
			List<HistoryElement> response = null;
			try {
				response = DataRepository.GetHistory();
			}
			catch{

			}
			return response;
		}

		/// <summary>
		/// The server's history without storing it, or null on any failure; SynchronizeHistory
		/// relies on that null.
		/// </summary>
		public List<HistoryElement> GetRemoteHistory(string email, string password)
		{
			List<HistoryElement> response = null;
			try {
				var ws = new WSRequest ("getHistory");
				var poststring = "email=" + WebUtility.UrlEncode (email) + "&password=" + WebUtility.UrlEncode (password);
				var json = WSDescriptor.SendPostRequest (ws, poststring).JsonString;
				response = JSONDeserializers.SimpleDeserializer<HistoryElement>.DeserializeArray (json);
			}
			catch{
				
			}
			return response;
		}

		/// <summary>
		/// The stored favourite routes, or null if reading fails.
		/// </summary>
		public List<Favourite> GetLocalFavourites()
		{
			List<Favourite> response = null;
			try {
				response = DataRepository.GetFavorities();
			}
			catch{
				
			}
			return response;
		}
		
		/// <summary>
		/// The server's favourite route ids as unsaved Favourite objects dated today. It returns an
		/// empty list when the array is null and null when the call throws.
		/// </summary>
		public List<Favourite> GetRemoteFavourites(string email, string password)
		{
			var response = new List<Favourite>();
			try {
				var ws = new WSRequest ("getFavourites");
				var poststring = "email=" + WebUtility.UrlEncode (email) + "&password=" + WebUtility.UrlEncode (password);
				var json = WSDescriptor.SendPostRequest (ws, poststring).JsonString;
				var arrayString = JSONDeserializers.SimpleDeserializer<string>.DeserializeArray (json);

				if(arrayString != null)
				{
					foreach(var f in arrayString)
					{
						response.Add(new Favourite{RouteId = f, Date = DateTime.Today.ToShortDateString()});
					}
				}
			}
			catch{
				response = null;
			}
			return response;
		}
		
		/// <summary>
		/// The stored favourite POIs, or null if reading fails.
		/// </summary>
		public List<POIFavourite> GetLocalFavouritePOI()
		{
			List<POIFavourite> response = null;
			try {
				response = DataRepository.PoiFavorite();
			}
			catch{
				
			}
			return response;
		}
		
		/// <summary>
		/// The server's favourite POI ids as unsaved POIFavourite objects. It returns an empty list
		/// for a null array and null when the call throws.
		/// </summary>
		public List<POIFavourite> GetRemoteFavouritePOI(string email, string password)
		{
			var response = new List<POIFavourite>();
			try {
				var ws = new WSRequest ("getFavouritePOIs");
				var poststring = "email=" + WebUtility.UrlEncode (email) + "&password=" + WebUtility.UrlEncode (password);
				var json = WSDescriptor.SendPostRequest (ws, poststring).JsonString;
				var arrayInt = JSONDeserializers.SimpleDeserializer<int>.Deserialize (json);
				if(arrayInt != null)
				{
					foreach(var f in arrayInt)
					{
						response.Add(new POIFavourite{PoiID = f,Date = DateTime.Today.ToShortDateString()});
					}
				}
			}
			catch{
				response = null;
			}
			return response;
		}
		/// <summary>
		/// Merges phone and server history by RouteId through SetHistory, one call per entry, each
		/// posting the whole stored list. When both sides are empty it does nothing; when one side
		/// is empty, every entry of the other is passed in.
		/// </summary>
		public void SynchronizeHistory(string login, string password)
		{
			var localH = GetLocalHistory();
			var remoteH = GetRemoteHistory(login,password);
			if( (localH == null || localH.Count == 0)
			   && (remoteH == null || remoteH.Count == 0))
			{
				return;
			}
			if(localH == null || localH.Count == 0)
			{
				if(remoteH != null && remoteH.Count > 0)
				{
					foreach(var r in remoteH)
					{
						SetHistory(login,password,r);
					}
					return;
				}
			}
			if(localH != null && localH.Count > 0)
			{
				if(remoteH == null || remoteH.Count == 0)
				{
					foreach(var r in localH)
					{
						SetHistory(login,password,r);
					}
					return;
				}
			}
			
			if(localH != null && localH.Count > 0 && remoteH != null && remoteH.Count > 0)
			{
				// With both sides filled, the list is all local entries plus remote ones whose
				// RouteId is new. For example, local A, B and remote B, C give A, B, C; A and B
				// only refresh their timestamps, while C is inserted.
				var toRequest = new List<HistoryElement>(localH);
				// compare routeId
				foreach(var r in remoteH)
				{
					bool isNew = true;
					foreach(var local in localH)
					{
						if(local.RouteId == r.RouteId)
						{
							isNew = false;
							break;
						}
					}
					if(isNew)
					{
						toRequest.Add(r);
					}
				}
				
				// launch setRequest
				foreach(var r in toRequest)
				{
					SetHistory(login,password,r);
				}
			}
		}

		/// <summary>
		/// Merges favourite routes in the same three cases as SynchronizeHistory. SetFavourites
		/// ignores ids the phone already holds, so in practice only remote-only ids are added
		/// locally and posted with the stored list.
		/// </summary>
		public void SynchronizeFavorite(string login, string password)
		{
			var local = GetLocalFavourites();
			var remote = GetRemoteFavourites(login,password);
			if( (local == null || local.Count == 0)
			   && (remote == null || remote.Count == 0))
			{
				return;
			}
			if(local == null || local.Count == 0)
			{
				if(remote != null && remote.Count > 0)
				{
					foreach(var r in remote)
					{
						SetFavourites(login,password,r.RouteId);
					}
					return;
				}
			}
			if(local != null && local.Count > 0)
			{
				if(remote == null || remote.Count == 0)
				{
					foreach(var r in local)
					{
						SetFavourites(login,password,r.RouteId);
					}
					return;
				}
			}
			
			if(local != null && local.Count > 0 && remote != null && remote.Count > 0)
			{
				// For example, local 4, 9 and remote 9, 7 give 4, 9, 7; only 7 causes an insert
				// and a post of "4,9,7".
				var toRequest = new List<Favourite>(local);
				// compare routeId
				foreach(var r in remote)
				{
					bool isNew = true;
					foreach(var l in local)
					{
						if(l.RouteId == r.RouteId)
						{
							isNew = false;
							break;
						}
					}
					if(isNew)
					{
						toRequest.Add(r);
					}
				}
				
				// launch setRequest
				foreach(var r in toRequest)
				{
					SetFavourites(login,password,r.RouteId);
				}
			}
		}

		/// <summary>
		/// The favourite POI version of the merge, matched on PoiID and applied through
		/// SetFavouritePOIs.
		/// </summary>
		public void SynchronizeFavoritePoi(string login, string password)
		{
			var local = GetLocalFavouritePOI();
			var remote = GetRemoteFavouritePOI(login,password);
			if( (local == null || local.Count == 0)
			   && (remote == null || remote.Count == 0))
			{
				return;
			}
			if(local == null || local.Count == 0)
			{
				if(remote != null && remote.Count > 0)
				{
					foreach(var r in remote)
					{
						SetFavouritePOIs(login,password,r.PoiID);
					}
					return;
				}
			}
			if(local != null && local.Count > 0)
			{
				if(remote == null || remote.Count == 0)
				{
					foreach(var r in local)
					{
						SetFavouritePOIs(login,password,r.PoiID);
					}
					return;
				}
			}
			
			if(local != null && local.Count > 0 && remote != null && remote.Count > 0)
			{
				var toRequest = new List<POIFavourite>(local);
				// compare PoiID
				foreach(var r in remote)
				{
					bool isNew = true;
					foreach(var l in local)
					{
						if(l.PoiID == r.PoiID)
						{
							isNew = false;
							break;
						}
					}
					if(isNew)
					{
						toRequest.Add(r);
					}
				}
				
				// launch setRequest
				foreach(var r in toRequest)
				{
					SetFavouritePOIs(login,password,r.PoiID);
				}
			}
		}
		
		/// <summary>
		/// Runs the three merges in order, then posts both favourite lists in full, so the server
		/// ends with the phone's merged lists even when no id was new.
		/// </summary>
		public void Synchronize(string login, string password)
		{
			SynchronizeHistory(login,password);
			SynchronizeFavorite(login,password);
			SynchronizeFavoritePoi(login,password);
			// SetFavourites and SetFavouritePOIs send nothing for an id the phone has already: send the phone's lists
			FavoriteRequest(login,password);
			FavoritePoiRequest(login,password);
		}

		/// <summary>
		/// A fresh random GUID in its default hyphenated text form.
		/// </summary>
		public string GetNewId()
		{
			return System.Guid.NewGuid().ToString();
		}

		#region Route Creator
		/// <summary>
		/// Routes returned by the repository's GetMyRoute, or an empty list on error.
		/// </summary>
		public List<Model.Route> GetMyRouteList()
		{
			var response = new List<Model.Route>();
			try {
				response = DataRepository.GetMyRoute();
			}
			catch (Exception e) {
				
			}
			return response;
		}
		/// <summary>
		/// Deletes the route locally, then posts the stored favourite POIs, favourites and history.
		/// Each post swallows its own failure, so a failed push is neither queued nor reported.
		/// </summary>
		public void RemoveRoute(string id,string email,string password)
		{
			try {
				DataRepository.DeleteRoute(id);
				FavoritePoiRequest(email, password);
				FavoriteRequest(email, password);
				HistoryRequest(email, password);
			}
			catch (Exception e){
				
			}
		}

		#endregion

		/// <summary>
		/// Fills with default.
		/// </summary>
		/// <param name="list">List.</param>
		/// <param name="defaultCount">Default count.</param>
		private void FillWithDefault(ref List<string> list,int defaultCount)
		{
			for(int i = 0; i < defaultCount && defaultCount != 0; i++)
			{
				list.Add("0");
			}
		}
	}
}
