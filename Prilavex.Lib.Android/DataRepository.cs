using System;
using System.Collections.Generic;
using System.Linq;
using Prilavex.Model;
using SQLite;
using Prilavex.Model.Android;

namespace Prilavex.Lib.Android
{
	/// <summary>
	/// Class handles all the request from and to the SQLite database 
	/// </summary>
	public abstract class DataRepository
    {
        #region Constants
        public const string MIN_ID = "1000000";
        #endregion
		#region Fields

		/// <summary>
		/// Gets the SQL connection.
		/// </summary>
		/// <value>The SQL connection.</value>
		public abstract SQLiteConnection SQLConnection { get; }

		#endregion

		#region Public Methods
		#region Abstract Methods

		/// <summary>
		/// Opens SQL connection to the database
		/// </summary>
		public abstract void Open();

		/// <summary>
		/// Close SQL connection to the database
		/// </summary>
		public abstract void Close();

		#endregion
        #region Settings

        /// <summary>
        /// Insert data into the begining settings tabale
        /// </summary>
        public void InsertDefaultSettings(List<PoiType> poi)
        {
            //Icon_Cyclingexperience
            SQLConnection.Insert(new PointOfInterest()
            {
                ImagePath = "icon_cycling_experience.png",
                Status = true
            });
            //Icon_Sights
            SQLConnection.Insert(new PointOfInterest()
            {
                ImagePath = "icon_sight.png",
                Status = true
            });
            //Icon_Biker_Cafe
            SQLConnection.Insert(new PointOfInterest()
            {
                ImagePath = "icon_bike_cafe.png",
                Status = true
            });
            //Icon_Bicycle_repair
            SQLConnection.Insert(new PointOfInterest()
            {
                ImagePath = "icon_bike_repair.png",
                Status = true
            });
            //Icon_Bicycle_rent
            SQLConnection.Insert(new PointOfInterest()
            {
                ImagePath = "icon_bike_rent.png",
                Status = true
            });
            //Icon_Horeca
            SQLConnection.Insert(new PointOfInterest()
            {
                ImagePath = "icon_horeca.png",
                Status = true
            });
            //Icon_Cycling_Ferry
            SQLConnection.Insert(new PointOfInterest()
            {
                ImagePath = "icon_ferry.png",
                Status = true
            });
            //Icon_VVV
            SQLConnection.Insert(new PointOfInterest()
            {
                ImagePath = "icon_vvv.png",
                Status = true
            });
        }

		public void UpdateSettings(PoiType interest)
		{
			SQLConnection.Update(interest);
		}
        #endregion
		#region Inserts Methods

		/// <summary>
		/// Add new record to Route table
		/// </summary>
		/// <param name="route">Instance of the Route model</param>
		public void Insert(Route route)
		{
			//Insert the route into the database
            SQLConnection.Insert(route);
        }

		/// <summary>
		/// Add new record to PoiType table
		/// </summary>
		/// <param name="poiType">Instance of the PoiType model</param>
		public void Insert(Model.PoiType poiType)
		{
			//Insert the poi type into the database
            poiType.Status=true;
            switch (poiType.Id)
            {
           case 1:
                    poiType.ImagePath="icon_cycling_experience.png";
            break;
            case 2:
                poiType.ImagePath="icon_sight.png";
            break;
            case 3:
                poiType.ImagePath="icon_bike_cafe.png";
            break;
            case 4:
                poiType.ImagePath="icon_bike_repair.png";
            break;
            case 5:
                poiType.ImagePath="icon_bike_rent.png";
            break;
            case 6:
                poiType.ImagePath="icon_horeca.png";
            break;
            case 7:
                poiType.ImagePath="icon_ferry.png";
            break;
            case 8:
                poiType.ImagePath="icon_vvv.png";
            break;
                            default:
                                break;
        }

            SQLConnection.Insert(poiType);
        }

