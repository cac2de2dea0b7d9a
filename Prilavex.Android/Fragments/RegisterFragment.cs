/*
 * Collects a first name, last name, email, password and newsletter choice, checks them, and
 * registers an account through RegisterTask. AfterRegister handles the outcome: an error code is
 * shown as a dialog; on success the account details are saved to preferences and the app moves to
 * the logged-in settings screen.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Prilavex.Android.Activities;
using Prilavex.Android.Dialogs;
using Prilavex.Android.Helpers.Task;
using Prilavex.Android.Util;
using Prilavex.Model;

namespace Prilavex.Android.Fragments
{
	public class RegisterFragment : BaseFragment, CompoundButton.IOnCheckedChangeListener
    {
        private EditText _firstName;
        private EditText _lastName;
        private EditText _email;
        private EditText _password;
        private Button _registerButton;
        
        private global::Android.Widget.ToggleButton _newsletter;

		public RegisterFragment()
		{
		}

		void RegisterButtonClick(object sender, EventArgs e)
		{
			// The checks run in order: any empty field shows WITHOUT_EMAIL_PASSWORD, even when
			// only a name is missing, and only complete input reaches the email-format check.
			if (string.IsNullOrEmpty(_firstName.Text) || string.IsNullOrEmpty(_lastName.Text) || string.IsNullOrEmpty(_email.Text) || string.IsNullOrEmpty(_password.Text))
			{
				Activity.ShowDialog((int)ActivityDialogs.WITHOUT_EMAIL_PASSWORD);
			}
            else if (!StringUtil.ValidateEmail(_email.Text))
            {
                Activity.ShowDialog((int)ActivityDialogs.INVALID_EMAIL);
            }
			else
			{
                this.CurrentTask = new RegisterTask(this, this.DataService);
                // The task receives five values in this order, and the newsletter choice is sent
                // as bool.ToString(), so it is "True" or "False".
                this.CurrentTask.Execute(new object[] { _firstName.Text, _lastName.Text, _email.Text, _password.Text, _newsletter.Checked.ToString() });
			}
		}

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return inflater.Inflate(Resource.Layout.RegisterFragmentLayout, container, false);
		}

		protected override void InitializeWidgets()
		{
			GetView(Resource.Id.registerbutton, out _registerButton);
			GetView(Resource.Id.firstname, out _firstName);
			GetView(Resource.Id.lastname, out _lastName);
			GetView(Resource.Id.email, out _email);
			GetView(Resource.Id.password, out _password);
			GetView(Resource.Id.newsletterswitch,out _newsletter);
			_registerButton.Click += RegisterButtonClick;
			_newsletter.SetOnCheckedChangeListener(this);
		}

		/// <summary>
		/// Does nothing; the toggle's state is read only when Register is clicked.
		/// </summary>
		public void OnCheckedChanged(CompoundButton buttonView, bool isChecked)
		{

		}

		public void AfterRegister(LorsavexAccount account, int errorCode)
		{
			// Error codes share the ActivityDialogs numbering, so any code other than NO_ERROR is
			// passed straight to ShowDialog as a dialog ID.
			if (errorCode != (int)ActivityDialogs.NO_ERROR)
			{
				Activity.ShowDialog(errorCode);
				return;
			}

            this.PreferencesManager.SetLogin(account.Email);
            this.PreferencesManager.SetFirstName(account.FirstName);
            // The account's Name field is stored as the last name.
            this.PreferencesManager.SetLastName(account.Name);
            this.PreferencesManager.SetPassword(account.Password);

			((Activities.TabNavigatorActivity) Activity).NavigateTo(new SettingsLoggedInFragment(), true);
		}
	}
}
