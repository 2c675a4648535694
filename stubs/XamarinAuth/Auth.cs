// Stand-in for Xamarin.Auth: the Facebook sign-in page is a phone dialog for the account named by the setting FACEBOOK_ACCOUNT, and AccountStore keeps accounts in a file in the device's data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using Android.App;
using Android.Content;
using Android.Host;

namespace Xamarin.Auth
{
    public class Account
    {
        public string Username { get; set; }

        public Dictionary<string, string> Properties { get; set; } = new Dictionary<string, string>();
    }

    public class AuthenticatorCompletedEventArgs : EventArgs
    {
        public AuthenticatorCompletedEventArgs(Account account)
        {
            Account = account;
        }

        public bool IsAuthenticated => Account != null;

        public Account Account { get; }
    }

    public class AuthenticatorErrorEventArgs : EventArgs
    {
        public AuthenticatorErrorEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; }
    }

    public class OAuth2Authenticator
    {
        /// <summary>
        /// All four arguments are ignored here, unlike Xamarin.Auth, which uses the authorize and
        /// redirect addresses to open its web sign-in page.
        /// </summary>
        public OAuth2Authenticator(string clientId, string scope, Uri authorizeUrl, Uri redirectUrl)
        {
        }

        /// <summary>
        /// This stub ignores the value and always shows the Cancel button, whereas in Xamarin.Auth
        /// it decides whether the person may cancel.
        /// </summary>
        public bool AllowCancel { get; set; } = true;

        public event EventHandler<AuthenticatorCompletedEventArgs> Completed;

        // The stand-in's sign-in page has no failure of its own to report.
        public event EventHandler<AuthenticatorErrorEventArgs> Error
        {
            add { }
            remove { }
        }

        // The sign-in page: the person logs in as the phone's Facebook account or cancels.
        public Intent GetUI(Context context)
        {
            var intent = new Intent();
            intent.Ui = from =>
            {
                var device = Device.Current;
                string email = Environment.GetEnvironmentVariable("FACEBOOK_ACCOUNT");
                string app = device.App.GetTypes().Select(t => t.GetCustomAttribute<ApplicationAttribute>()).First(a => a != null).Label;
                var builder = new AlertDialog.Builder(from);
                builder.SetTitle("Facebook");
                builder.SetCancelable(false);
                if (string.IsNullOrEmpty(email))
                {
                    builder.SetMessage("No Facebook account is signed in on this phone.");
                }
                else
                {
                    builder.SetMessage("Log in to " + app + " as " + email + "?");
                    builder.SetPositiveButton("Log in", delegate
                    {
                        var account = new Account { Username = email };
                        // The token is built from the account name rather than issued by Facebook.
                        account.Properties["access_token"] = "facebook:" + email;
                        Finish(device, account);
                    });
                }
                builder.SetNegativeButton("Cancel", delegate { Finish(device, null); });
                // The app waits for the person here, so the phone counts it as idle.
                device.UserWaits++;
                builder.Create().Show();
            };
            return intent;
        }

        void Finish(Device device, Account account)
        {
            device.UserWaits--;
            Completed?.Invoke(this, new AuthenticatorCompletedEventArgs(account));
        }
    }

    public abstract class AccountStore
    {
        /// <summary>
        /// The context is ignored, so every store made here shares the one accounts file.
        /// </summary>
        public static AccountStore Create(Context context)
        {
            return new FileAccountStore(Path.Combine(Device.DataFolder, "accounts.json"));
        }

        public abstract IEnumerable<Account> FindAccountsForService(string serviceId);

        public abstract void Save(Account account, string serviceId);

        sealed class FileAccountStore : AccountStore
        {
            readonly string file;

            public FileAccountStore(string file)
            {
                this.file = file;
            }

            Dictionary<string, List<Account>> Load()
            {
                return File.Exists(file)
                    ? JsonSerializer.Deserialize<Dictionary<string, List<Account>>>(File.ReadAllText(file))
                    : new Dictionary<string, List<Account>>();
            }

            public override IEnumerable<Account> FindAccountsForService(string serviceId)
            {
                return Load().TryGetValue(serviceId, out var accounts) ? accounts : new List<Account>();
            }

            // An account with the same username for the service is replaced.
            public override void Save(Account account, string serviceId)
            {
                var all = Load();
                if (!all.TryGetValue(serviceId, out var accounts))
                {
                    all[serviceId] = accounts = new List<Account>();
                }
                accounts.RemoveAll(a => a.Username == account.Username);
                accounts.Add(account);
                File.WriteAllText(file, JsonSerializer.Serialize(all));
            }
        }
    }
}