		/// <summary>
		/// Inserts the specified data record to Account Database table
		/// </summary>
		/// <param name="account">Account.</param>
		public void Insert(LorsavexAccount account)
		{
			this.SQLConnection.Insert(account);
		}

        /// <summary>
        /// Inserts the specified data record to History Database table
        /// </summary>
        /// <param name="history">History element.</param>
        public void Insert(HistoryElement history)
        {
            this.SQLConnection.Insert(history);
        }

		/// <summary>
		/// Insert the specified favorite to Database
		/// </summary>
		/// <param name="favorite">Favorite.</param>
		public void Insert(Favourite favorite)
		{
			SQLConnection.Insert(favorite);
		}

		/// <summary>
		/// Insert the specified favorite to Database
		/// </summary>
		/// <param name="favorite">Favorite.</param>
		public void Insert(POIFavourite favorite)
		{
			SQLConnection.Insert(favorite);
		}

		/// <summary>
		/// Inserts single record of RouteDetail to Database
		/// </summary>
		/// <param name="detail">Detail.</param>
		public void Insert(RouteDetail detail)
		{
			//Parsing RouteDetail to sql type
			RouteDetailSQL routeDetailSQL = detail.Parse();

			this.SQLConnection.Insert(routeDetailSQL);

			//Adding photos to sql table ####################
			foreach (var url in detail.Pictures)
			{
				this.SQLConnection.Insert(new RouteDetailsPicture()
				{
					RouteDetailId = detail.RouteId,
					Url = url,
					Type = 0
				});
			}

			foreach (var url in detail.PicturesRetina)
			{
				this.SQLConnection.Insert(new RouteDetailsPicture()
				{
					RouteDetailId = detail.RouteId,
					Url = url,
					Type = 1
				});
			}

			foreach (var item in detail.SpecialPoints)
			{
				item.RouteID = detail.RouteId;
				this.SQLConnection.Insert(item);
			}

			foreach (var item in detail.RoutePoints)
			{
				item.RouteID = detail.RouteId;
				this.SQLConnection.Insert(item);
			}
			

		}

		/// <summary>
		/// Insert the specified node to local Database.
		/// </summary>
		/// <param name="node">Node.</param>
		public void Insert(RouteNodes node)
		{
			//Parse to SQL tables model
			var parsedNode = node.Parse();

			//Getting adjacent list
			if (node.AdjacentNodes != null)
			{
				foreach (var item in node.AdjacentNodes)
				{
					if (this.SQLConnection.Table<RouteNodesAdjacentSQL>().Where(x => x.RouteNodeId == node.RouteNodeId && x.AdjacentNodeId == item).Count() == 0)
					{
						this.SQLConnection.Insert(new RouteNodesAdjacentSQL()
						{
							RouteNodeId = node.RouteNodeId,
							AdjacentNodeId = item
						});
					}
				}
			}

			this.SQLConnection.Insert(parsedNode);
		}

		/// <summary>
		/// Insert the specified node to local Database.
		/// </summary>
		/// <param name="node">Node.</param>
		public void Insert(AdjacentNode node, string mainNode)
		{
			//Parse to SQL tables model
			var parsedNode = node.Parse();
			this.SQLConnection.Insert(parsedNode);

			foreach (var item in node.AdjacentNodes)
			{
				item.RouteID = node.NodeID;
				this.SQLConnection.Insert(item);
			}

			var id = parsedNode.NodeID.ToString();

			if (this.SQLConnection.Table<RouteNodesAdjacentSQL>().Where(x => x.RouteNodeId == mainNode && x.AdjacentNodeId == id).Count() == 0)
			{
				this.SQLConnection.Insert(new RouteNodesAdjacentSQL()
				{
					RouteNodeId = mainNode,
					AdjacentNodeId = parsedNode.NodeID.ToString()
				});
			}
		}

		/// <summary>
		/// Inserts details for specified
		/// </summary>
		/// <param name="detail">POI Database model.</param>
		public void Insert(POIDetail detail)
		{
			this.SQLConnection.Insert(detail);
		}

