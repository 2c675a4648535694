/*
 * Renders the home page for the signed-in user: an optional local profile image, name and e-mail,
 * a column of buttons for the app's actions, then the feed and a link to the website. The feed is
 * read from the shared UserState.Feed rather than from Model, so it shows whatever was last stored
 * there. Each feed item is rendered as a link when its Type is "HealthSnapshot" and as a plain
 * list item otherwise.
 */
using Melviren.Core.Response;

namespace Melviren.Mobile.Android.Views
{
    /// <summary>
    /// Home: the user, the menu and the feed (UserState.Feed); each health snapshot in the feed
    /// links to "HealthSnapshot?ID=".
    /// </summary>
    public class ProfileView : HealthRecordsViewBase
    {
        public User Model { get; set; }

        public override void Execute()
        {
            WriteLiteral(HybridPage.Start("Home", false));
            if (!string.IsNullOrEmpty(Model.LocalProfileImage))
            {
                WriteLiteral("<img class=\"profile-image\" width=\"100\" src=\"file://");
                Write(Model.LocalProfileImage);
                WriteLiteral("\">\n");
            }
            WriteLiteral("<h2>");
            Write(Model.Forename + " " + Model.Surname);
            WriteLiteral("</h2>\n<p>");
            Write(Model.Email);
            WriteLiteral("</p>\n");
            WriteLiteral(HybridPage.Button("Profile", "My Profile"));
            WriteLiteral(HybridPage.Button("NewHealthSnapshot", "New Health Snapshot"));
            WriteLiteral(HybridPage.Button("Emergency", "Emergency Record"));
            WriteLiteral(HybridPage.Button("CheckSymptoms", "Check Symptoms"));
            WriteLiteral(HybridPage.Button("GPService", "Talk To A Doctor"));
            WriteLiteral(HybridPage.Button("SHealth", "Import from Quavilor Health"));
            WriteLiteral(HybridPage.Button("FriendRequests", "Friend Requests"));
            WriteLiteral(HybridPage.Button("Logout", "Log Out"));

            WriteLiteral(HybridPage.ListStart("Your Feed"));
            // Both the feed and its item list may be null. Either case leaves the feed section
            // empty but still wrapped by ListStart and ListEnd.
            if (UserState.Feed != null && UserState.Feed.FeedItems != null)
            {
                foreach (FeedItemModel item in UserState.Feed.FeedItems)
                {
                    // The comparison is exact and case-sensitive, so a Type of "healthsnapshot"
                    // gets a plain item.
                    if (item.Type == "HealthSnapshot")
                    {
                        WriteLiteral("<a class=\"list__item ons-list-item-inner list__item--chevron\" href=\"hybrid:HealthSnapshot?ID=");
                        // A null ID becomes "", giving the link "hybrid:HealthSnapshot?ID=" with
                        // no value.
                        Write(System.Uri.EscapeDataString(item.ID ?? ""));
                        WriteLiteral("\">");
                    }
                    else
                    {
                        WriteLiteral("<div class=\"list__item ons-list-item-inner\">");
                    }
                    WriteLiteral("<span><span class=\"item-title\">");
                    Write(item.Title);
                    WriteLiteral("</span> <span class=\"item-des\">");
                    Write(item.Description);
                    WriteLiteral("</span> <span class=\"item-des\">");
                    Write(item.Date);
                    // Closes with </a> or </div> using the same Type test as the opening tag. A
                    // change to one test must be made to the other, or the opening and closing
                    // tags no longer match.
                    WriteLiteral(item.Type == "HealthSnapshot" ? "</span></span></a>\n" : "</span></span></div>\n");
                }
            }
            WriteLiteral(HybridPage.ListEnd);
            WriteLiteral("<p><a href=\"http://www.melviren.example\">Visit the Melviren website</a></p>\n");
            WriteLiteral(HybridPage.End(true));
        }
    }
}
