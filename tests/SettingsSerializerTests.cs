/*
 * Saves settings objects to XML files or strings and loads them back, checking that passwords are
 * absent from what is written but present after loading. The first tests split the configuration
 * in two: ExtractCredentials or Update fill the credentials, NotEncodedSerializer and
 * DPApiEncodedSerializer read the two files back, and Update on the loaded settings joins them.
 * Later tests check the passwords of single types, including reading plain values stored in the
 * older form. The rest covers other parsers, the camera comparer, tag updates, logic config units
 * and a CSV round trip. Each instance works in its own temporary folder, deleted on Dispose.
 */
using System;
using System.IO;
using System.Xml;
using Ralvero.Core.Types;
using Ralvero.Core.Types.Base.Serialization;
using Ralvero.Core.Types.Equipment;
using Ralvero.Core.Types.Equipment.Settings;
using Ralvero.Core.Types.Gui;
using Ralvero.Core.Types.Gui.MediaManager;
using Ralvero.Core.Types.LogicConfig;
using Ralvero.Core.Types.Settings;
using Ralvero.Core.Types.Settings.AidFilter;
using Ralvero.Core.Types.Settings.UserAndRoles;
using Ralvero.Core.Types.Syst.Data;
using Telvonex.Core.Types.Settings;
using Xunit;
using static Ralvero.Core.CameraDevice.Types;

namespace Apvd.Tests
{
    // Settings and credentials files: the settings are saved as plain XML without logins,
    // the logins go to the DPAPI-protected ".locked" file, and loading joins them again, as
    // Program.Main, LoadSettings and LoadCredentials do.
    public class SettingsSerializerTests : IDisposable
    {
        /// <summary>
        /// The GUID keeps the files of parallel test instances apart.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "apvd-settings-" + Guid.NewGuid().ToString("N"));

        public SettingsSerializerTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void SettingsAndCredentialsComeBackFromTheirFiles()
        {
            var settings = new APVDConfigSettings { SelectedLanguage = "fr-FR", HideTutorial = true };
            settings.UserPreference.MainWindowWidth = 1024;
            // The password includes XML special characters, so escaping is exercised both in the
            // plain and in the encoded file.
            settings.Devices.Add(new CameraDeviceSettings { IpAddress = "192.168.0.90", User = "admin", Pwd = "s3cret<&>" });
            string settingsFile = Path.Combine(_dir, "Settings.xml");
            string credentialFile = Path.Combine(_dir, "Credentials.locked");

            Assert.True(settings.ToXmlFile(settingsFile));
            Assert.True(settings.ExtractCredentials().ToXmlFile(credentialFile));
            var loaded = (APVDConfigSettings)NotEncodedSerializer.FromXmlFile(settingsFile, typeof(APVDConfigSettings));
            var credentials = (APVDConfigCredentials)DPApiEncodedSerializer.FromXmlFile(credentialFile, typeof(APVDConfigCredentials));
            // The settings file holds no password text (checked below), so Update is what brings
            // the device login back.
            loaded.Update(credentials);

            // Comparing whole XML strings checks every other field too, such as language, tutorial
            // flag and window width.
            Assert.Equal(settings.ToXmlString(), loaded.ToXmlString());
            CameraDeviceSettings device = Assert.Single(loaded.Devices);
            Assert.Equal(("admin", "s3cret<&>"), (device.User, device.Pwd));
            Assert.DoesNotContain("s3cret", File.ReadAllText(settingsFile));
            // The credential file is neither XML nor shows the password.
            Assert.ThrowsAny<XmlException>(() => new XmlDocument().Load(credentialFile));
            Assert.DoesNotContain("s3cret", File.ReadAllText(credentialFile));
        }

        [Fact]
        public void DefaultCameraPasswordIsKeptInTheCredentialFileOnly()
        {
            // Saved as Main_OnUpdateSettings saves, loaded as Program.Main loads.
            var settings = new APVDConfigSettings { VapixDefaultLogin = "admin", VapixDefaultPwd = "s3cret" };
            var credentials = new APVDConfigCredentials();
            // Here Update copies the other way, from settings into the credentials, taking the
            // default login and password.
            credentials.Update(settings);
            string settingsFile = Path.Combine(_dir, "Settings.xml");
            string credentialFile = Path.Combine(_dir, "Credentials.locked");

            Assert.True(settings.ToXmlFile(settingsFile));
            Assert.True(credentials.ToXmlFile(credentialFile));
            var loaded = (APVDConfigSettings)NotEncodedSerializer.FromXmlFile(settingsFile, typeof(APVDConfigSettings));
            // Same load order as the first test: plain settings first, then the credentials merged
            // in.
            loaded.Update((APVDConfigCredentials)DPApiEncodedSerializer.FromXmlFile(credentialFile, typeof(APVDConfigCredentials)));

            Assert.DoesNotContain("s3cret", File.ReadAllText(settingsFile));
            Assert.Equal(("admin", "s3cret"), (loaded.VapixDefaultLogin, loaded.VapixDefaultPwd));
        }

