using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Interact.WebServices;
using Interact.WebServices.APOWS;
using Xunit;
using ConnectSettings = Lorvator.Utility.ConnectSettings;
using GlobalDataManager = Lorvator.Utility.GlobalDataManager;

namespace Tests
{
    // Each job of part 001 through its manager or form, against the online-services stand-in (stubs/Servers, seeded
    // from online.xml), to which the settings point; then the error paths the jobs rest on.
    public class OnlineServicesTests : IDisposable
    {
        /// <summary>
        /// These names and IDs must match the records seeded from online.xml.
        /// </summary>
        const string Teacher = "jteacher", Password = "chalk-42";
        static readonly Guid teacherID = new Guid("3a4b5c6d-7e8f-4a9b-8c1d-2e3f4a5b4001");
        static readonly Guid travisID = new Guid("7c1d4a5f-2e3b-4d2f-8b62-1b8e3a7c2001");
        static readonly Guid ohioDistrictID = new Guid("7c1d4a5f-2e3b-4d2f-8b62-1b8e3a7c2003");
        static readonly Guid texasID = new Guid("5b0c3f4e-1d2a-4c1e-9a51-0a7d2f6b1001");
        /// <summary>
        /// Runs once, when the class is first used, so every test shares one server and one
        /// settings folder.
        /// </summary>
        static readonly string url = StartOnlineServices();

        // Starts the stand-in on a free port and points the SOAP proxies' URL settings at it, in a settings folder of
        // the tests' own.
        static string StartOnlineServices()
        {
            string services = "http://127.0.0.1:" + FreePort();
            new Stubs.Servers.Online(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "online.xml")).Start(new Uri(services).Port);
            string home = Path.Combine(Path.GetTempPath(), "online-tests-" + Guid.NewGuid());
            // Moves the per-user configuration base directory to a fresh folder, so the proxies
            // read only the user.config written below.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            Directory.CreateDirectory(Path.Combine(home, "Lorvator", "WebServices"));
            // Each SOAP service sits on its own path of the same host.
            File.WriteAllText(Path.Combine(home, "Lorvator", "WebServices", "user.config"), "<settings>" +
                "<Interact_WebServices_LorvatorOnlineWS_LorvatorOnlineWebService>" + services + "/lows</Interact_WebServices_LorvatorOnlineWS_LorvatorOnlineWebService>" +
                "<Interact_WebServices_ActivityManagerWS_LorvatorActivityManagerWebService>" + services + "/amws</Interact_WebServices_ActivityManagerWS_LorvatorActivityManagerWebService>" +
                "<Interact_WebServices_MediaManagerWS_LorvatorMediaManagerWebService>" + services + "/mmws</Interact_WebServices_MediaManagerWS_LorvatorMediaManagerWebService>" +
                "<Interact_WebServices_VirtualPresentation_VirtualRemote>" + services + "/vr</Interact_WebServices_VirtualPresentation_VirtualRemote></settings>");
            return services;
        }

        static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public OnlineServicesTests()
        {
            // xUnit builds a new instance for each test. This brings the URLs back even after a
            // test has pointed them at a port with no listener.
            PointAt(url);
        }

        // The next service call rebuilds the APOWS proxy from the settings then in force.
        public void Dispose()
        {
            APOWSManager.IsNetworkEstablished = false;
        }

        static void PointAt(string services)
        {
            new ConnectSettings
            {
                // The trailing slash counts: the portal link is built on this URL, giving
                // url/portal/Portal in the portal link test.
                ApoWSURL = services + "/apows", DrabeVikURL = services + "/drabevik", LorvatorWebAPIURL = services + "/",
                MediaSearchURL = services + "/search", RegistrationURL = services + "/register", ClientRequestAPIURL = services + "/clientrequest"
            }.Save();
            // Saved first, then reloaded, so the reloaded settings hold the new URLs.
            Helpers.ReloadSettings();
            APOWSManager.IsNetworkEstablished = false;
        }