		/// <summary>
		/// Inserts to database single POI record
		/// </summary>
		/// <param name="poi">POI instance</param>
		public void Insert(POI poi)
		{
			//Convert SQL type to POI
			POISQL p = poi.Parse();

			//Adding all poyTypes
			foreach (var item in poi.poiType)
			{
				this.SQLConnection.Insert(new POIToPoiType()
				{
					PoiID = poi.poiID,
					TypeId = item
				});
			}

			//Insert POI model to Database
			this.SQLConnection.Insert(p);
		}


		#endregion

		#region Get Data From Database Methods

		/// <summary>
		/// Getting settings
		/// </summary>
		/// <returns>The settings.</returns>
		public List<PoiType> GetSettings()
		{
			return this.SQLConnection.Table<PoiType>().ToList();
		}

		/// <summary>
		/// Getting settings
		/// </summary>
		/// <returns>The settings.</returns>
		public List<PoiType> GetPoiType()
		{
			return this.SQLConnection.Table<PoiType>().OrderByDescending(v=>v.Id).ToList();
		}


        /// <summary>
		/// Gets the favourites.
		/// </summary>
		/// <returns>The favourites.</returns>
        public List<Favourite> GetFavorities()
        {
            return SQLConnection.Query<Favourite>("select * from Favourite order by Position");
        }

        public void UpdateFavoritiesPosition(FavouriteDetail route)
        {
			SQLConnection.Query<Favourite>("update Favourite set Position=(?) where Id=(?)", route.Position, route.Id);
        }

        public List<HistoryElement> GetHistory()
        {
            return this.SQLConnection.Table<HistoryElement>().OrderByDescending(v => v.RouteId).ToList();
        }

        /// <summary>
		/// Getting all information for POI that are favorites.
		/// </summary>
		/// <returns>The POIF avorities.</returns>
        public List<FavouritePoiDetail> GetPOIFavorities()
        {
			var list = new List<FavouritePoiDetail>();

			var poiFavorites = this.PoiFavorite();

			foreach (var item in poiFavorites)
			{
				list.Add(new FavouritePoiDetail() { Date=item.Date, Id=item.Id, PoiID=item.PoiID, Position=item.Position});

				//Getting extended information for POI
				list.Last().POI = this.GetPOIById(item.PoiID);

			}

            return list;
        }


		public List<POIFavourite> PoiFavorite()
		{
			return SQLConnection.Query<POIFavourite>("select * from POIFavourite order by Position");
		}

		public void UpdatePoiFavoritePosition(FavouritePoiDetail poi)
		{
			SQLConnection.Query<POIFavourite>("update POIFavourite set Position=(?) where Id=(?)", poi.Position, poi.Id);
		}


        /// <summary>
		/// Gets the routes from database.
		/// </summary>
		/// <returns>The routes.</returns>
        public List<Route> GetRoutes(string region, bool? standard)
        {
            int s = 0;
            if (standard != null)
            {
                s = standard.Value ? 1 : 0;
            }

            if (region == string.Empty)
            {

                if (standard != null)
                {
                    return this.SQLConnection.Table<Route>().OrderByDescending(v => v.RouteId)
                               .Where(x => x.Standard == s).ToList();
                }

                return this.SQLConnection.Table<Route>().OrderByDescending(v => v.RouteId).ToList();

            }

            if (standard != null)
            {
                return this.SQLConnection.Table<Route>()
                           .Where(x => x.Region == region)
                           .Where(x => x.Standard == s).ToList();
            }

            return this.SQLConnection.Table<Route>()
                       .Where(x => x.Region == region).ToList();
        }

        /// <summary>
		/// Get LorsavexAccount from local Database.
		/// </summary>
		/// <returns>The account.</returns>
		public LorsavexAccount GetAccount(string name, string password)
        {
            var table = this.SQLConnection.Table<LorsavexAccount>().ToList();
            return this.SQLConnection
                .Table<LorsavexAccount>()
                                       .FirstOrDefault(x => x.Email == name && x.Password == password);
        }