        [Fact]
        public void PlainXmlIsRejectedAsACredentialFile()
        {
            // LoadCredentials renames a file it cannot decode to ".error"; that needs a throw here.
            string file = Path.Combine(_dir, "Credentials.locked");
            // Plain settings XML written under the credential file's name.
            Assert.True(new APVDConfigSettings().ToXmlFile(file));

            // ThrowsAny accepts any exception type, since only the throw matters to the caller.
            Assert.ThrowsAny<Exception>(() => DPApiEncodedSerializer.FromXmlFile(file, typeof(APVDConfigCredentials)));
        }

        // The library settings below keep their passwords in the fixed-key encrypted form, and
        // still read the plain values that were stored before.
        [Fact]
        public void RecordingFolderPasswordIsSavedEncrypted()
        {
            var doc = new XmlDocument();
            XmlNode node = new SettingsAnalyzerRecording { FolderAuthenticationPwd = "s3cret" }.ToXmlNode(doc);

            // The serialized node does not carry the password as plain text.
            Assert.DoesNotContain("s3cret", node.OuterXml);
            // Reading the node back decodes the stored form into the original password.
            Assert.Equal("s3cret", new SettingsAnalyzerRecording(node).FolderAuthenticationPwd);
            ((XmlElement)node).SetAttribute("FolderAuthenticationPwd", "s3cret");
            // A plain value put straight into the attribute is still read as it is.
            Assert.Equal("s3cret", new SettingsAnalyzerRecording(node).FolderAuthenticationPwd);
        }

        [Fact]
        public void LdapSyncPasswordIsSavedEncrypted()
        {
            var ldap = new LdapSettings();
            ldap.UserSynchro.UserPwd = "s3cret";
            string xmlText = ldap.ToXmlString();

            Assert.DoesNotContain("s3cret", xmlText);
            // The written text is decoded on read; the plain element below is the older stored
            // form.
            Assert.Equal("s3cret", LdapSettings.FromXmlStr(xmlText).UserSynchro.UserPwd);
            string plain = "<LdapSettings><UserSynchro><UserPwd>s3cret</UserPwd></UserSynchro></LdapSettings>";
            Assert.Equal("s3cret", LdapSettings.FromXmlStr(plain).UserSynchro.UserPwd);
        }

        [Fact]
        public void SharePasswordsAreSavedEncrypted()
        {
            var logins = new SettingsLogin();
            logins.SetLoginForRemoteComputer(new SettingsLogin.ComputerLogins.ComputerLogin("nas", "share") { password = "s3cret" });
            logins.localComputers[0].defPwd = "d3fault";
            string xmlText = logins.ToXmlString();

            Assert.DoesNotContain("s3cret", xmlText);
            Assert.DoesNotContain("d3fault", xmlText);
            // The login set for the remote computer is read back from the first local computer's
            // login list.
            var loaded = new SettingsLogin(xmlText).localComputers[0];
            Assert.Equal(("s3cret", "d3fault"), (loaded.listlogin[0].password, loaded.defPwd));
        }

        [Fact]
        public void LastUserPasswordIsSavedEncrypted()
        {
            string xmlText = new SettingUserGUI { String1 = "operator", String2 = "s3cret" }.ToXmlString();

            Assert.DoesNotContain("s3cret", xmlText);
            Assert.Equal("s3cret", new SettingUserGUI(xmlText).String2);
            // The older attribute form with a plain value still reads.
            Assert.Equal("s3cret", new SettingUserGUI("<UserParams AttrString2=\"s3cret\" />").String2);
        }

        // Other library types: what their XML and parsers give back, and the camera order.
        [Fact]
        public void TuningReadFromValidXmlReportsNoError()
        {
            // The constructed object is discarded; only the error flag it reports is checked.
            new CT_Tuning(new CT_Tuning().ToXmlString(), out bool xmlError);

            Assert.False(xmlError);
        }

        [Fact]
        public void TabRolesComeBackFromTheirXml()
        {
            string xml = "<TabSettings><UserRoleList><string>Operator</string></UserRoleList></TabSettings>";

            Assert.Contains("<string>Operator</string>", TabSettings.TabSettingsFromXmlStr(xml).ToXmlString());
        }

