/*
 * Manages the local SQLite file through Android's open helper. The constructor registers a file
 * name and a schema version, and the platform calls OnCreate when the file has no tables yet and
 * OnUpgrade when the stored version is lower than the one given. Creation issues one CREATE TABLE
 * statement per table for routes, route details and pictures, node locations, the account,
 * history, start-up data, points of interest and their types, favourites, route nodes and a
 * request queue. Upgrading drops those tables and recreates them empty, so stored data is
 * discarded whenever the version number rises.
 */
using System;
using Android.Content;
using Android.Database;
using Android.Database.Sqlite;

namespace Prilavex.Lib.Android
{
	public class DatabaseHandler : SQLiteOpenHelper
	{
        // All Static variables
        // Database Version
        private const int DATABASE_VERSION = 28;

        // Database Name
        private const string DATABASE_NAME = "prilavex.db";

        // Table names
        private const string TABLE_ADJACENT_NODES = "Adjacentnodes";
        private const string TABLE_ADJACENT_NODES_ROUTES = "AdjacentnodesRoutes";
        private const string TABLE_APPLICATION_START_UP = "ApplicationStartUp";
        private const string TABLE_FAVOURITES = "Favourites";
        private const string TABLE_HISTORY = "History";
        private const string TABLE_POI_DETAIL = "POIDetail";
        private const string TABLE_POI_FAVOURITE = "POIFavourite";
		private const string TABLE_POINT_OF_INTEREST = "PointOfInterest";
		private const string TABLE_ROUTE_COMPOSITION = "RouteComposition";
		private const string TABLE_ROUTE_DETAIL = "RouteDetail";
        private const string TABLE_ROUTE_JUNCTIONS = "RouteJunctions";
		/// <summary>
		/// Holds the same string as TABLE_ROUTE_POINT_OF_INTEREST on the next line.
		/// </summary>
		private const string TABLE_ROUTE_NODES = "RoutePointOfInterest";
        private const string TABLE_ROUTE_POINT_OF_INTEREST = "RoutePointOfInterest";
        private const string TABLE_ROUTE_POINTS = "RoutePoints";
        private const string TABLE_ROUTE_POINTS_LOCATION = "RoutePointsLocation";
        private const string TABLE_LORSAVEX_ACCOUNT = "LorsavexAccount";

        /// <summary>
        /// Kept from the constructor; the base helper also receives the same context.
        /// </summary>
        readonly Context context;

        /// <summary>
        /// Passing null as the cursor factory gives the default cursors; DATABASE_VERSION is
        /// compared with the version stored in the file on first open, and raising it sends
        /// existing installs through OnUpgrade.
        /// </summary>
        public DatabaseHandler(Context context) : base(context, DATABASE_NAME, null, DATABASE_VERSION)
        {
            this.context = context;
        }

