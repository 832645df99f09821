using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Interact.WebServices;
using Interact.WebServices.APOWS;
using Interact.WebServices.Authentication_V2;
using ConnectSettings = Lorvator.Utility.ConnectSettings;
using GlobalDataManager = Lorvator.Utility.GlobalDataManager;

namespace Examples
{
    // Part 001: signs the user given in through the sign-in dialog, chooses the state and district, runs one call of
    // each job group against the online services the settings point at, and prints each result; a wrong password
    // shows the refusal. The settings (ConnectSettings.xml beside the program, and the URL settings in the part's
    // settings file) are written by run.sh.
    static class Online
    {
        public static int Run(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: Examples.exe online <username> <password>");
                return 2;
            }
            string username = args[0], password = args[1];
            bool authenticated = false, disconnected = false;
            // Subscribed before signing in, so the two flags show whether the events were raised.
            APOWSManager.OnlineAuthentication += () => authenticated = true;
            APOWSManager.OnlineDisconnect += () => disconnected = true;

            Console.WriteLine("== sign-in (frmAuthenticationV2)");
            string refusal = SignIn(username, password);
            Console.WriteLine("signed in: {0}, event raised: {1}{2}", APOWSManager.IsAuthenticated, authenticated, refusal == null ? "" : ", refused: " + refusal);
            // Exit code 1 when sign-in is refused. Everything below reads the signed-in account.
            if (!APOWSManager.IsAuthenticated)
            {
                return 1;
            }
            var account = APOWSManager.OnlineUserInformation.AccountInformation;
            Console.WriteLine("account {0} ({1}) in {2}; state from the account's groups: {3}", account.OnlineID, account.Type, GlobalDataManager.DistrictName, ConnectSettings.FromDefaultFile().State);

            Console.WriteLine("== districts (GetDistrictInfo)");
            // Chooses Texas and keeps the district the sign-in already set, since DistrictName is
            // read before the dialog opens.
            ChooseDistrict("Texas", GlobalDataManager.DistrictName);
            Console.WriteLine("chosen: {0} {1}, state {2} ({3})", GlobalDataManager.DistrictName, GlobalDataManager.DistrictOnlineID, GlobalDataManager.StateName, GlobalDataManager.StateAbbreviation);
            var ws = APOWSManager.MainWS;
            Console.WriteLine("districts of {0} (V2): {1}", GlobalDataManager.StateName, ws.ws_GetDistrictsUnderStateV2(GlobalDataManager.StateID).Count);
            Console.WriteLine("standards of {0}: {1}", GlobalDataManager.StateAbbreviation, string.Join(", ", ws.ws_GetStandardsForState(GlobalDataManager.StateAbbreviation)));
            Console.WriteLine("product update for version 5: {0}", ws.ws_GetLatestProductXML(5));

            Console.WriteLine("== users");
            // Read after the dialog, so this is the district just chosen.
            Guid districtID = GlobalDataManager.DistrictOnlineID;
            Console.WriteLine("{0} registered: {1}", username, ws.ws_IsUserRegisteredV2(username));
            // Counted before the addition, so the before and after counts show its effect.
            int students = ws.ws_GetUsersOfRoleV2(OnlineAccountType.Student).Count;
            bool added = ws.ws_AddNewUserV2(new OnlineAccount { Type = OnlineAccountType.Student, DistrictID = districtID, DistrictName = GlobalDataManager.DistrictName });
            // The last entry is taken as the new student. Last() throws on an empty list.
            var newStudent = ws.ws_GetUsersOfRoleV2(OnlineAccountType.Student).Last();
            Console.WriteLine("student added: {0}; students {1} -> {2}; the new one is {3}", added, students, ws.ws_GetUsersOfRoleV2(OnlineAccountType.Student).Count, newStudent.OnlineID);
            Console.WriteLine("removed: {0}; found after removal: {1}", ws.ws_RemoveUserV2(newStudent.OnlineID), ws.ws_GetUsersInformationV2(districtID, newStudent.OnlineID) != null);

            Console.WriteLine("== sites");
            // A fresh Guid on each run, so the site never matches one left by an earlier run.
            Guid site = Guid.NewGuid();
            // ?. prints an empty value when the site is not found.
            Console.WriteLine("site added: {0}; found: {1}; teacher's site: {2}", ws.ws_AddNewSiteV2(new OnlineSite { OnlineID = site }), ws.ws_GetSiteInformationV2(site)?.OnlineID, ws.ws_GetUsersRegisteredSite(account.OnlineID));
            Console.WriteLine("site deleted: {0}; found after: {1}", ws.ws_DeleteSiteV2(site), ws.ws_GetSiteInformationV2(site) != null);