        [Fact]
        public void SettingsListComesBackFromItsXml()
        {
            string xml = "<SettingCtrlList xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">"
                + "<_list><SettingCtrl><category>CategoryCount</category><name>Port</name><value xsi:type=\"xsd:int\">80</value></SettingCtrl></_list></SettingCtrlList>";

            // Parsed, written and parsed again, so the value survives both directions; xsi:type
            // keeps it an int for GetIntSetting.
            var loaded = SettingCtrlList.SettingCtrlListFromXmlStr(SettingCtrlList.SettingCtrlListFromXmlStr(xml).ToXmlString());

            Assert.Equal(80, loaded.GetIntSetting(SettingCtrl.Category.CategoryCount, "Port"));
        }

        [Fact]
        public void EmptyOrUnreadableFilterTypeReadsAsAll()
        {
            // An empty string and text that is not XML both fall back to ALL.
            Assert.Equal(FilterType.ALL(), FilterType.FilterTypeFromXmlStr(""));
            Assert.Equal(FilterType.ALL(), FilterType.FilterTypeFromXmlStr("not xml"));
        }

        [Fact]
        public void CameraOrderWithOrientationIsTransitive()
        {
            var comparer = new CameraRefComparerWithCameraOrientation();
            var far = new CameraRef { MetricPoint = 200 };
            var near = new CameraRef { MetricPoint = 100 };
            var between = new CameraRef { MetricPoint = 150, LookingPosMp = true };

            // far (200) sorts before near (100), and near before between (150, looking at MP);
            // transitivity then needs far before between, which the third assert checks.
            Assert.True(comparer.Compare(far, near) < 0);
            Assert.True(comparer.Compare(near, between) < 0);
            Assert.True(comparer.Compare(far, between) < 0);
        }

        // A later external tag of the same name replaces the value the state reads.
        [Fact]
        public void UpdatedExternalTagReplacesTheLocalValue()
        {
            var info = new EqtInfoState.InfoGeneric(EqtType.CAMERA_IP(), 1);
            info.AddOrUpdateTag(new Ralvero.Core.Types.Syst.Base.Tag { Name = "ModelName", Value = "old" });
            // The second tag with the same name replaces the first instead of adding to it.
            info.AddOrUpdateTag(new Ralvero.Core.Types.Syst.Base.Tag { Name = "ModelName", Value = "new" });

            Assert.Equal("new", info.GetTagValueString("ModelName"));
        }

        // A metric 1.1 logic configuration read from its document keeps its thresholds in metres.
        [Fact]
        public void MetricLogicConfigDocumentKeepsMetres()
        {
            var config = new CT_TypesLogicConfig.CT_LogicConfig_1_1(true);
            config.linkBarList.Add(new CT_TypesLogicConfig.CT_LinkBar_1_1(CT_TypesLogicConfig.CT_LinkBarBase.Type.LINK, 1, true));

            // Read back from the document that ToXmlDoc built.
            var loaded = new CT_TypesLogicConfig.CT_LogicConfig_1_1(config.ToXmlDoc(), true);

            // No threshold of any traffic event in the first bar may come back in feet.
            foreach (var trafficEvent in loaded.linkBarList.list[0].listTraficEvents)
                Assert.DoesNotContain(trafficEvent.thresList, thres => thres.unit == CT_Units.Unit.Foot);
        }

        // Dates, flags, doubles and longs written to a CSV file come back from it.
        [Fact]
        public void CsvRowComesBackFromItsFile()
        {
            string file = Path.Combine(_dir, "rows.csv");
            // Count is above int.MaxValue (2147483647), so it needs a long on both sides; 0.25 is
            // exact in binary, so equality holds.
            var row = new CsvRow { When = new DateTime(2024, 3, 5, 14, 7, 9), On = true, Ratio = 0.25, Count = 5000000000 };

            // The separator is ";" here and on reading; the call returns true when the file is
            // written.
            Assert.True(Csv.CreateCsvFileFromObjectList(file, new System.Collections.Generic.List<object> { row }, ";"));
            // The reader ends lines at CR, as the writer does on Windows; Mono writes LF alone.
            File.WriteAllText(file, File.ReadAllText(file).Replace("\n", "\r\n"));
            // The same separator and row type are given so the text columns map back to the
            // properties.
            var loaded = (CsvRow)Assert.Single(Csv.GetObjectListFromCsvFile(file, typeof(CsvRow), ";"));

            // All four values are compared at once as a tuple.
            Assert.Equal((row.When, row.On, row.Ratio, row.Count), (loaded.When, loaded.On, loaded.Ratio, loaded.Count));
        }

        /// <summary>
        /// Public with settable properties, which the CSV writer reads and the reader fills.
        /// </summary>
        public class CsvRow
        {
            public DateTime When { get; set; }
            public bool On { get; set; }
            public double Ratio { get; set; }
            public long Count { get; set; }
        }
    }
}
