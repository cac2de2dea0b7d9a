/*
 * Shows a clickable region map and opens the route list for the region the user taps. A touch on
 * the visible map is resolved by reading the pixel colour at the same position in a second,
 * colour-coded area image and matching it against a fixed colour per region. The chosen region is
 * kept in ClickRegion, so the retry button of the no-connection dialog can open the same list
 * again. Another button opens all routes, and a restore button asks the billing service to restore
 * purchases. SetImageMapSize scales both images together, so touch coordinates line up between
 * them.
 */
using System;
using System.Threading;
using Android.OS;
using Android.Views;
using Android.Widget;
using Prilavex.Android.Activities;
using Android.App;
using Prilavex.Android.Helpers;
using Android.Util;
using Android.Graphics;
using Android.Content;
using Prilavex.Android.Util;
using Prilavex.Model.Android.Enums;
using Prilavex.Android;
using Android;
using Prilavex.Model;

namespace Prilavex.Android.Fragments
{
    public class ShopFragment : BaseFragment, View.IOnTouchListener
    {
        #region Vars

        /// <summary>
        /// Reference size of the map; SetImageMapSize keeps this 640:620 ratio when it scales the
        /// images.
        /// </summary>
        private const int BASE_MAP_WIDTH = 640;
        private const int BASE_MAP_HEIGHT = 620;

        private ImageView _image;
        private ImageView _imageAreas;
        private Button _herstelRoutes;
        private Button _alleRoutes;
        private AlertDialog _dialog;

        /// <summary>
        /// The last region picked, read by GoToRegionList, including when the user retries from the
        /// dialog.
        /// </summary>
        RegionEnum ClickRegion;

        #endregion

        #region Constructors

        public ShopFragment() { }

        #endregion

        #region Properties

        #endregion

        #region Override Methods

        private void AlleRoutesClick(object sender, EventArgs e)
        {
            // The retry button of the no-connection dialog opens the list of ClickRegion: here all routes.
            ClickRegion = RegionEnum.OTHER;
            // With a connection, the all-routes list opens without a region.
            if (((BaseActivity)Activity).IsConnect())
                ((TabNavigatorActivity)Activity).NavigateTo(new AllRouteListFragment(), true);
            else
            {
                // With no connection, a pool thread waits 10 ms and then shows the dialog on the
                // UI thread.
                ThreadPool.QueueUserWorkItem(delegate(Object state)
                {
                    Thread.Sleep(10);
                    Activity.RunOnUiThread(delegate()
                    {
                        _dialog.Show();
                    });
                });
            }
        }

        /// <summary>
        /// Opens the route list filtered to ClickRegion, or shows the no-connection dialog when
        /// offline.
        /// </summary>
        private void GoToRegionList()
        {
            if (((BaseActivity)Activity).IsConnect())
            {
                AllRouteListFragment fragment = new AllRouteListFragment();
                fragment.Region = ClickRegion;
                ((TabNavigatorActivity)Activity).NavigateTo(fragment, true);
            }
            else
            {
                ThreadPool.QueueUserWorkItem(delegate(Object state)
                {
                    Thread.Sleep(10);
                    Activity.RunOnUiThread(delegate()
                    {
                        _dialog.Show();
                    });
                });
            }
        }

        private void HerstelRoutesClick(object sender, EventArgs e)
        {
            // A new BillingService bound to this activity restores earlier purchases.
            new Billing.BillingService { Context = Activity }.RestoreTransactionsMethod();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            TabId = 3;
            return inflater.Inflate(Resource.Layout.shop, container, false);
        }

        protected override void InitializeWidgets()
        {
            ///Retrieve widgets
            GetView<ImageView>(Resource.Id.shop_map_image, out _image);
            GetView<ImageView>(Resource.Id.shop_map_image_areas, out _imageAreas);
            GetView<Button>(Resource.Id.shop_restore_routes_button, out _herstelRoutes);
            GetView<Button>(Resource.Id.shop_all_routes_button, out _alleRoutes);

            //Hook listeners
            _image.SetOnTouchListener(this);
            _herstelRoutes.Click += HerstelRoutesClick;
            _alleRoutes.Click += AlleRoutesClick;

            // One dialog is built up front and reused for every no-connection case.
            _dialog = new AlertDialog.Builder(Activity).Create();

            _dialog.SetButton("Opnieuw", delegate(System.Object o, DialogClickEventArgs args)
            {
                _dialog.Dismiss();
                //The popup needs to disappear before continuing because it takes too long
                GoToRegionList();
            });
            // OK does nothing more, so the dialog just closes.
            _dialog.SetButton2("OK", delegate(System.Object o, DialogClickEventArgs args)
            {
                return;
            });
            _dialog.SetMessage(Resources.GetString(Resource.String.error_no_internet));
            // Back and taps outside do not close the dialog; only its buttons do.
            _dialog.SetCancelable(false);
            _dialog.SetCanceledOnTouchOutside(false);
            _dialog.SetOnKeyListener(this);

            // Run last, once both images have been fetched.
            SetImageMapSize();

        }