            Console.WriteLine("== classes");
            var classes = ws.ws_GetTeacherClassesV2(account.OnlineID);
            Console.WriteLine("teacher's classes: {0}", classes?.Count ?? 0);
            string classID = "b2c3d4e5-f607-4819-8a2b-3c4d5e6f7001"; // the seeded class of stubs/Servers/online.xml
            var participants = ws.ws_GetStudentList(classID);
            // A fixed file in the temp folder, overwritten on each run.
            string qpl = Path.Combine(Path.GetTempPath(), "online-class.qpl");
            Helpers.CreateLocalQPLFromOnlineClass(qpl, participants, new Guid(classID), account.OnlineID, null);
            Console.WriteLine("class list written: {0}", File.ReadAllText(qpl).Trim());

            Console.WriteLine("== results upload");
            var results = new XmlDocument();
            // classID is pasted into the XML as it stands. It is a fixed Guid, so it needs no
            // escaping.
            results.LoadXml("<ClassResults ClassID=\"" + classID + "\"><Result Participant=\"S-2001\" Score=\"9\" /></ClassResults>");
            Guid submission = ws.ws_SubmitResultsFileV2(districtID, account.OnlineID, results);
            Console.WriteLine("submitted as {0}; status {1}; errors: '{2}'", submission, ws.ws_GetResultFileStatusV2(submission), ws.ws_GetResultFileErrorDetails(submission));

            Console.WriteLine("== licences and activation (always refused)");
            Console.WriteLine("user licences: {0}; activation number: {1}", ws.ws_GetUserLicenses(account.OnlineID.ToString()) ?? "(none)", ws.ws_GetActivationNumber("ABCD-1234"));

            Console.WriteLine("== activity library");
            var activities = new ActivityManagerWSManager();
            Console.WriteLine("found for 'fractions' in Grade 3 / Math: {0}; for 'fractions' in Grade 4: {1}",
                activities.ws_FindActivities("fractions", "Grade 3", "Math").Length, activities.ws_FindActivities("fractions", "Grade 4", "").Length);
            string activity = "6f708192-a3b4-4c5d-8e6f-708192a36001";
            // Two ratings, 5 and 2. If the activity had no earlier ratings, the average is 3.5.
            activities.ws_AddUserRating(activity, 5, "clear");
            activities.ws_AddUserRating(activity, 2, "too short");
            Console.WriteLine("ratings: {0}, average {1}; categories: {2}", activities.ws_GetUserRatings(activity).Length, activities.ws_GetActivityAverageRating(activity), string.Join(", ", activities.ws_GetCategories()));

            Console.WriteLine("== media library");
            var media = new MediaManagerWSManager();
            byte[] picture = Encoding.ASCII.GetBytes("a map of Texas");
            // md5 is the lowercase hex of this hash with the dashes removed. For example, bytes
            // 0A-1B give "0a1b". The same query runs before and after the upload.
            byte[] hash = System.Security.Cryptography.MD5.Create().ComputeHash(picture);
            string md5 = BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
            Console.WriteLine("'texas map' found: {0}; registered: {1}", media.ws_FindMediaCDL("texas", "", "").Length, media.ws_IsItemRegistered(md5));
            media.ws_SubmitNewMediaItem(picture, "texas.png", Interact.WebServices.MediaManagerWS.MediaTypes.Image, new[] { "texas", "map" }, new[] { "Maps" }, hash, "A map of Texas", 1, "example", false, "", null);
            Console.WriteLine("after upload found: {0}; registered: {1}", media.ws_FindMediaCDL("texas", "", "").Length, media.ws_IsItemRegistered(md5));

            Console.WriteLine("== content search");
            Console.WriteLine("search for 'water': {0}", ContentSearchWSManager.Search("<Search><Keywords>water</Keywords></Search>") != null ? "answered" : "no answer");

            Console.WriteLine("== groups");
            // ?. with ?? 0 prints 0 when a call answers null.
            Console.WriteLine("member groups: {0}; owner groups of a stranger: {1}; account groups (DrabeVik): {2}",
                LorvatorOnlineWSManager.GetMemberGroups(account.OnlineID, Interact.WebServices.LorvatorOnlineWS.GroupTypes.State)?.Count() ?? 0,
                LorvatorOnlineWSManager.GetOwnerGroups(Guid.NewGuid(), null)?.Count() ?? 0,
                DrabevikWSManager.DrabeVikWSMgr.GetAccountGroups(Interact.WebServices.DrabeVik.GroupTypes.State, true, 1042, true)?.Length ?? 0);

            Console.WriteLine("== virtual remote");
            var remote = new VirtualRemoteWSManager();
            remote.AuthenticateUser(username, password, districtID);
            remote.RegisterNewSessionKey(account.OnlineID, "<Session Mode=\"Presenter\" />");
            Console.WriteLine("presenter session keys: {0}", remote.GetPresenterSessionKeys(account.OnlineID).Length);