        /// <summary>
		/// Get LorsavexAccount from local Database.
		/// </summary>
		/// <returns>The account.</returns>
		public LorsavexAccount GetAccount(int id)
        {
            var table = this.SQLConnection.Table<LorsavexAccount>().ToList();
            return this.SQLConnection
                       .Table<LorsavexAccount>()
                       .FirstOrDefault(x => x.UserID == id);
        }

		public RouteDetail GetRouteDetail(string routeid)
		{
            var details = this.SQLConnection.Table<RouteDetailSQL>().FirstOrDefault(x => x.RouteId == routeid);

			RouteDetail route = null;

            if (details != null)
            {

				//Adding pictures to the route ###################
				//Simple Picture
                var rpsSimple = SQLConnection.Table<RouteDetailsPicture>()
					.Where(x => x.RouteDetailId == routeid).ToList();

                var pointsSpecial = this.SQLConnection.Table<SpecialNodeLocation>()
					.Where(x => x.RouteID == routeid).ToList();

				var points = this.SQLConnection.Table<NodeLocation>()
					.Where(x => x.RouteID == routeid).ToList();

				route = details.Parse();
				route.Pictures = rpsSimple.Where(x => x.Type == 0).Select(x => x.Url).ToList();
				route.PicturesRetina = rpsSimple.Where(x => x.Type == 1).Select(x => x.Url).ToList();
				route.RoutePoints = points;
				route.SpecialPoints = pointsSpecial;

            }

			return route;
		}

        public List<RouteNodes> GetRouteNodes()
        {
            var nodeList = new List<RouteNodes>();
            var nodes = this.SQLConnection.Table<RouteNodesSQL>().ToList();

            foreach (var item in nodes)
            {
                var tmp = item.Parse();
                tmp.AdjacentNodes = this.SQLConnection.Table<RouteNodesAdjacentSQL>().Where(x => x.RouteNodeId == item.RouteNodeId)
                                            .Select(x => x.AdjacentNodeId).ToList();
                nodeList.Add(tmp);
            }

            return nodeList;
        }

        public List<AdjacentNode> GetAdjacentNode(string MainNode)
        {
            //https://developer.xamarin.com/guides/cross-platform/application_fundamentals/data/part_4_sqlite_and_language-integrated_query/
            //https://code.google.com/p/sqlite-net/source/browse/trunk/SQLite.cs

            var nodes = SQLConnection.Table<RouteNodesAdjacentSQL>().Where(x => x.RouteNodeId == MainNode)
                                     .Select(x => x.AdjacentNodeId).ToList();
            var adjacentNodes = new List<AdjacentNode>();

            var storedNodes = this.SQLConnection.Table<AdjacentNodeSQL>().ToList();

            foreach (var item in nodes)
            {
				AdjacentNodeSQL nodeSQL = storedNodes.FirstOrDefault(x => x.NodeID == item);

				if (nodeSQL != null)
				{
					var node = nodeSQL.Parse();
					node.AdjacentNodes = SQLConnection.Table<NodeLocation>().Where(x => x.RouteID == nodeSQL.NodeID).ToList();
					adjacentNodes.Add(node);
				}
            }

            return adjacentNodes;
        }

        public List<POI> GetPOIList()
        {
            var pois = new List<POI>();
            //Search for all POI
            var poi = SQLConnection.Table<POISQL>().ToList();

            foreach (var s in poi)
            {
                var tmp = s.Parse();
                tmp.poiType = SQLConnection.Table<POIToPoiType>().Where(x => x.PoiID == s.poiID).Select(x => x.TypeId)
                                           .ToArray();
                pois.Add(tmp);
            }

            return pois;
        }

        public POI GetPOIById(int id)
        {
            POI parsedPoi = null;
            POISQL poi = SQLConnection.Table<POISQL>().FirstOrDefault(x => x.poiID == id);

			if (poi != null)
			{
				parsedPoi = poi.Parse();
			}
            return parsedPoi;
        }