        // Runs show, which opens a modal dialog, while a timer hands each open form to act (posted, so that a dialog
        // the action opens runs its own loop while the timer keeps ticking).
        static void Drive(Action show, Action<Form> act)
        {
            // A Windows Forms timer ticks only while a message loop runs. The modal dialog's loop
            // keeps it ticking during show.
            var timer = new Timer { Interval = 100 };
            // ToList takes a copy, because act may close forms and change OpenForms while the list
            // is walked.
            timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.BeginInvoke(act, f));
            timer.Start();
            show();
            timer.Stop();
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            // Searches all descendants. It throws if no control has that name.
            return (T)form.Controls.Find(name, true)[0];
        }

        // Types the credentials into the sign-in dialog and presses Login; returns the captions of the messages shown,
        // after which the dialog is closed.
        static string[] SignInThroughDialog(string username, string password)
        {
            var messages = new System.Collections.Generic.List<string>();
            bool typed = false;
            // act runs for every open form on every tick, so the flags keep each step from
            // repeating.
            Drive(() => Helpers.ShowAuthenticationDialogWithoutAutlogin(null, null), form =>
            {
                // Message boxes are told apart by type name alone.
                if (form.GetType().Name == "MessageBoxForm")
                {
                    messages.Add(form.Text);
                    form.Close();
                }
                else if (form is Interact.WebServices.Authentication_V2.frmAuthenticationV2 && !typed)
                {
                    // Set before the click, since the click can show a message box that takes the
                    // next ticks.
                    typed = true;
                    Find<TextBox>(form, "txtUsername").Text = username;
                    Find<TextBox>(form, "txtPassword").Text = password;
                    Find<Button>(form, "btnLogin").PerformClick();
                }
                else if (form is Interact.WebServices.Authentication_V2.frmAuthenticationV2 && messages.Count > 0)
                {
                    form.Close();
                }
            });
            return messages.ToArray();
        }

        [Fact]
        public void SignInThroughTheDialogRaisesTheEventAndTakesTheStateFromTheAccountsGroups()
        {
            bool raised = false;
            // Removed in finally, since the event is static and a leftover handler would fire in
            // later tests.
            OnlineAuthentication handler = () => raised = true;
            APOWSManager.OnlineAuthentication += handler;
            try
            {
                Assert.Empty(SignInThroughDialog(Teacher, Password));
            }
            finally
            {
                APOWSManager.OnlineAuthentication -= handler;
            }
            Assert.True(raised);
            Assert.True(APOWSManager.IsAuthenticated);
            Assert.Equal(teacherID, APOWSManager.OnlineUserInformation.AccountInformation.OnlineID);
            Assert.Equal(travisID, GlobalDataManager.DistrictOnlineID);
            Assert.Equal(travisID, APOWSManager.DistrictID);
            // The state taken from the account's groups is written to the settings file.
            Assert.Equal("Texas", ConnectSettings.FromDefaultFile().State);
        }

        [Fact]
        public void SignInPanelRefusesEmptyFieldsAndAWrongPassword()
        {
            // Authentication is static and test order is not fixed, so an earlier sign-in is
            // cleared first.
            APOWSManager.IsAuthenticated = false;
            bool raised = false;
            OnlineAuthentication handler = () => raised = true;
            APOWSManager.OnlineAuthentication += handler;
            try
            {
                Assert.Equal(new[] { "Missing Required Fields" }, SignInThroughDialog(Teacher, ""));
                Assert.Equal(new[] { "Authentication Failed" }, SignInThroughDialog(Teacher, "wrong"));
            }
            finally
            {
                APOWSManager.OnlineAuthentication -= handler;
            }
            Assert.False(raised);
            Assert.False(APOWSManager.IsAuthenticated);

            // A stored password that the service refuses at auto-login falls back to the dialog.
            bool dialogShown = false;
            // These are static and shared by all tests, so they are put back in finally.
            string username = GlobalDataManager.OnlineUsername, password = GlobalDataManager.OnlinePassword;
            GlobalDataManager.AutoLogin = true;
            GlobalDataManager.OnlineUsername = Teacher;
            GlobalDataManager.OnlinePassword = "wrong";
            try
            {
                Drive(() => Helpers.ShowAuthenticationDialog(null, null), form =>
                {
                    if (form is Interact.WebServices.Authentication_V2.frmAuthenticationV2)
                    {
                        dialogShown = true;
                        form.Close();
                    }
                });
            }
            finally
            {
                GlobalDataManager.AutoLogin = false;
                GlobalDataManager.OnlineUsername = username;
                GlobalDataManager.OnlinePassword = password;
            }
            Assert.True(dialogShown);
        }

        [Fact]
        public void SignInToAnotherDistrictOffersTheAccountsDistrictAndSignsInThere()
        {
            int offered = 0;
            AuthenticateInfo info = null;
            // The Ohio district is not the account's, so a district choice is offered. offered++
            // == 0 makes the choice only on the first tick that finds the form.
            Drive(() => info = Helpers.AuthenticateUser(Teacher, Password, ohioDistrictID), form =>
            {
                if (form is frmSelectDistrictV2 && offered++ == 0)
                {
                    Find<ListBox>(form, "lstDistricts").SelectedIndex = 0;
                    Find<Button>(form, "btnOK").PerformClick();
                }
            });
            Assert.True(offered > 0);
            Assert.True(info.Authenticated);
            Assert.Equal(travisID, GlobalDataManager.DistrictOnlineID);
        }

        [Fact]
        public void SignOutRaisesTheDisconnectEventAndEndsTheSession()
        {
            Assert.True(Helpers.AuthenticateUser(Teacher, Password, null).Authenticated);
            bool disconnected = false;
            OnlineAuthentication handler = () => disconnected = true;
            APOWSManager.OnlineDisconnect += handler;
            try
            {
                Helpers.DisconnectOnlineUser();
            }
            finally
            {
                APOWSManager.OnlineDisconnect -= handler;
            }
            Assert.True(disconnected);
            Assert.False(APOWSManager.IsAuthenticated);
            Assert.Null(APOWSManager.OnlineUserInformation);
        }

        [Fact]
        public void DistrictDialogStoresTheChosenStateAndDistrict()
        {
            bool switched = false, continueAfterSwitch = true;
            // Each tick does one step: Ohio, then its district, then the switch to Texas, then
            // Travis County ISD, then Continue.
            Drive(() => { using (var dialog = new GetDistrictInfo()) dialog.ShowDialog(); }, form =>
            {
                var states = form.Controls.Find("cmbStates", true).OfType<ComboBox>().FirstOrDefault();
                // Other forms, or a state list not yet filled, are passed over until the next
                // tick.
                if (states == null || states.Items.Count == 0) return;
                var districts = Find<ComboBox>(form, "cmbDistricts");
                // A district chosen in another state first: the switch to Texas leaves Continue off.
                if (!switched && districts.Text == "Miami Valley Schools")
                {
                    switched = true;
                    states.SelectedIndex = states.FindStringExact("Texas");
                    // Read right after the state switch, before a Texas district is chosen.
                    continueAfterSwitch = Find<Button>(form, "btnContinue").Enabled;
                }
                else if (!switched && states.Text != "Ohio") states.SelectedIndex = states.FindStringExact("Ohio");
                else if (!switched) districts.SelectedIndex = districts.FindStringExact("Miami Valley Schools");
                else if (districts.Text != "Travis County ISD") districts.SelectedIndex = districts.FindStringExact("Travis County ISD");
                else Find<Button>(form, "btnContinue").PerformClick();
            });
            // The dialog leaves its own service credentials stored, as the panels that open it know; back to the start's.
            APOWSManager.MainWS.InitializeWebService("MSClient", "MSPassword");
            Assert.False(continueAfterSwitch);
            Assert.Equal(travisID, GlobalDataManager.DistrictOnlineID);
            Assert.Equal("Travis County ISD", GlobalDataManager.DistrictName);
            Assert.Equal(texasID, GlobalDataManager.StateID);
            Assert.Equal("TX", GlobalDataManager.StateAbbreviation);
            Assert.Equal("Texas", ConnectSettings.FromDefaultFile().State);
        }

        [Fact]
        public void UsersAreAddedPlacedFoundAndRemoved()
        {
            var ws = APOWSManager.MainWS;
            Assert.True(ws.ws_IsUserRegisteredV2(Teacher));
            Assert.False(ws.ws_IsUserRegisteredV2("nobody"));
            Assert.True(ws.ws_IsAssignedIDInUseV2("T-1001"));
            var before = ws.ws_GetUsersOfRoleV2(OnlineAccountType.Student).Select(a => a.OnlineID).ToList();
            Assert.True(ws.ws_AddNewUserV2(new OnlineAccount { Type = OnlineAccountType.Student, DistrictID = travisID }));
            // Adding returns only a bool, so the new student is found as the one ID not listed
            // before.
            Guid student = ws.ws_GetUsersOfRoleV2(OnlineAccountType.Student).Select(a => a.OnlineID).Except(before).Single();
            Guid site = Guid.NewGuid(), otherSite = Guid.NewGuid();

            Assert.True(ws.ws_AddUserToSiteV2(student, site));
            Assert.Equal(site, ws.ws_GetUsersRegisteredSite(student));
            ws.ws_MoveUserToSiteV2(student, otherSite);
            Assert.Equal(otherSite, ws.ws_GetUsersRegisteredSite(student));
            Assert.Equal(OnlineAccountType.Student, ws.ws_GetUsersInformationV2(travisID, student).Type);
            Assert.True(ws.ws_RemoveUserV2(student));
            Assert.Null(ws.ws_GetUsersInformationV2(travisID, student));
            // A second removal of the same user gives false.
            Assert.False(ws.ws_RemoveUserV2(student));
        }

        [Fact]
        public void SitesDistrictsAndClassesAreKeptAndTheClassListIsWritten()
        {
            var ws = APOWSManager.MainWS;
            Guid site = Guid.NewGuid();
            Assert.True(ws.ws_AddNewSiteV2(new OnlineSite { OnlineID = site }));
            Assert.Equal(site, ws.ws_GetSiteInformationV2(site).OnlineID);
            Assert.True(ws.ws_DeleteSiteV2(site));
            Assert.Null(ws.ws_GetSiteInformationV2(site));
            // The seed data holds two Texas districts.
            Assert.Equal(2, ws.ws_GetDistrictsUnderStateV2(texasID).Count);
            Assert.Contains(travisID, ws.ws_GetDistrictsUnderStateV2(texasID).Select(d => d.OnlineID.Value));

            Guid classID = new Guid("b2c3d4e5-f607-4819-8a2b-3c4d5e6f7001");
            Assert.Single(ws.ws_GetTeacherClassesV2(teacherID));
            var participants = ws.ws_GetStudentList(classID.ToString());
            string file = Path.GetTempFileName();
            // The 7 comes back as OnlineClassIDNumber.
            Helpers.CreateLocalQPLFromOnlineClass(file, participants, classID, teacherID, 7);
            var list = XElement(File.ReadAllText(file));
            Assert.Equal(classID.ToString(), list.GetAttribute("OnlineClassID"));
            Assert.Equal("7", list.GetAttribute("OnlineClassIDNumber"));
            // Read from the first Participant element.
            Assert.Equal("S-2001 Sam Student", string.Join(" ", new[] { "ParticipantID", "FirstName", "LastName" }.Select(n => list["Participant"][n].InnerText)));
        }

        static XmlElement XElement(string xml)
        {
            var document = new XmlDocument();
            document.LoadXml(xml);
            return document.DocumentElement;
        }

        [Fact]
        public void LicencesAndActivationAreRefused()
        {
            var ws = APOWSManager.MainWS;
            Assert.Null(ws.ws_GetUserLicenses(teacherID.ToString()));
            Assert.Null(ws.ws_GetDistrictWideLicensesV2(travisID));
            Assert.Equal(0, ws.ws_GetActivationNumber("ABCD-1234"));
            // Unlike the main service, this manager throws a SoapException instead of returning
            // null.
            Assert.Throws<System.Web.Services.Protocols.SoapException>(() => new VirtualRemoteWSManager().GetUserLicenses(teacherID));
        }

        [Fact]
        public void ResultsFileIsUploadedAndItsErrorsAreReported()
        {
            var ws = APOWSManager.MainWS;
            var results = new XmlDocument();
            results.LoadXml("<ClassResults><Result Participant=\"S-2001\" Score=\"9\" /></ClassResults>");
            Guid good = ws.ws_SubmitResultsFileV2(travisID, teacherID, results);
            results.LoadXml("<ClassResults />");
            Guid empty = ws.ws_SubmitResultsFileV2(travisID, teacherID, results);

            Assert.NotEqual(Guid.Empty, good);
            // An empty string means a file with no errors. Null, below, means an unknown ID.
            Assert.Equal("", ws.ws_GetResultFileErrorDetails(good));
            Assert.Contains("holds no results", ws.ws_GetResultFileErrorDetails(empty));
            Assert.Null(ws.ws_GetResultFileErrorDetails(Guid.NewGuid()));
        }

        [Fact]
        public void StandardsAndProductUpdateFollowTheRequest()
        {
            var ws = APOWSManager.MainWS;
            Assert.Equal(new[] { "TEKS.3.4A", "TEKS.3.5B" }, ws.ws_GetStandardsForState("TX"));
            Assert.Contains("<Version>7</Version>", ws.ws_GetLatestProductXML(6));
        }

        [Fact]
        public void ActivityLibraryFindsByKeywordDesignationAndCategoryAndAveragesRatings()
        {
            var activities = new ActivityManagerWSManager();
            Assert.Single(activities.ws_FindActivities("fractions", "Grade 3", "Math"));
            Assert.Empty(activities.ws_FindActivities("fractions", "Grade 4", ""));
            Assert.Empty(activities.ws_FindActivities("fractions", "", "Science"));
            string activity = "6f708192-a3b4-4c5d-8e6f-708192a36002";
            activities.ws_AddUserRating(activity, 5, "clear");
            activities.ws_AddUserRating(activity, 3, "short");
            Assert.Equal(2, activities.ws_GetUserRatings(activity).Length);
            // (5 + 3) / 2 = 4.
            Assert.Equal(4, activities.ws_GetActivityAverageRating(activity));
        }

        [Fact]
        public void MediaLibraryRegistersAndFindsAnUploadedItem()
        {
            var media = new MediaManagerWSManager();
            // The GUID makes the bytes, and so the hash, new on every run, so the item starts
            // unregistered.
            byte[] picture = Encoding.ASCII.GetBytes("a map of Ohio " + Guid.NewGuid());
            byte[] hash = System.Security.Cryptography.MD5.Create().ComputeHash(picture);
            // Hex digits without dashes, as BitConverter gives them in upper case.
            string md5 = BitConverter.ToString(hash).Replace("-", "");
            Assert.False(media.ws_IsItemRegistered(md5));
            media.ws_SubmitNewMediaItem(picture, "ohio.png", Interact.WebServices.MediaManagerWS.MediaTypes.Image, new[] { "ohio", "map" }, new[] { "Maps" },
                hash, "A map of Ohio", 1, "tests", false, "", null);
            Assert.True(media.ws_IsItemRegistered(md5));
            Assert.Single(media.ws_FindMediaCDL("ohio", "Maps", "Image"));
            Assert.Empty(media.ws_FindMediaCDL("ohio", "Animals", ""));
        }

        [Fact]
        public void ContentSearchAnswers()
        {
            Assert.NotNull(ContentSearchWSManager.Search("<Search><Keywords>water</Keywords></Search>"));
        }

        [Fact]
        public void GroupsOfTheAccountAreFoundByMemberOwnerAndAccountID()
        {
            Assert.Single(LorvatorOnlineWSManager.GetMemberGroups(teacherID, Interact.WebServices.LorvatorOnlineWS.GroupTypes.State));
            Assert.Single(LorvatorOnlineWSManager.GetOwnerGroups(teacherID, null));
            Assert.Null(LorvatorOnlineWSManager.GetMemberGroups(Guid.NewGuid(), null));
            Assert.Single(DrabevikWSManager.DrabeVikWSMgr.GetAccountGroups(Interact.WebServices.DrabeVik.GroupTypes.State, true, 1042, true));
        }

        [Fact]
        public void VirtualRemoteKeepsThePresentersSessionsAndRefusesOtherCredentials()
        {
            var remote = new VirtualRemoteWSManager();
            remote.AuthenticateUser(Teacher, Password, travisID);
            Guid presenter = Guid.NewGuid();
            remote.RegisterNewSessionKey(presenter, "<Session Mode=\"Presenter\" />");
            remote.RegisterNewSessionKey(presenter, "<Session Mode=\"Presenter\" />");
            // Registering twice for one presenter keeps both keys.
            Assert.Equal(2, remote.GetPresenterSessionKeys(presenter).Length);
            Assert.Throws<System.Web.Services.Protocols.SoapException>(() => remote.AuthenticateUser(Teacher, "wrong", travisID));
        }

        [Fact]
        public void ForgotPasswordSendsTheKnownUsersPassword()
        {
            using (var form = new frmForgotPassword())
            {
                form.Show();
                Find<TextBox>(form, "txtUsername").Text = Teacher;
                Find<Button>(form, "btnSend").PerformClick();
                Assert.Equal("Your password has been sent to your e-mail address.", Find<Label>(form, "lblResult").Text);
                Find<TextBox>(form, "txtUsername").Text = "nobody";
                Find<Button>(form, "btnSend").PerformClick();
                Assert.Equal("Your password could not be sent.", Find<Label>(form, "lblResult").Text);
            }
        }

        [Fact]
        public void ProxySettingSurvivesAReload()
        {
            // The setting outlives a reload, so the value found is put back in finally.
            int setting = Helpers.Proxy.GetProxySetting();
            try
            {
                Helpers.Proxy.SetProxySetting(2);
                Helpers.ReloadSettings();
                Assert.Equal(2, Helpers.Proxy.GetProxySetting());
            }
            finally
            {
                Helpers.Proxy.SetProxySetting(setting);
            }
        }

        [Fact]
        public void PortalLinkCarriesTheSignedInUserAndIsReachable()
        {
            Assert.True(Helpers.AuthenticateUser(Teacher, Password, null).Authenticated);
            string link = Helpers.GetAPIRequestURL("Portal");
            // The link carries the user name, password and district ID in its query.
            Assert.Equal(url + "/portal/Portal?Platform=WIN&UN=jteacher&PW=chalk-42&DID=" + travisID, link);
            Assert.True(Helpers.CheckForInternetConnection(link));
        }

        [Fact]
        public void ServiceDownGivesTheDocumentedDefaults()
        {
            // A port just probed free has no listener, so every call fails to connect.
            string down = "http://127.0.0.1:" + FreePort();
            PointAt(down);
            var ws = APOWSManager.MainWS;
            Assert.Null(ws.ws_GetRegisteredStates());
            Assert.False(ws.ws_IsUserRegisteredV2(Teacher));
            Assert.Equal(ResultsFileStatus.UNKNOWN, ws.ws_GetResultFileStatusV2(Guid.NewGuid()));
            Assert.Null(Helpers.AuthenticateUser(Teacher, Password, null));
            // A failed call leaves the network flag false.
            Assert.False(APOWSManager.IsNetworkEstablished);
            Assert.False(Helpers.CheckForInternetConnection(down));
        }
    }
}
