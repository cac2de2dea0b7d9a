/*
 * Shows the stored account's first name, last name and login, and offers logout. Every value comes
 * from PreferencesManager rather than a server call. Logging out clears the stored account, shows
 * the ASKFORLOGOUT_ dialog and returns to the previous screen.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Prilavex.Android.Activities;
using Android.App;
using Android.Text.Method;
using System;
using Prilavex.Model;

namespace Prilavex.Android.Fragments
{
    public class SettingsLoggedInFragment : BaseFragment
    {
        #region Vars

        private TextView _firstName;
        private TextView _lastName;
        private TextView _email;
        private TextView _link;
        private Button _logoutButton;

        #endregion

        #region Constructors

        public SettingsLoggedInFragment() { }

        #endregion

        #region Override Methods

        private void LogoutButtonClick(object sender, EventArgs e)
        {
            // Clears the stored account before the dialog is shown and the screen is left.
            PreferencesManager.CleanAccount();

            Activity.ShowDialog((int)ActivityDialogs.ASKFORLOGOUT_);
            BackButtonClick(null, null);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.app_settings_loggedin, container, false);
        }

        protected override void InitializeWidgets()
        {
            GetView(Resource.Id.app_settings_logged_in_first_name_textview, out _firstName);
            GetView(Resource.Id.app_settings_logged_in_last_name_textview, out _lastName);
            GetView(Resource.Id.app_settings_logged_in_email_textview, out _email);
            GetView(Resource.Id.app_settings_logged_in_link_textview, out _link);
            GetView(Resource.Id.app_settings_logged_in_logout_button, out _logoutButton);

            _logoutButton.Click += LogoutButtonClick;
            _firstName.Text = PreferencesManager.GetFirstName();
            _lastName.Text = PreferencesManager.GetLastName();
            // The login is shown in the email field; SettingsLoginFragment stores the account's
            // Email as the login.
            _email.Text = PreferencesManager.GetLogin();
            // LinkMovementMethod makes links inside _link's text respond to taps.
            _link.MovementMethod = LinkMovementMethod.Instance;
        }

        #endregion

        #region Methods

        #endregion
    }
}