		/// <summary>
		/// Gets the POI list by route identifier.
		/// </summary>
		/// <returns>The POI list by route identifier.</returns>
		/// <param name="routeId">Route identifier.</param>
		public List<POI> GetPoiListByRouteId(string routeId)
		{
			var pois = new List<POI>();

			//Search for all POI
			List<POISQL> poi = SQLConnection.Table<POISQL>().Where(x => x.routeID == routeId).ToList();

			foreach (var s in poi)
			{
				var tmp = s.Parse();
				tmp.poiType = SQLConnection.Table<POIToPoiType>().Where(x => x.PoiID == s.poiID).Select(x => x.TypeId)
										   .ToArray();
				pois.Add(tmp);
			}

			return pois;
		}

        /// <summary>
		/// Gets the details for POI
		/// </summary>
		/// <returns>The POI detail.</returns>
        public POIDetail GetPOIDetail(int id)
        {
            return this.SQLConnection.Table<POIDetail>().FirstOrDefault(x => x.poiID == id);
        }

        /// <summary>
		/// Gets the route by identifier.
		/// </summary>
		/// <returns>The route by identifier.</returns>
		/// <param name="id">Identifier.</param>
        public Route GetRouteById(string id)
        {
            return this.SQLConnection.Table<Route>().FirstOrDefault(x => x.RouteId == id);
        }

		#endregion

		#region Actions From Database
		/// <summary>
		/// Check if specified instance of the Route model is favorite in Database
		/// </summary>
		/// <returns><c>true</c>, if specified instance of the Route model is favorite in Database, <c>false</c> otherwise.</returns>
		/// <param name="routeid">Route identifier.</param>
        public bool IsFavourite(string routeid)
        {
            var fav = SQLConnection.Table<Favourite>().FirstOrDefault(x => x.RouteId == routeid);

            if (fav == null)
                return false;

            return true;
        }

        public bool IsFavoritePOI(int poiid)
        {
            var fav = SQLConnection.Table<POIFavourite>().FirstOrDefault(x => x.PoiID == poiid);

            if (fav == null)
                return false;

            return true;
        }


		public HistoryElement IsHistory(string routeid)
		{

			return SQLConnection.Table<HistoryElement>().FirstOrDefault(x => x.RouteId == routeid);
	
		}


        /// <summary>
		/// Changes position of the Route at Favorite table.
		/// </summary>
		/// <param name="routeid">Route identifier.</param>
		/// <param name="newposition">New position.</param>
        public void ChangeFavoritePosition(string routeid, int newposition)
        {
            var fav = SQLConnection.Table<Favourite>().FirstOrDefault(x => x.RouteId == routeid);
            fav.Position = newposition;
            SQLConnection.Update(fav);
        }

        /// <summary>
		/// Updates require element of the Route model inside db.
		/// </summary>
		/// <param name="r">Properties</param>
		/// <param name="d">Properties</param>
        public void UpdateRoute(Route r, RouteDetail d)
        {
            SQLConnection.Update(r);
            SQLConnection.Query<RouteDetailSQL>("Update RouteDetailSQL set Title=(?), Description=(?) where RouteId=(?)",
                                                d.Title,
                                                d.Description,
                                                d.RouteId);
        }

        public void BuyRoute(string routeId)
        {
            SQLConnection.Query<RouteDetailSQL>("Update RouteDetailSQL set IsBought=(?) where RouteId=(?)", 1, routeId);
            SQLConnection.Query<Route>("Update Route set IsBought=(?) where RouteId=(?)", 1, routeId);
        }

		public List<Route> GetMyRoute()
		{
            return SQLConnection.Query<Route>("Select * from Route where IsBought=(?)",1);
		}

        public void UpdateHistory(HistoryElement history)
        {
            SQLConnection.Update(history);
        }

