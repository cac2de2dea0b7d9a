/*
 * Signs the user in with a login and a password, or sends them to registration. The login button
 * checks that both fields are filled, hides the keyboard and runs LoginTask with the two values.
 * AfterLogin receives the outcome: a non-zero-error code is shown as a dialog, while a returned
 * account is written to PreferencesManager and the screen moves on to SettingsLoggedInFragment.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Prilavex.Android.Activities;
using Prilavex.Android.Helpers;
using Prilavex.Android.Helpers.Task;
using Prilavex.Model;

namespace Prilavex.Android.Fragments
{
    public class SettingsLoginFragment : BaseFragment
    {
        #region Vars

        private LorsavexAccount account;
        private Button loginButton;
        private Button registerButton;
        private EditText loginEditText;
        private EditText passwordEditText;

        #endregion

        #region Constructors

        public SettingsLoginFragment() { }

        #endregion

        #region Override Methods

        protected override void InitializeWidgets()
        {
            GetView(Resource.Id.app_settings_login_account_edittext, out loginEditText);
            GetView(Resource.Id.app_settings_login_password_edittext, out passwordEditText);
            GetView(Resource.Id.app_settings_login_account_login_button, out loginButton);
            GetView(Resource.Id.app_settings_login_account_register_button, out registerButton);

            // Puts the cursor in the login field so the user can type at once.
            loginEditText.RequestFocus();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.app_settings_login, container, false);
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            // Hooked after base.OnActivityCreated; the buttons must already have been fetched by
            // InitializeWidgets, or these lines throw.
            loginButton.Click += LoginButtonClick;
            registerButton.Click += RegisterButtonClick;
        }

        private void LoginButtonClick(object sender, EventArgs e)
        {
            // An empty login or password shows the WITHOUT_EMAIL_PASSWORD dialog and sends no
            // request.
            if (string.IsNullOrEmpty(loginEditText.Text) || string.IsNullOrEmpty(passwordEditText.Text))
            {
                Activity.ShowDialog((int)ActivityDialogs.WITHOUT_EMAIL_PASSWORD);
                return;
            }

            InputMethodManager imm = (InputMethodManager)Activity.GetSystemService(Context.InputMethodService);
            // Hides the soft keyboard for this fragment's window before the request starts.
            imm.HideSoftInputFromWindow(View.WindowToken, HideSoftInputFlags.None);

            CurrentTask = new LoginTask(this, DataService);
            // The arguments are passed in the order login, then password.
            CurrentTask.Execute(loginEditText.Text, passwordEditText.Text);
        }

        private void RegisterButtonClick(object sender, EventArgs e)
        {
            RegisterFragment fragment = new RegisterFragment();
            // Sets the static TabManager.IsRegister flag before the register screen opens.
            TabManager.IsRegister = true;

            ((TabNavigatorActivity)Activity).NavigateTo(fragment, true);
        }

        public void AfterLogin(LorsavexAccount account, int errorCode)
        {
            // errorCode is used directly as a dialog id, so the task's error codes share the
            // ActivityDialogs numbering.
            if (errorCode != (int)ActivityDialogs.NO_ERROR)
            {
                Activity.ShowDialog(errorCode);
                return;
            }
            this.account = account;
            // With no error but a null account, the account field is set to null and the screen
            // stays as it is.
            if (account != null)
            {
                PreferencesManager.SetLogin(account.Email);
                PreferencesManager.SetFirstName(account.FirstName);
                // The account's Name is stored as the last name.
                PreferencesManager.SetLastName(account.Name);
                PreferencesManager.SetPassword(account.Password);

                loginEditText.Text = string.Empty;
                passwordEditText.Text = string.Empty;

                ((TabNavigatorActivity)Activity).NavigateTo(new SettingsLoggedInFragment(), true);
            }
        }

        #endregion
    }
}