        public bool OnTouch(View v, MotionEvent e)
        {
            int X = (int)e.GetX();
            int Y = (int)e.GetY();
            bool result = false;

            //get the image pressed bool
            Java.Lang.Integer imageResource = (Java.Lang.Integer)_image.Tag;
            int currentImage = (imageResource != null) ? imageResource.IntValue() : Resource.Drawable.ic_launcher;

            switch (e.Action)
            {
                case MotionEventActions.Down:

                    break;
                case MotionEventActions.Up:
                    // The touch point is read from the colour image at the same coordinates as the
                    // visible map.
                    int touchColor = GetHotspotColor(X, Y);
                    ColorTool ct = new ColorTool();
                    // How far a colour may be from a target and still match is decided by
                    // ColorTool with this tolerance of 1.
                    int closeMatchTolerance = 1;

                    // The colours are tested in this order and the first match wins; a colour that
                    // matches none leaves result false.
                    if (ct.CloseMatch(Color.Rgb(255, 0, 0), touchColor, closeMatchTolerance))
                    {
                        ClickRegion = RegionEnum.Middle;
                        result = true;
                    }
                    else if (ct.CloseMatch(Color.Rgb(255, 0, 255), touchColor, closeMatchTolerance))
                    {
                        ClickRegion = RegionEnum.NorthBeveland;
                        result = true;
                    }
                    else if (ct.CloseMatch(Color.Rgb(26, 101, 26), touchColor, closeMatchTolerance))
                    {
                        ClickRegion = RegionEnum.Walcheren;
                        result = true;
                    }
                    else if (ct.CloseMatch(Color.Rgb(255, 255, 0), touchColor, closeMatchTolerance))
                    {
                        ClickRegion = RegionEnum.Schouwen;
                        result = true;
                    }
                    else if (ct.CloseMatch(Color.Rgb(0, 255, 255), touchColor, closeMatchTolerance))
                    {
                        ClickRegion = RegionEnum.NorthBevelandToll;
                        result = true;
                    }
                    else if (ct.CloseMatch(Color.Rgb(0, 255, 0), touchColor, closeMatchTolerance))
                    {
                        ClickRegion = RegionEnum.ZierikzeeTholen;
                        result = true;
                    }
                    else if (ct.CloseMatch(Color.Rgb(0, 0, 255), touchColor, closeMatchTolerance))
                    {
                        ClickRegion = RegionEnum.Tholen;
                        result = true;
                    }
                    // Only a recognised colour opens a list; taps elsewhere do nothing.
                    if (result)
                        GoToRegionList();
                    break;
            }

            // Returning true, also for Down, consumes the gesture, so this listener goes on
            // receiving the following Up event.
            return true;
        }

        /// <summary>
        /// Returns the ARGB colour of the area image at (x, y), or 0 when the image or bitmap is
        /// missing or the point lies outside it.
        /// </summary>
        private int GetHotspotColor(int x, int y)
        {
            int result = 0;

            ImageView img = _imageAreas;
            if (img == null)
            {
                Log.Debug("ImageAreasActivity", "Hot spot image not found");
            }
            else
            {
                // Enabling the drawing cache gives a rendered bitmap of the view to copy from.
                img.DrawingCacheEnabled = true;
                Bitmap hotspots = Bitmap.CreateBitmap(img.DrawingCache);
                if (hotspots == null)
                {
                    Log.Debug("ImageAreasActivity", "Hot spot bitmap was not created");
                }
                else
                {
                    img.DrawingCacheEnabled = false;
                    // Bounds check, since GetPixel throws for coordinates outside the bitmap.
                    if (x >= 0 && y >= 0 && x < hotspots.Width && y < hotspots.Height)
                        result = hotspots.GetPixel(x,y);
                    // The copy is freed on every call, because a new one is made for each touch.
                    hotspots.Recycle();
                    hotspots.Dispose();
                    hotspots = null;
                }
            }

            return result;
        }

        private void SetImageMapSize()
        {
            // The map is only ever enlarged: on screens 640 px wide or less the layout sizes stay
            // as they are.
            if (Activity.WindowManager.DefaultDisplay.Width > BASE_MAP_WIDTH)
            {
                int mapWidth = Activity.WindowManager.DefaultDisplay.Width;
                // Multiplying before dividing keeps integer precision; a width of 1080 gives 1080
                // * 620 / 640 = 1046.
                int mapHeight = mapWidth * BASE_MAP_HEIGHT / BASE_MAP_WIDTH;

                _image.LayoutParameters.Width = mapWidth;
                _image.LayoutParameters.Height = mapHeight;

                _imageAreas.LayoutParameters.Width = mapWidth;
                _imageAreas.LayoutParameters.Height = mapHeight;
            }
        }

        #endregion

        #region Methods

        #endregion
    }
}