        public void DeleteAllRequest()
        {
            SQLConnection.Query<FifoRequest>("delete from FifoRequest");
        }

		/// <summary>
		/// Remove the specified Route by routeId.
		/// </summary>
		/// <param name="idRoute">Id route.</param>
		public void DeleteRoute(string idRoute)
		{
            int id = 0;
            if (!int.TryParse(idRoute, out id))
            {
				//Removing from Basic
				SQLConnection.Query<Route>("Delete from Route where RouteId=(?)", idRoute);

				//Removing from NodeLocation Detail
				SQLConnection.Query<NodeLocation>("Delete from NodeLocation where RouteId=(?)", idRoute);

                //Removing from SpecialNodeLocation Detail
				SQLConnection.Query<SpecialNodeLocation>("Delete from SpecialNodeLocation where RouteId=(?)", idRoute);
            }
            else
            {
                SQLConnection.Query<RouteDetailSQL>("Update RouteDetailSQL set IsBought=(?) where RouteId=(?)", 0, idRoute);
                SQLConnection.Query<Route>("Update Route set IsBought=(?) where RouteId=(?)", 0, idRoute);
            }

			//Removing From Favorites
			var t = SQLConnection.Table<Favourite>().ToList();
			SQLConnection.Query<Favourite>("Delete from Favourite where RouteId=(?)", idRoute);
			 t = SQLConnection.Table<Favourite>().ToList();


			var poi = SQLConnection.Table<POIFavourite>().ToList();
			poi = SQLConnection.Query<POIFavourite>("Select * from POIFavourite where PoiID in (select PoiID from POISQL where routeID==(?))", idRoute);

			SQLConnection.Query<POIFavourite>("Delete from POIFavourite where PoiID in (select PoiID from POISQL where routeID==(?))", idRoute);
			poi = SQLConnection.Table<POIFavourite>().ToList();

			//History
			var tr = this.SQLConnection.Table<HistoryElement>().ToList();
            SQLConnection.Query<HistoryElement>("Delete from HistoryElement where RouteId=(?)", idRoute);
			 tr = this.SQLConnection.Table<HistoryElement>().ToList();
		}

        public void Remove(POIFavourite fav)
        {
            SQLConnection.Query<POIFavourite>("delete from POIFavourite where PoiID = (?)", fav.PoiID);
        }

		public void Remove(Favourite fav)
		{
			SQLConnection.Query<Favourite>("delete from Favourite where RouteId = (?)", fav.RouteId);
		}

        public void Remove(HistoryElement fav)
        {
            SQLConnection.Query<HistoryElement>("delete from HistoryElement where Id = (?)", fav.Id);
        }

        public void ClearRoute()
        {
            SQLConnection.Query<Route>("DELETE FROM Route ");
            ClearRouteDetail();
        }

        public void ClearRouteDetail()
        {
            SQLConnection.Query<Route>("DELETE FROM RouteDetailSQL ");
            SQLConnection.Query<Route>("DELETE FROM RouteDetailsPicture ");
            SQLConnection.Query<Route>("DELETE FROM SpecialNodeLocation ");
            SQLConnection.Query<Route>("DELETE FROM NodeLocation ");
        }

        public void ClearAccount(int id = -1)
        {
            if (id == -1)
                SQLConnection.Query<Route>("DELETE FROM LorsavexAccount ");
            else
                SQLConnection.Query<Route>("DELETE FROM LorsavexAccount WHERE UserID == (?)", id);
        }




        public bool IsFirstRun()
        {
            if (SQLConnection.Table<ApplicationStartUp>().Count() > 0)
            {
                return false;       
            }
            return true;
        }

        /// <summary>
		/// Marks the application as started for the first time
		/// </summary>
        public void CheckAsFirstRun()
        {
            SQLConnection.Insert(new ApplicationStartUp()
            {
                DownloadDate = DateTime.Today.ToString(),
                Id = 1
            });
        }

		#endregion
		#endregion
	}
}