        // Creating Tables
        public override void OnCreate(SQLiteDatabase db)
        {
            
            // The helper runs OnCreate inside one transaction, so if any statement throws, no
            // tables are left behind. Route keeps a local integer key apart from the text RouteId,
            // and IsBought defaults to 0 so rows inserted without it count as not bought.
            db.ExecSQL(@"
                CREATE TABLE Route(
                Id integer primary key autoincrement not null,
                RouteId text,
                Title text,
                Description text,
                Distance text,
                Region text,
                Picture text,
                PictureRetina text,
                Price text,
                AppleId text,
                Album text,
                StartLat real,
                StartLon real,
                Standard integer,
                Local integer,
                IsBought integer default 0
                )");

            // Price has real affinity here but text in Route, so a numeric string written here is
            // stored as a number, while the same string in Route stays text.
            db.ExecSQL(@"
                CREATE TABLE RouteDetailSQL(
                Id integer primary key autoincrement not null,
                RouteId text,
                Title text,
                Distance text,
                Content text,
                Description text,
                Region text,
                Picture text,
                PictureRetina text,
                Price real,
                AppleId text,
                Url text,
                IsBought integer default 0
                )");

            // Has no primary key, so inserting the same picture twice leaves two rows; rows refer
            // to a route detail through the text RouteDetailId.
            db.ExecSQL(@"
                CREATE TABLE RouteDetailsPicture(
                RouteDetailId text,
                Url text,
                Type integer
                )");

            // No key or uniqueness, so one RouteId can have many location rows; Start, End and X
            // are stored as text.
            db.ExecSQL(@"
                CREATE TABLE NodeLocation(
                RouteId text,
                Latitude real,
                Longitude real,
                Start text,
                End text,
                X text
                )");

            // Like NodeLocation, but each row carries a title and a real DistanceToNextnode.
            db.ExecSQL(@"
                CREATE TABLE SpecialNodeLocation(
                RouteId text,
                Latitude real,
                Longitude real,
                Title text,
                X text,
                DistanceToNextnode real
                )");

            // Rows get their own autoincrement key apart from the UserID integer; Newsletter is an
            // integer column, as SQLite has no boolean type.
            db.ExecSQL(@"
                CREATE TABLE LorsavexAccount(
                Id integer primary key autoincrement not null,
                UserID integer,
                Name text,
                FirstName text,
                Newsletter integer,
                Email text,
                Password text
                )");

            // Timestamp is text, so ordering by it follows time only if the written format sorts
            // in character order.
            db.ExecSQL(@"
                CREATE TABLE HistoryElement(
                Id integer primary key autoincrement not null,
                RouteId text,
                Timestamp text
                )");

            // Id here is a plain integer, not a primary key, so nothing stops several rows with
            // the same Id.
            db.ExecSQL(@"
                CREATE TABLE ApplicationStartUp(
                Id integer,
                DownloadDate text
                )");

            // Each row carries its routeID and poiID is not unique, so one point of interest on
            // two routes can be stored as two rows, each with its own autoincrement Id.
            db.ExecSQL(@"
                CREATE TABLE POISQL(
                Id integer primary key autoincrement not null,
                poiID integer,
                Description text,
                routeID text,
                poiTitle text,
                posubTitle text,
                poiAddressStreet text, 
                poiAddressNumber text,
                poiAddressNumberAdditional text,
                poiAddressPostCode text,
                poiAddressTown text,
                poiAddressCountry text,
                poiAddressCountryName text,
                poiAddressState text,
                poiPhoneNumber text,
                poiPositionLatitude real,
                poiPositionLongitude real,
                poiImage text,
                poiRetinaImage text,
                poiWebsite text,
                StartTimestamp text,
                EndTimestamp text,
                poiDay1OpeningAndClosing text,
                poiDay2OpeningAndClosing text,
                poiDay3OpeningAndClosing text,
                poiDay4OpeningAndClosing text,
                poiDay5OpeningAndClosing text,
                poiDay6OpeningAndClosing text,
                poiDay7OpeningAndClosing text,
                CategoryID text,
                CategoryTitle text,
                SoundFragment text,
                offerTitle text,
                offerDescription text
                )");

            // Types get an autoincrement Id that POIToPoiType refers to by TypeId.
            db.ExecSQL(@"
                CREATE TABLE PoiType(
                Id integer primary key autoincrement not null,
                Title text,
                ImagePath text,
                Status integer
                )");

            // Pairs a type id with a POI id, with no key, so the same pair can be stored twice;
            // PoiID is text here while poiID in POISQL is integer.
            db.ExecSQL(@"
                CREATE TABLE POIToPoiType(
                TypeId integer,
                PoiID text
                )");

            // Carries most POISQL columns plus poiType, but has no routeID or Description, and its
            // Id is not a key.
            db.ExecSQL(@"
                CREATE TABLE POIDetail(
                Id integer,
                poiID integer,
                poiType text,
                poiTitle text,
                posubTitle text,
                poiAddressStreet text, 
                poiAddressNumber text,
                poiAddressNumberAdditional text,
                poiAddressPostCode text,
                poiAddressTown text,
                poiAddressCountry text,
                poiAddressCountryName text,
                poiAddressState text,
                poiPhoneNumber text,
                offerTitle text,
                offerDescription text,
                poiPositionLatitude real,
                poiPositionLongitude real,
                poiImage text,
                poiRetinaImage text,
                poiWebsite text,
                StartTimestamp text,
                EndTimestamp text,
                poiDay1OpeningAndClosing text,
                poiDay2OpeningAndClosing text,
                poiDay3OpeningAndClosing text,
                poiDay4OpeningAndClosing text,
                poiDay5OpeningAndClosing text,
                poiDay6OpeningAndClosing text,
                poiDay7OpeningAndClosing text,
                CategoryID text,
                CategoryTitle text,
                SoundFragment text
                )");

            // Nothing in the schema keeps RouteId or Position unique, so the same route can be
            // stored as a favourite more than once.
            db.ExecSQL(@"
                CREATE TABLE Favourite(
                Id integer primary key autoincrement not null,
                RouteId text,
                Date text,
                Position integer
                )");

            // Same layout as Favourite, keyed to a point of interest by an integer PoiID.
            db.ExecSQL(@"
                CREATE TABLE POIFavourite(
                Id integer primary key autoincrement not null,
                PoiID integer,
                Date text,
                Position integer
                )");

            // Each route node gets an autoincrement Id apart from its text RouteNodeId and keeps
            // one coordinate pair and a title.
            db.ExecSQL(@"
                CREATE TABLE RouteNodesSQL(
                Id integer primary key autoincrement not null,
                RouteNodeId text,
                Latitude real,
                Longitude real,
                Title text
                )");

            // One row per pair of a text RouteNodeId and an integer AdjacentNodeId, so a node with
            // three neighbours has three rows.
            db.ExecSQL(@"
                CREATE TABLE RouteNodesAdjacentSQL(
                RouteNodeId text,
                AdjacentNodeId integer
                )");

            // Stores start and end coordinates beside a single Latitude and Longitude, with
            // Distance kept as text.
            db.ExecSQL(@"
                CREATE TABLE AdjacentNodeSQL(
                Id integer,
                NodeID text,
                Title text,
                Latitude real,
                Longitude real,
                Distance text,
                LatitudeStart real,
                LongitudeStart real,
                LatitudeEnd real,
                LongitudeEnd real
                )");

            // The autoincrement Id only ever increases, so reading rows ordered by Id returns them
            // in the order they were inserted.
            db.ExecSQL(@"
                CREATE TABLE FifoRequest(
                Id integer primary key autoincrement not null,
                Type text,
                Body text,
                Login text,
                Password text
                )");
        }

        // Upgrading database
        public override void OnUpgrade(SQLiteDatabase db, int oldVersion, int newVersion)
        {
            // Drop older table if existed
            db.ExecSQL("DROP TABLE IF EXISTS Route");
            // Each drop uses IF EXISTS, so upgrading a file that lacks one of these tables does
            // not throw.
            db.ExecSQL("DROP TABLE IF EXISTS RouteDetailSQL");
            db.ExecSQL("DROP TABLE IF EXISTS RouteDetailsPicture");
            db.ExecSQL("DROP TABLE IF EXISTS NodeLocation");
            db.ExecSQL("DROP TABLE IF EXISTS SpecialNodeLocation");
            db.ExecSQL("DROP TABLE IF EXISTS LorsavexAccount");
            db.ExecSQL("DROP TABLE IF EXISTS HistoryElement");
            db.ExecSQL("DROP TABLE IF EXISTS ApplicationStartUp");
            db.ExecSQL("DROP TABLE IF EXISTS POISQL");
            db.ExecSQL("DROP TABLE IF EXISTS PoiType");
            db.ExecSQL("DROP TABLE IF EXISTS POIToPoiType");
            db.ExecSQL("DROP TABLE IF EXISTS POIDetail");
            db.ExecSQL("DROP TABLE IF EXISTS Favourite");
            db.ExecSQL("DROP TABLE IF EXISTS POIFavourite");
            db.ExecSQL("DROP TABLE IF EXISTS RouteNodesSQL");
            db.ExecSQL("DROP TABLE IF EXISTS RouteNodesAdjacentSQL");
            db.ExecSQL("DROP TABLE IF EXISTS AdjacentNodeSQL");
            // NodeLocation is dropped a second time; IF EXISTS turns this repeat into a no-op.
            db.ExecSQL("DROP TABLE IF EXISTS NodeLocation");
            // After the last drop, OnCreate rebuilds every table empty, so data stored before the
            // upgrade is lost whatever oldVersion was.
            db.ExecSQL("DROP TABLE IF EXISTS FifoRequest");

            // Create tables again
            OnCreate(db);
        }
	}
}
