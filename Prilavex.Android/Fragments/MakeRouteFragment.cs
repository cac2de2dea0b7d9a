/*
 * Lets the user build a route by tapping map markers, then name and save it. LoadData fetches
 * every route node, computes a bounding box, builds one MarkerViewModel per node and calls
 * InitializeMap, which grid-clusters the nodes and puts cluster or single-node markers on the map.
 * Tapping an enabled single marker runs MakeRouteUpdateTask. Update then appends, closes or undoes
 * a leg, keeps the running distance, and leaves only the current node and its adjacent nodes
 * enabled. Camera moves are debounced for one second before the visible region is re-clustered.
 * Map changes are posted with RunOnUiThread and then awaited by sleeping, so those methods expect
 * to run off the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using Android.OS;
using Android.Views;
using Android.Graphics;
using Android.Locations;
using Android.Support.V4.App;
using Android.Widget;
using Android.Gms.Maps.Model;
using Prilavex.Android.Clustering;

using Prilavex.Android.Activities;
using Prilavex.Android.Helpers.Enums;
using Prilavex.Android.Helpers.Task;
using Prilavex.Android.ViewModel;
using Prilavex.Model;
using Android.Util;
using Android.Gms.Maps;
using Prilavex.Android.Helpers;
using Prilavex.Android.Applications;

namespace Prilavex.Android.Fragments
{
    public class MakeRouteFragment : BaseFragment, View.IOnKeyListener, GoogleMap.IOnCameraChangeListener
    {
        /// <summary>
        /// Map panel and name panel; OnNextClick, BackClick and OnKey switch between them so one is
        /// visible and the other is gone.
        /// </summary>
        private LinearLayout _mapcontent;
        private LinearLayout _namecontent;

        #region fields

        /// <summary>
        /// Found by the tag "makeroute_map" in InitializeWidgets and removed from the fragment
        /// manager in OnDestroyView.
        /// </summary>
        private BaseMapFragment baseMapFragment;

        private PrilavexMapActivity prilavexMapActivity;

        private GoogleMap map;

        
        /// <summary>
        /// Starts as the box around every node (CalculateBounds); Run later replaces it with the
        /// map's visible region before a redraw.
        /// </summary>
        private LatLngBounds bounds;
        /// <summary>
        /// Every node returned by DataService; the source for the marker view models, the
        /// clustering and the click lookup by Id.
        /// </summary>
        private List<RouteNodes> _routeNode;
        /// <summary>
        /// One view model per node, built once by InitializeMarkers; Enabled decides which icon it
        /// should show, IsClustered makes DisableMarker skip it.
        /// </summary>
        private List<MarkerViewModel> _markers;
        /// <summary>
        /// Drawn legs in drawing order; RemoveAndReDraw takes from the end, which matches undoing
        /// the newest leg.
        /// </summary>
        private List<PolylineViewModel> _polylines;
        /// <summary>
        /// Nodes picked so far, in order; each entry's DistanceToNext holds the km of the leg that
        /// leaves it.
        /// </summary>
        private List<RouteNodesViewModel> _currentroute;
        private RouteDetail _details;
        /// <summary>
        /// Total route length in km; null until a first node is picked and again once the route is
        /// emptied.
        /// </summary>
        private double? _distance = null;
        private List<AdjacentNode> _lastadjacent;
        /// <summary>
        /// Text set by Update; AfterUpdate shows a prompt toast only when Update left it empty.
        /// </summary>
        private string tmpnodes;

        private Button _next;
        private TextView _distanceText;
        private LinearLayout _distanceLayout;
        Algorithm algorithm;
        int lastZoom;
        int currentZoom;
        LatLng lastCenter;
        LatLng currentCenter;
        /// <summary>
        /// Markers placed by the last InitializeMap pass; the next pass removes them and recycles
        /// their bitmaps.
        /// </summary>
        List<MarkerViewModel> visibleMarkers = new List<MarkerViewModel>();
        /// <summary>
        /// Taken by InitializeMap and DisableMarker(list, click) while they change markers; each
        /// waits until it is true, sets it false, and sets it true again when done.
        /// </summary>
        bool CanRefresh = true;
        /// <summary>
        /// Debounces camera changes: OnCameraChange re-posts Run through it.
        /// </summary>
        Handler mapChangeHandler = new Handler();
        /// <summary>
        /// True after the user taps the first node again to close the loop; Update uses it to
        /// choose between appending, reopening and undoing.
        /// </summary>
        bool IsClose = false;

        /// <summary>
        /// Static, so it is shared by every instance; InitializeWidgets resets it to false.
        /// </summary>
        private static bool IsNameView = false;
        private Button _nextName;
        private EditText _name;
        private EditText _description;
        #endregion

        public MakeRouteFragment() { }

        public override  View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.MakeRouteMapFragment, container, false);
        }

        public override void OnActivityCreated(Bundle p0)
        {
            base.OnActivityCreated(p0);
            // Created here, before MakeRouteTask starts, because LoadData and InitializeMarkers
            // add to these lists.
            _markers = new List<MarkerViewModel>();
            _currentroute = new List<RouteNodesViewModel>();
            _polylines = new List<PolylineViewModel>();

            // Lets the root view catch the hardware Back key through OnKey.
            View.SetOnKeyListener(this);
           
            // Starts loading the nodes; LoadRepeat runs the same task again after a failed load.
            CurrentTask = new MakeRouteTask(this);
            CurrentTask.Execute();
        }

        public override void OnDestroyView()
        {
            // Removes the nested map fragment found in InitializeWidgets before the base view is
            // torn down.
            FragmentTransaction ft = FragmentManager.BeginTransaction();
            ft.Remove(baseMapFragment);
            ft.Commit();

            base.OnDestroyView();
        }
        public override void OnDestroy()
        {
            // Removes both map markers of every view model and recycles their bitmaps. Cleared
            // markers are set to null.
            foreach (MarkerViewModel model in _markers)
            {
                if (model.EnabledMarker != null)
                {
                    model.EnabledMarker.Remove();
                    model.EnabledMarker = null;
                }

                if (model.EnabledBitmap != null)
                {
                    model.EnabledBitmap.Recycle();
                    model.EnabledBitmap.Dispose();
                }

                if (model.DisabledMarker != null)
                {
                    model.DisabledMarker.Remove();
                    model.DisabledMarker = null;
                }

                if (model.DisabledBitmap != null)
                {
                    model.DisabledBitmap.Recycle();
                    model.DisabledBitmap.Dispose();
                }
            }
            
            if (_markers != null)
            {
                _markers.Clear();
            }

            base.OnDestroy();
        }


        public void OnPostRouteSave(string id)
        {
            // The route Id is handed over through a static field on RouteInfoFragment, set before
            // the navigation call.
            RouteInfoFragment fragment = new RouteInfoFragment() { PreviousView = RouteInfoFragment.Previous.MAKE_ROUTE };
            RouteInfoFragment.RouteID = id;
            ((TabNavigatorActivity)Activity).NavigateTo(fragment, true);
        }
        protected override void InitializeWidgets()
        {
			this.GetView<LinearLayout>(Resource.Id.map_content, out _mapcontent);
			this.GetView<LinearLayout>(Resource.Id.namecontent, out _namecontent);
			IsNameView = false;
			this.GetView<Button> (Resource.Id.nextButton, out _next);
			this.GetView<TextView>(Resource.Id.distance, out _distanceText);
			this.GetView<LinearLayout> (Resource.Id.distance_layout, out _distanceLayout);

            // If the map fragment or its hosted PrilavexMapActivity is missing, the method returns
            // early. Next, marker clicks and the name panel are then not wired up.
            baseMapFragment = (BaseMapFragment)FragmentManager.FindFragmentByTag("makeroute_map");
            if (baseMapFragment == null)
            {
                return;
            }

            prilavexMapActivity = baseMapFragment.LocalActivityManager.CurrentActivity as PrilavexMapActivity;
            if (prilavexMapActivity == null)
            {
                return;
            }

            // The map activity's back button goes through BackClick, so it first closes the name
            // panel.
            prilavexMapActivity.BackClick = BackClick;

			_next.Click += OnNextClick;
			// The GoogleMap comes from the SupportMapFragment tagged "map" inside the hosted
			// activity, not from this fragment's layout.
			map = ((SupportMapFragment)prilavexMapActivity.SupportFragmentManager.FindFragmentByTag("map")).Map;
			map.MarkerClick += ClickMarker;

			//--namestuff
			this.GetView<EditText>(Resource.Id.editName, out _name);
			this.GetView<EditText>(Resource.Id.editDescription, out _description);
			this.GetView<Button>(Resource.Id.nextNameButton, out _nextName);

			// The text fields get the same key listener, so Back while typing also returns from
			// the name panel.
			_name.SetOnKeyListener(this);
			_description.SetOnKeyListener(this);

			_nextName.Click += NextNameClick;
        }

		private void BackClick(object sender, EventArgs e)
		{
			// Back from the name panel returns to the map and keeps the picked route; from the map
			// it falls through to the default back handling.
			if (IsNameView)
			{
				_mapcontent.Visibility = ViewStates.Visible;
				_namecontent.Visibility = ViewStates.Gone;
				IsNameView = false;
			}
			else
			{
				BackButtonClick(sender, e);
			}
		}

        public bool OnKey(View v, Keycode keyCode, KeyEvent e)
        {
            // Back is consumed, returning true, in both branches; any other key returns false so
            // normal handling continues.
            if (keyCode == Keycode.Back)
            {
                if (IsNameView)
                {
                    _mapcontent.Visibility = ViewStates.Visible;
                    _namecontent.Visibility = ViewStates.Gone;
                    IsNameView = false;
                }
                else
                {
                    BackButtonClick(null, null);
                }
                return true;
            }
            return false;
        }

        private void OnNextClick(object sender, EventArgs e)
        {
            // Needs at least two picked nodes, that is one leg, before the name panel opens.
            if (_currentroute.Count > 1)
            {
                _namecontent.Visibility = ViewStates.Visible;
                _mapcontent.Visibility = ViewStates.Gone;
                IsNameView = true;
            }
            else
            {
                ShowMessage(MessageType.Info, Resources.GetString(Resource.String.PleaseSelectMorePoints), false);
            }
        }

        /// <summary>
        /// With bounds, only nodes inside the box are clustered. For example, with SW (52.0, 4.0)
        /// and NE (52.5, 5.0), a node at (52.3, 4.5) is kept and one at (51.9, 4.5) is left out.
        /// With null, every node is used together with the stored bounds.
        /// </summary>
        public void InitializeMap(LatLngBounds bounds = null)
        {
            PrilavexApplication.WriteToLog("Make route - begin map initialization");
            List<RouteNodes> subRouteNodes = new List<RouteNodes>();
            if (bounds != null)
            {
                subRouteNodes.AddRange(_routeNode.Where(x => x.Latitude >= bounds.Southwest.Latitude && x.Latitude <= bounds.Northeast.Latitude && x.Longitude >= bounds.Southwest.Longitude && x.Longitude <= bounds.Northeast.Longitude));
            }
            else
            {
                PrilavexApplication.WriteToLog("Make route - bounds is null. Use default bounds");
                bounds = this.bounds;
                subRouteNodes.AddRange(_routeNode);
            }

            PrilavexApplication.WriteToLog(String.Format("Make route - bounds: Southwest = {0} {1}, Northeast = {2} {3}", bounds.Southwest.Latitude, bounds.Southwest.Longitude, bounds.Northeast.Latitude, bounds.Northeast.Longitude));
            PrilavexApplication.WriteToLog("Make route - run clustering algorithm");

            try
            {
                algorithm = new Algorithm(subRouteNodes);
                // Grid clustering over the given bounds with the arguments 10 and 10; a thrown
                // exception is only logged.
                algorithm.Run(ClusteringType.GridCluster, bounds, 10, 10);
                PrilavexApplication.WriteToLog("Make route - clustering algorithm finished");
            }
            catch (Exception ex)
            {
                PrilavexApplication.WriteToLog("Make route - error while clustering");
                PrilavexApplication.LogException(ex);
            }
            
            // Old markers are removed on the UI thread by a posted action that this method does
            // not wait for.
            if (visibleMarkers != null && visibleMarkers.Count > 0)
            {
                Activity.RunOnUiThread(() =>
                {
                    PrilavexApplication.WriteToLog("Make route - clear old visible markers");
                    foreach (MarkerViewModel model in visibleMarkers)
                    {
                        try
                        {
                            if (model.EnabledBitmap != null)
                            {
                                model.EnabledBitmap.Recycle();
                                model.EnabledBitmap.Dispose();
                                model.EnabledBitmap = null;
                            }

                            if (model.DisabledBitmap != null)
                            {
                                model.DisabledBitmap.Recycle();
                                model.DisabledBitmap.Dispose();
                                model.DisabledBitmap = null;
                            }

                            if (model.EnabledMarker != null)
                            {
                                model.EnabledMarker.Remove();
                                model.EnabledMarker.Dispose();
                                model.EnabledMarker = null;
                            }

                            if (model.DisabledMarker != null)
                            {
                                model.DisabledMarker.Remove();
                                model.DisabledMarker.Dispose();
                                model.DisabledMarker = null;
                            }
                        }
                        catch (Exception ex)
                        {
                            PrilavexApplication.WriteToLog(String.Format("Make route - exception while clear marker {0}", model.ToString()));
                            PrilavexApplication.LogException(ex);
                        }
                    }
                    visibleMarkers.Clear();
                });

            }

            // Every marker is first flagged as clustered; the single-node branch below clears the
            // flag only for markers it draws, so DisableMarker touches only those.
            if (_markers != null && _markers.Count > 0)
            {
                foreach (MarkerViewModel model in _markers)
                {
                    model.IsClustered = true;
                }
            }
            else
            {
                PrilavexApplication.WriteToLog("Make route - _markers collection is null or empty");
            }
            
          
            // Spins until no other marker pass holds CanRefresh, then takes it.
            do
            {
            } while (!CanRefresh);

            CanRefresh = false;


            bool canGoFurther = true;
            if (algorithm.Clusters != null && algorithm.Clusters.Count > 0)
            {
                foreach (XY item in algorithm.Clusters)
                {
                   
                    MarkerOptions markerOptions = new MarkerOptions();
                    markerOptions.SetPosition(new LatLng(item.X, item.Y));
                    // A cluster of more than one node gets a count icon and the snippet "false",
                    // so ClickMarker ignores taps on it.
                    if (item.Size > 1)
                    {
                        MarkerViewModel vMarker = new MarkerViewModel();
                        vMarker.EnabledBitmap = BitmapHelper.GetClusterMarker(Activity, item.Size.ToString());
                        markerOptions.SetSnippet("false");
                        markerOptions.InvokeIcon(BitmapDescriptorFactory.FromBitmap(vMarker.EnabledBitmap));

                        // Each marker is posted to the UI thread, and this thread sleeps in 5 ms
                        // steps until the post has run. The next marker starts only after this one
                        // is on the map.
                        canGoFurther = false;
                        Activity.RunOnUiThread(() =>
                        {
                            vMarker.EnabledMarker = map.AddMarker(markerOptions);
                            visibleMarkers.Add(vMarker);
                            canGoFurther = true;
                        });

                        while (!canGoFurther)
                        {
                            Thread.Sleep(5);
                        }
                    }
                    else
                    {
                        // A single-node cluster is matched back to its view model and node by
                        // exact coordinate equality; if either is not found, it is only logged and
                        // nothing is drawn.
                        MarkerViewModel viewModel = _markers.FirstOrDefault(x => x.Latitude == item.X && x.Longitude == item.Y);
                        RouteNodes node = subRouteNodes.FirstOrDefault(x => x.Latitude == item.X && x.Longitude == item.Y);

                        if (viewModel != null && node != null)
                        {
                            viewModel.IsClustered = false;

                            // Disabled nodes get the snippet "false" and enabled nodes "true". The
                            // title holds the node Id, which ClickMarker parses back.
                            if (!viewModel.Enabled)
                            {
                                viewModel.DisabledBitmap = BitmapHelper.GetRouteSpecialPointDisable(Activity, node.Title);

                                markerOptions.InvokeIcon(BitmapDescriptorFactory.FromBitmap(viewModel.DisabledBitmap));
                                markerOptions.SetTitle(node.Id.ToString());
                                markerOptions.SetSnippet("false");

                                canGoFurther = false;
                                Activity.RunOnUiThread(() =>
                                {
                                    viewModel.DisabledMarker = map.AddMarker(markerOptions);
                                    visibleMarkers.Add(viewModel);
                                    canGoFurther = true;
                                });

                                while (!canGoFurther)
                                {
                                    Thread.Sleep(5);
                                }
                            }
                            else
                            {
                                viewModel.EnabledBitmap = BitmapHelper.GetRouteSpecialPoint(Activity, node.Title);
                                markerOptions.SetSnippet("true");
                                markerOptions.SetTitle(node.Id.ToString());
                                markerOptions.InvokeIcon(BitmapDescriptorFactory.FromBitmap(viewModel.EnabledBitmap));

                                canGoFurther = false;
                                Activity.RunOnUiThread(() =>
                                {
                                    viewModel.EnabledMarker = map.AddMarker(markerOptions);
                                    visibleMarkers.Add(viewModel);
                                    canGoFurther = true;
                                });

                                while (!canGoFurther)
                                {
                                    Thread.Sleep(5);
                                }
                            }
                        }
                        else if (viewModel == null)
                            PrilavexApplication.WriteToLog("Make route - cannot add marker on map because viewModel is null");
                        else if(node == null)
                            PrilavexApplication.WriteToLog("Make route - cannot add marker on map because routeNode is null");
                    }
                }
            }
            else
            {
                PrilavexApplication.WriteToLog("Make route - clustered collection is null or empty");
            }

            // Releases the marker lock; the short sleep follows the same pattern as the end of
            // DisableMarker(list, click).
            CanRefresh = true;
            Thread.Sleep(10);

            // The camera listener is attached only after the first draw. The zoom and center saved
            // here are what Run compares later moves against.
            Activity.RunOnUiThread(() =>
            {
                map.SetOnCameraChangeListener(this);
                lastZoom = (int)map.CameraPosition.Zoom;
                lastCenter = map.CameraPosition.Target;
            });
        }
        private void ClickMarker(object sender, GoogleMap.MarkerClickEventArgs e)
        {
            // Only enabled single-node markers carry the snippet "true"; their title is turned
            // back into the node Id for the update task.
            if (e.P0.Snippet == "true")
            {
                int id = Convert.ToInt32(e.P0.Title);

                CurrentTask = new MakeRouteUpdateTask(this, id);
                Log.Info("BeforeUpdateTask", "id " + id);
                CurrentTask.Execute();
            }
        }

        private void Draw(RouteNodes first, RouteNodes last = null)
        {
            // Nothing is drawn for a single node. RouteTask receives the node Ids, which
            // DrawPolyline later gets, and Execute receives the RouteNodeIds.
            if (last != null)
            {
                CurrentTask = new RouteTask(this, first.Id, last.Id);
                Log.Info("BeforeRouteTask", String.Format("Start = {0},{1}; End = {2},{3}", first.Latitude, first.Longitude, last.Latitude, last.Longitude));
                CurrentTask.Execute(first.RouteNodeId, last.RouteNodeId);
            }
        }
        public void DrawPolyline(DirectionSteps directionSteps,int firstId, int lastId)
        {
            // With no steps, nothing is drawn and no entry is added to _polylines.
            if (directionSteps != null && directionSteps.Steps != null)
            {
                 double lastlat = 0;
                 double lastlng = 0;
                 PolylineViewModel model = new PolylineViewModel();

                PolylineOptions lineOptions = new PolylineOptions();
                // Blue at alpha 191 of 255, so about 75% opaque.
                lineOptions.InvokeColor(Color.Argb(191, 27, 88, 156));

                // The line passes through the start coordinate of each direction step, in step
                // order.
                foreach (DirectionStep step in directionSteps.Steps)
                {
                    lastlat = step.StartLatitude;
                    lastlng = step.StartLongitude;
                    lineOptions.Add(new LatLng(lastlat, lastlng));
                }
                model.IdNode1 = firstId;
                model.IdNode2 = lastId;
                model.Line = map.AddPolyline(lineOptions);
                model.Steps = directionSteps.Steps;
                _polylines.Add(model);
            }
        }

        private void RemoveAndReDraw()
        {
            // Removes the newest leg from both the map and the list; nothing is drawn again here.
            if (_polylines.Count > 0)
            {
                PolylineViewModel line = _polylines.Last();
                line.Line.Remove();
                _polylines.Remove(line);
            }
        }

        private void RemoveFirstLine()
        {
            // Removes the first line from the map and then empties the whole list; Update calls it
            // when the route holds a single node.
            if (_polylines.Count > 0)
            {
                _polylines[0].Line.Remove();
                _polylines.Clear();
            }
        }

        private float GetDistance(RouteNodesViewModel node1, RouteNodesViewModel node2)
        {
            double latitude1 = node1.Node.Latitude;
            double longitude1 = node1.Node.Longitude;

            double latitude2 = node2.Node.Latitude;
            double longitude2 = node2.Node.Longitude;

            float[] results = new float[1];
            // DistanceBetween writes metres into results[0]; dividing by 1000 gives km, so 2500 m
            // returns 2.5.
            Location.DistanceBetween(latitude1, longitude1, latitude2, longitude2, results);
            return results[0] / 1000;
        }

        public void Update(int id)
        {
            // clicknode is the tapped node. viewModel is non-null only when that node is already
            // in the route.
            RouteNodes clicknode = _routeNode.FirstOrDefault(x => x.Id == id);
            RouteNodesViewModel viewModel = _currentroute.FirstOrDefault(x => x.Node.Id == id);
            tmpnodes = string.Empty;
            if (clicknode == null)
            {
                Log.Error(TAG, String.Format("Clicked node is null. Id = {0}", id));
                return;
            }

            bool updated = false;
            RouteNodesViewModel vm = new RouteNodesViewModel();
            vm.Node = clicknode;

            // First branch: the node is not yet in the route, or it is the start node of an open
            // route with two or more nodes, which closes the loop.
            if (viewModel == null || _currentroute.Count > 1 &&
                    clicknode.RouteNodeId == _currentroute[0].Node.RouteNodeId &&
                    !IsClose)
            {
                Log.Info(TAG, String.Format("Clicked viewModel is null. Id = {0}", id));

                // With one node picked, any line left in _polylines is cleared before the next
                // leg.
                if (_currentroute.Count == 1)
                {
                    Activity.RunOnUiThread(() =>
                    {
                        RemoveFirstLine();
                    });
                }

                // The new leg is added to the total and stored on the current last node. Example:
                // route [A] at 0 km, then tap B 1.2 km away; A.DistanceToNext becomes 1.2 and the
                // total becomes 1.2. The first pick just sets the total to 0.
                if (_currentroute.Count != 0)
                {
                    float tmp = GetDistance(_currentroute.Last(), vm);
                    _distance = _distance + tmp;

                    _currentroute.Last().DistanceToNext = tmp;
                }
                else
                {
                    _distance = 0;
                }

                // Tapping the start node is not appended again; it sets IsClose, so the route ends
                // where it began.
                if (_currentroute.Count == 0 || _currentroute[0].Node.RouteNodeId != vm.Node.RouteNodeId)
                {
                    _currentroute.Add(vm);
                }
                else
                {
                    IsClose = true;
                }

                // With a new node appended, the leg from the second-to-last node to the last is
                // drawn. When closing, the leg from the last node back to the start is drawn. A
                // one-node route draws nothing.
                Activity.RunOnUiThread(() =>
                {
                    if (_currentroute.Count != 1)
                    {
                        if (_currentroute.Count == 0 || _currentroute[0].Node.RouteNodeId != vm.Node.RouteNodeId)
                        {
                            Draw(_currentroute[_currentroute.Count - 2].Node, _currentroute.Last().Node);
                            Log.Verbose(Class.SimpleName, "Draw version {0}", 1);
                        }
                        else
                        {
                            Draw(_currentroute[_currentroute.Count - 1].Node, vm.Node);
                            Log.Verbose(Class.SimpleName, "Draw version {0}", 2);
                        }

                    }

                });

                updated = true;
            }
            else if (IsClose && viewModel == _currentroute[0])
            {
                updated = true;
                clicknode = _currentroute.Last().Node;

                _distance -= _currentroute.Last().DistanceToNext;

                Activity.RunOnUiThread(() =>
                {
                    RemoveAndReDraw();

                });
                IsClose = false;
            }
            else if (viewModel == _currentroute.Last() && !IsClose)
            {
                updated = true;
                if (_currentroute.Count == 1)
                {
                    // Removing the only node empties the route: no current node, and the distance
                    // becomes null, which hides the distance bar.
                    clicknode = null;
                    _distance = null;
                }
                else
                {
                    _distance = _distance - _currentroute[_currentroute.Count - 2].DistanceToNext;
                    clicknode = _currentroute[_currentroute.Count - 2].Node;
                }
                Activity.RunOnUiThread(() =>
                {
                    RemoveAndReDraw();

                });
             
                _currentroute.Remove(viewModel);
            }

            // Taps on any other node, such as a middle node, change nothing and leave tmpnodes
            // empty, so AfterUpdate shows a prompt.
            if (updated)
            {
                if (clicknode != null)
                {
                    MarkerViewModel markerviewModel = _markers.FirstOrDefault(x => x.Id == clicknode.Id);
                    if (markerviewModel != null)
                    {
                        // A closed route allows no further picks: passing null as the neighbour
                        // list enables only the current node.
                        if (IsClose)
                        {

                            tmpnodes = clicknode.Title + "(" + clicknode.RouteNodeId + ") have adjacentnode: ";
                            DisableMarker(null, clicknode);
                        }
                        else
                        {
                            if (markerviewModel.AdjacentNode == null)
                            {
                                // Adjacent nodes are fetched once per marker and cached on it;
                                // later visits reuse the cached list.
                                markerviewModel.AdjacentNode = DataService.GetAdjacentRouteNodes(clicknode.RouteNodeId, false);
                            }

                            if (markerviewModel.AdjacentNode != null)
                            {
                                tmpnodes = clicknode.Title + "(" + clicknode.RouteNodeId + ") have adjacentnode: ";
                                foreach (AdjacentNode tmp in markerviewModel.AdjacentNode)
                                {
                                    tmpnodes += tmp.Title + "(" + tmp.NodeID + "), ";
                                }

                                // Enables the current node and its neighbours and disables the
                                // rest. tmpnodes is filled, so AfterUpdate shows no prompt.
                                DisableMarker(markerviewModel.AdjacentNode, clicknode);
                            }
                            else
                            {
                                tmpnodes = "webservice did not respond";
                            }
                        }
                    }

                }
                else
                {
                    // With the route emptied, every node that has any adjacent node becomes
                    // tappable again, as after loading.
                    DisableMarker();
                }
                
            }
        }

        public void AfterUpdate()
        {
            if (_distance.HasValue)
            {
                // The total in km shown with no decimals, so 2.46 appears as "2" and 2.7 as "3".
                _distanceText.Text = _distance.Value.ToString("0");
                _distanceLayout.Visibility = ViewStates.Visible;
            }
            else
            {
                _distanceLayout.Visibility = ViewStates.Invisible;
            }
            // A non-empty tmpnodes is not shown here; only an empty one leads to the next-point or
            // first-point prompt.
            if (string.IsNullOrEmpty(tmpnodes))
            {
                if (_currentroute.Count > 0)
                {
                    tmpnodes = Resources.GetString(Resource.String.PleaseSelectNextPoint);
                }
                else
                {
                    tmpnodes = Resources.GetString(Resource.String.PleaseSelectFirstPoint);
                }
                Toast.MakeText(Activity, tmpnodes, ToastLength.Short).Show();
            }
        }

        

        /// <summary>
        /// Restores the state after loading. Markers whose node has adjacent nodes become enabled
        /// and the rest disabled. Clustered markers only get the flag, because they have no single
        /// marker on the map. This overload does not take CanRefresh.
        /// </summary>
        private void DisableMarker()
        {
            MarkerOptions markerOptions = null;
            MarkerViewModel viewModel;
            bool canGoFurther = true;
            for (int i = 0; i < _markers.Count; i++)
            {
                viewModel = _markers[i];
                RouteNodes node = _routeNode.FirstOrDefault(x => x.Id == viewModel.Id);
                if (node != null && node.AdjacentNodes != null && node.AdjacentNodes.Count != 0)
                {
                    viewModel.Enabled = true;
                    if (viewModel.IsClustered)
                    {
                        continue;
                    }

                    // A marker's enabled and disabled map markers are created on first need and
                    // then only shown or hidden.
                    if (viewModel.EnabledMarker == null)
                    {
                        //Marker is not created
                        //Create marker with enabled option
                        markerOptions = new MarkerOptions();
                        markerOptions.SetPosition(new LatLng(viewModel.Latitude, viewModel.Longitude));
                        markerOptions.SetSnippet("true");
                        markerOptions.SetTitle(viewModel.Id.ToString());

                        viewModel.EnabledBitmap = BitmapHelper.GetRouteSpecialPoint(Activity, viewModel.Title);
                        markerOptions.InvokeIcon(BitmapDescriptorFactory.FromBitmap(viewModel.EnabledBitmap));

                        canGoFurther = false;
                        Activity.RunOnUiThread(() =>
                        {
                            viewModel.EnabledMarker = map.AddMarker(markerOptions);
                            canGoFurther = true;
                        });

                        while (!canGoFurther)
                        {
                            Thread.Sleep(5);
                        }
                    }
                    else
                    {
                        canGoFurther = false;
                        Activity.RunOnUiThread(() =>
                        {
                            viewModel.EnabledMarker.Visible = true;
                            canGoFurther = true;
                        });

                        while (!canGoFurther)
                        {
                            Thread.Sleep(5);
                        }
                    }

                    // The twin marker is hidden so that only one icon of the pair is visible at a
                    // time.
                    if (viewModel.DisabledMarker != null)
                    {
                        canGoFurther = false;
                        Activity.RunOnUiThread(() =>
                        {
                            viewModel.DisabledMarker.Visible = false;
                            canGoFurther = true;
                        });

                        while (!canGoFurther)
                        {
                            Thread.Sleep(5);
                        }
                    }
                }
                else
                {
                    viewModel.Enabled = false;
                    if (viewModel.IsClustered)
                    {
                        continue;
                    }

                    // Same steps as the enabled case, with the disabled icon and the snippet
                    // "false", so taps on it are ignored.
                    if (viewModel.DisabledMarker == null)
                    {
                        //Marker is not created
                        //Create marker with disabled option
                        markerOptions = new MarkerOptions();
                        markerOptions.SetPosition(new LatLng(viewModel.Latitude, viewModel.Longitude));
                        markerOptions.SetSnippet("false");
                        markerOptions.SetTitle(viewModel.Id.ToString());

                        viewModel.DisabledBitmap = BitmapHelper.GetRouteSpecialPointDisable(Activity, viewModel.Title);
                        markerOptions.InvokeIcon(BitmapDescriptorFactory.FromBitmap(viewModel.DisabledBitmap));

                        canGoFurther = false;
                        Activity.RunOnUiThread(() =>
                        {
                            viewModel.DisabledMarker = map.AddMarker(markerOptions);
                            canGoFurther = true;
                        });

                        while (!canGoFurther)
                        {
                            Thread.Sleep(5);
                        }
                    }
                    else
                    {
                        canGoFurther = false;
                        Activity.RunOnUiThread(() =>
                        {
                            viewModel.DisabledMarker.Visible = true;
                            canGoFurther = true;
                        });

                        while (!canGoFurther)
                        {
                            Thread.Sleep(5);
                        }
                    }

                    if (viewModel.EnabledMarker != null)
                    {
                        canGoFurther = false;
                        Activity.RunOnUiThread(() =>
                        {
                            viewModel.EnabledMarker.Visible = false;
                            canGoFurther = true;
                        });

                        while (!canGoFurther)
                        {
                            Thread.Sleep(5);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enables the clicked node and every marker whose NodeId matches an adjacent node's
        /// NodeID; all other markers are disabled. With null nodes, only the clicked node stays
        /// enabled. It waits for and holds CanRefresh, like InitializeMap.
        /// </summary>
        private void DisableMarker(List<AdjacentNode> nodes, RouteNodes click)
        {
            MarkerOptions markerOptions = null;
            MarkerViewModel viewModel;
            bool canGoFurther = true;
            do
            {
            } while (!CanRefresh);

            CanRefresh = false;
            for (int i = 0; i < _markers.Count; i++)
            {
                viewModel = _markers[i];
                AdjacentNode node = null;
                if (nodes != null)
                {
                    node = nodes.FirstOrDefault(x => x.NodeID == viewModel.NodeId);
                }
                // The clicked node is matched by Id, its neighbours by route node Id.
                if (node != null || viewModel.Id == click.Id)
                {
                    viewModel.Enabled = true;
                    if (viewModel.IsClustered)
                    {
                        continue;
                    }

                    // Created on first need, then only made visible on later passes, as in the
                    // parameterless overload.
                    if (viewModel.EnabledMarker == null)
                    {
                        //Marker is not created
                        //Create marker with enabled option
                        markerOptions = new MarkerOptions();
                        markerOptions.SetPosition(new LatLng(viewModel.Latitude, viewModel.Longitude));
                        markerOptions.SetSnippet("true");
                        markerOptions.SetTitle(viewModel.Id.ToString());

                        viewModel.EnabledBitmap = BitmapHelper.GetRouteSpecialPoint(Activity, viewModel.Title);
                        markerOptions.InvokeIcon(BitmapDescriptorFactory.FromBitmap(viewModel.EnabledBitmap));

                        canGoFurther = false;
                        Activity.RunOnUiThread(() =>
                        {
                            viewModel.EnabledMarker = map.AddMarker(markerOptions);
                            canGoFurther = true;
                        });

                        while (!canGoFurther)
                        {
                            Thread.Sleep(5);
                        }
                    }
                    else
                    {
                        canGoFurther = false;
                        Activity.RunOnUiThread(() =>
                        {
                            viewModel.EnabledMarker.Visible = true;
                            canGoFurther = true;
                        });

                        while (!canGoFurther)
                        {
                            Thread.Sleep(5);
                        }
                    }

                    // The disabled twin is hidden so only the enabled icon of this node shows.
                    if (viewModel.DisabledMarker != null)
                    {
                        canGoFurther = false;
                        Activity.RunOnUiThread(() =>
                        {
                            viewModel.DisabledMarker.Visible = false;
                            canGoFurther = true;
                        });

                        while (!canGoFurther)
                        {
                            Thread.Sleep(5);
                        }
                    }
                }
                else
                {
                    viewModel.Enabled = false;
                    if (viewModel.IsClustered)
                    {
                        continue;
                    }

                    // Unreachable nodes get the disabled icon and the snippet "false", which
                    // ClickMarker ignores.
                    if (viewModel.DisabledMarker == null)
                    {
                        //Marker is not created
                        //Create marker with disabled option
                        markerOptions = new MarkerOptions();
                        markerOptions.SetPosition(new LatLng(viewModel.Latitude, viewModel.Longitude));
                        markerOptions.SetSnippet("false");
                        markerOptions.SetTitle(viewModel.Id.ToString());

                        viewModel.DisabledBitmap = BitmapHelper.GetRouteSpecialPointDisable(Activity, viewModel.Title);
                        markerOptions.InvokeIcon(BitmapDescriptorFactory.FromBitmap(viewModel.DisabledBitmap));

                        canGoFurther = false;
                        Activity.RunOnUiThread(() =>
                        {
                            viewModel.DisabledMarker = map.AddMarker(markerOptions);
                            canGoFurther = true;
                        });

                        while (!canGoFurther)
                        {
                            Thread.Sleep(5);
                        }
                    }
                    else
                    {
                        canGoFurther = false;
                        Activity.RunOnUiThread(() =>
                        {
                            viewModel.DisabledMarker.Visible = true;
                            canGoFurther = true;
                        });

                        while (!canGoFurther)
                        {
                            Thread.Sleep(5);
                        }
                    }

                    // The enabled twin is hidden so a now-unreachable node cannot be tapped.
                    if (viewModel.EnabledMarker != null)
                    {
                        canGoFurther = false;
                        Activity.RunOnUiThread(() =>
                        {
                            viewModel.EnabledMarker.Visible = false;
                            canGoFurther = true;
                        });

                        while (!canGoFurther)
                        {
                            Thread.Sleep(5);
                        }
                    }
                }
            }
            // Releases the lock for the next InitializeMap or DisableMarker pass.
            CanRefresh = true;
            Thread.Sleep(10);
        }

        private void LoadRepeat()
        {
            // Retry callback for the no-data message: runs the initial load task again.
            CurrentTask = new MakeRouteTask(this);
            CurrentTask.Execute();
        }

        public void LoadData()
        {
            _routeNode = DataService.GetRouteNodes(false);
            // With no nodes, a message with a retry action is shown and the map is not built.
            if (_routeNode == null || _routeNode.Count == 0)
            {
                ShowNoDataMessage(Resources.GetString(Resource.String.LoadingProblems), LoadRepeat, "Opnieuw", true);
            }
            else
            {
                // Order matters: InitializeMap reads this.bounds and _markers, so both are set
                // first.
                bounds = CalculateBounds(_routeNode);
                InitializeMarkers();
                InitializeMap(null);
            }
        }
        
       
        public void AfterLoadData()
        {
           
        }

        private LatLngBounds CalculateBounds(List<RouteNodes> routeNodes)
        {
            double? minLat = null;
            double? minLong = null;
            double? maxLat = null;
            double? maxLong = null;

            // A running min/max over all nodes, starting from null. With an empty list the values
            // stay null and the casts below throw; LoadData calls this only with a non-empty list.
            foreach (var node in routeNodes)
            {
                minLat = MathExtensions.Min(node.Latitude, minLat);
                minLong = MathExtensions.Min(node.Longitude, minLong);
                maxLat = MathExtensions.Max(node.Latitude, maxLat);
                maxLong = MathExtensions.Max(node.Longitude, maxLong);
            }

            return new LatLngBounds(new LatLng((double)minLat, (double)minLong), new LatLng((double)maxLat, (double)maxLong));
        }

        private void InitializeMarkers()
        {
            foreach (RouteNodes model in _routeNode)
            {
                // A node starts enabled when it has at least one adjacent node, which matches the
                // state the parameterless DisableMarker restores.
                MarkerViewModel vModel = new MarkerViewModel() { Latitude = model.Latitude, Longitude = model.Longitude, Title = model.Title, Id = model.Id, NodeId = model.RouteNodeId, Enabled = model.AdjacentNodes != null && model.AdjacentNodes.Count != 0 ? true : false };
                _markers.Add(vModel);
            }
        }

        public void OnCameraChange(CameraPosition p0)
        {
            Log.Info(TAG, String.Format("Center: {0}, Zoom: {1}", p0, map.CameraPosition.Zoom));

            currentZoom = (int)p0.Zoom;
            currentCenter = p0.Target;

            // Each camera change cancels the pending Run and posts it again for 1000 ms later, so
            // Run fires once the map has been still for a second.
            mapChangeHandler.RemoveCallbacks(Run);
            mapChangeHandler.PostDelayed(Run, 1000);
        }

        public void Run()
        {
            try
            {
                // Redraws only when the whole-number zoom or the center differs from the values
                // saved by InitializeMap; a zoom from 12.3 to 12.8 counts as unchanged.
                if (currentZoom != lastZoom || lastCenter.Latitude != currentCenter.Latitude || lastCenter.Longitude != currentCenter.Longitude)
                {
                    if (map != null)
                    {
                        // The visible region replaces the stored bounds and is passed to the
                        // redraw task.
                        bounds = map.Projection.VisibleRegion.LatLngBounds;
                    }
                    if (Activity != null)
                    {
                        Activity.RunOnUiThread(() =>
                            {
                                CurrentTask = new MakeRouteRedrawTask(this, bounds);
                                CurrentTask.Execute();
                            });
					} 
                }
            }
            catch (System.Exception ex)
            {
                PrilavexApplication.LogException(ex);
            }
        }

		private void NextNameClick (object sender, EventArgs e)
		{
			// A name is required; the description may be empty. The model gets references to the
			// live route and polyline lists, and a null distance is saved as 0.
			if (!string.IsNullOrEmpty (_name.Text)) {
				SaveRouteTaskModel model = new SaveRouteTaskModel ();
				model.CurrentRoute = _currentroute;
				model.Polylines = _polylines;
				model.Distance = _distance == null ? 0 : (double)_distance;
				model.Name = _name.Text;
				model.Description = _description.Text;

				CurrentTask = new SaveRouteTask (this);
				CurrentTask.Execute (model);
			} else {
				ShowMessage (MessageType.Info, Resources.GetString (Resource.String.InsertRouteName), false);
			}
		}
    }
}