            Console.WriteLine("== proxy setting");
            // The current value is kept and written back at the end, so the run leaves the setting
            // as it found it. An exception in between skips that restore.
            int proxy = Helpers.Proxy.GetProxySetting();
            Helpers.Proxy.SetProxySetting(2);
            // Reloading before the read-back shows the value as stored, not just as last set in
            // memory.
            Helpers.ReloadSettings();
            Console.WriteLine("set 2, read back after reload: {0}", Helpers.Proxy.GetProxySetting());
            Helpers.Proxy.SetProxySetting(proxy);

            Console.WriteLine("== portal link");
            string link = Helpers.GetAPIRequestURL("Portal");
            Console.WriteLine("{0} (reachable: {1})", link, Helpers.CheckForInternetConnection(link));

            Console.WriteLine("== forgot password (frmForgotPassword)");
            // Shown modeless, so its controls can be filled and clicked directly without Drive.
            using (var forgot = new frmForgotPassword())
            {
                forgot.Show();
                forgot.Controls.Find("txtUsername", true)[0].Text = username;
                ((Button)forgot.Controls.Find("btnSend", true)[0]).PerformClick();
                Console.WriteLine("{0}: {1}", username, forgot.Controls.Find("lblResult", true)[0].Text);
            }

            Console.WriteLine("== sign-out");
            Helpers.DisconnectOnlineUser();
            Console.WriteLine("signed in: {0}, disconnect event: {1}", APOWSManager.IsAuthenticated, disconnected);

            Console.WriteLine("== sign-in with a wrong password");
            // Appending "x" guarantees a password different from the one that just worked.
            Console.WriteLine("refused: {0}; signed in: {1}", SignIn(username, password + "x"), APOWSManager.IsAuthenticated);
            return 0;
        }

        // Opens the sign-in dialog, types the credentials and presses Login. Returns the caption of the message the
        // panel shows instead of signing in (the dialog is then closed), or null.
        static string SignIn(string username, string password)
        {
            // Set only when a message form appears. Null means no message was shown.
            string message = null;
            // The timer hands over the dialog every 200 ms. This flag makes the credentials get
            // typed and Login pressed only once.
            bool typed = false;
            Drive(() => Helpers.ShowAuthenticationDialogWithoutAutlogin(null, null), form =>
            {
                // Matched by type name. The message is taken from its caption.
                if (form.GetType().Name == "MessageBoxForm")
                {
                    message = form.Text;
                    form.Close();
                }
                else if (form is frmAuthenticationV2 && !typed)
                {
                    typed = true;
                    form.Controls.Find("txtUsername", true)[0].Text = username;
                    form.Controls.Find("txtPassword", true)[0].Text = password;
                    ((Button)form.Controls.Find("btnLogin", true)[0]).PerformClick();
                }
                else if (form is frmAuthenticationV2 && message != null)
                {
                    // After a refusal, closing the sign-in dialog lets the modal call in Drive
                    // return.
                    form.Close();
                }
            });
            return message;
        }

        // Opens the district dialog and chooses the state and district by name.
        static void ChooseDistrict(string state, string district)
        {
            Drive(() => { using (var dialog = new GetDistrictInfo()) dialog.ShowDialog(); }, form =>
            {
                // The timer hands over every open form. Forms without a state list that has items
                // are skipped until that list is filled.
                var states = form.Controls.Find("cmbStates", true).OfType<ComboBox>().FirstOrDefault();
                if (states == null || states.Items.Count == 0) return;
                var districts = (ComboBox)form.Controls.Find("cmbDistricts", true)[0];
                // Only one step per tick (state, then district, then Continue), so each selection
                // takes effect before the next is read.
                if (states.Text != state)
                {
                    // A name not in the list gives -1, and the step repeats on the next tick.
                    states.SelectedIndex = states.FindStringExact(state);
                }
                else if (districts.Text != district)
                {
                    districts.SelectedIndex = districts.FindStringExact(district);
                }
                else
                {
                    ((Button)form.Controls.Find("btnContinue", true)[0]).PerformClick();
                }
            });
        }

        // Runs show, which opens a modal dialog, while a timer hands each open form to act.
        static void Drive(Action show, Action<Form> act)
        {
            // Every 200 ms, each open form is handed to act.
            var timer = new Timer { Interval = 200 };
            // Posted, so that a dialog the action opens runs its own loop while the timer keeps ticking.
            timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.BeginInvoke(act, f));
            // Started before show, because show blocks until the dialog closes. The ticks are
            // handled by the dialog's own message loop.
            timer.Start();
            show();
            // Reached only after the dialog has closed.
            timer.Stop();
        }
    }
}
