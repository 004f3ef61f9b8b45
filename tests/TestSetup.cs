using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Ralvero.Core.CameraDevice;
using Telvonex.Core.Types;
using Telvonex.UI.Common.Controls;
using Xunit;
using static Ralvero.Core.CameraDevice.Types;

namespace System.Runtime.CompilerServices
{
    // net48 lacks the attribute; the C# compiler only needs its name.
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace Apvd.Tests
{
    internal static class TestSetup
    {
        private static readonly BlockingCollection<Action> UiWork = new BlockingCollection<Action>();
        private static Thread _ui;
        private static Exception _uiError;

        // Under Mono a synchronous HTTP call waits on a thread-pool task, and every monitored device
        // polls with such calls: start with enough pool threads that commands are not starved.
        // Under Mono every WindowsFormsSynchronizationContext posts to one control, made on the first
        // thread that makes a control, so device events, grid refreshes and the simulator's drawing run
        // only while that thread pumps. That thread is the UI thread made here, before any test: the
        // screen tests run on it (OnUi) and it pumps between them. No other thread gets a WinForms
        // context: a control made on a pool thread (as the mask form's error timer does once the form
        // is closed) would install one there, and async HTTP work continuing on that thread would wait.
        [ModuleInitializer]
        internal static void Init()
        {
            ThreadPool.SetMinThreads(64, 64);
            var ready = new ManualResetEventSlim();
            _ui = new Thread(() =>
            {
                try
                {
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    WindowsFormsSynchronizationContext.AutoInstall = false;
                }
                catch (Exception ex)
                {
                    _uiError = ex;
                    return;
                }
                finally
                {
                    ready.Set();
                }
                while (true)
                {
                    try
                    {
                        Action work;
                        if (UiWork.TryTake(out work, 20))
                            work();
                        else
                            Application.DoEvents();
                    }
                    catch (Exception ex) when (!(ex is ThreadAbortException))
                    {
                        Console.WriteLine("UI thread between tests: " + ex);
                    }
                }
            }) { IsBackground = true, Name = "UI" };
            _ui.SetApartmentState(ApartmentState.STA);
            _ui.Start();
            ready.Wait();
        }

        // Runs a screen test on the UI thread, puts back the thread's cultures and passes on what it threw.
        internal static void OnUi(Action test)
        {
            Assert.Null(_uiError);
            ExceptionDispatchInfo error = null;
            var done = new ManualResetEventSlim();
            UiWork.Add(() =>
            {
                CultureInfo culture = Thread.CurrentThread.CurrentCulture, uiCulture = Thread.CurrentThread.CurrentUICulture;
                try
                {
                    test();
                }
                catch (Exception ex)
                {
                    error = ExceptionDispatchInfo.Capture(ex);
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                    Thread.CurrentThread.CurrentUICulture = uiCulture;
                    done.Set();
                }
            });
            Assert.True(done.Wait(TimeSpan.FromMinutes(5)), "The test still runs on the UI thread");
            error?.Throw();
        }

        // Waits for the condition (pumping the messages on the UI thread) and fails when it does not come.
        internal static void PumpUntil(Func<bool> condition, int seconds = 30)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.Elapsed.TotalSeconds < seconds)
            {
                if (Thread.CurrentThread == _ui)
                    Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condition());
        }

        internal static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        // Answers the message boxes shown while the action runs with the first of the answers they offer,
        // and returns their texts.
        internal static List<string> Answering(Action action, params DialogResult[] answers)
        {
            using (var answerer = new DialogAnswerer(answers))
            {
                action();
                return answerer.Messages;
            }
        }

        // The device stand-in (stubs/DeviceStandIn) playing the devices of the arguments; the first line
        // it prints says that they answer.
        internal static Process StartStandIn(string arguments)
        {
            string exe = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(TestSetup).Assembly.Location), "../../../stubs/DeviceStandIn/bin/Debug/DeviceStandIn.exe"));
            var process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments + " --minutes=5")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            process.StandardOutput.ReadLine();
            return process;
        }

        // A camera of the device stand-in as the desktop stores it.
        internal static CameraDeviceTelvonex StandInCamera(string ip, int cameraPort, int appPort, string name, string pwd = "pass")
        {
            var settings = new CameraDeviceSettings { IpAddress = ip, HttpPort = cameraPort, AcapHttpPort = appPort, User = "root", Pwd = pwd, Name = name };
            return new CameraDeviceTelvonex(Path.GetTempPath()) { DeviceSettings = settings };
        }

        // A simulator device, as the hidden simulator row of the add-device form stores it.
        internal static CameraDeviceSimulator Simulator(string name)
        {
            return new CameraDeviceSimulator(Path.GetTempPath()) { DeviceSettings = new CameraDeviceSettings { DeviceType = EDeviceType.SIMULATOR, IpAddress = "127.0.0.1", Name = name } };
        }

        // Answers each message box (FormGenericDialog) with its button for the earliest of Answers it
        // offers (else its first button), keeps their texts, and types File into a file dialog.
        internal sealed class DialogAnswerer : IDisposable
        {
            private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 100 };
            public readonly List<string> Messages = new List<string>();
            public DialogResult[] Answers;
            public string File;

            public DialogAnswerer(params DialogResult[] answers)
            {
                Answers = answers;
                _timer.Tick += (s, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Visible && File != null && !(f is FormGenericDialog)).ToList())
                    {
                        Button ok = dialog.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Save" || b.Text.Replace("&", "") == "Open");
                        if (ok == null)
                            continue;
                        dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = File;
                        ok.PerformClick();
                    }
                    foreach (FormGenericDialog dialog in Application.OpenForms.OfType<FormGenericDialog>().Where(f => f.Visible).ToList())
                    {
                        Messages.Add(Find<Control>(dialog, "lblMessage").Text);
                        dialog.DialogResult = new[] { "btn1", "btn2", "btn3" }.Select(n => Find<Button>(dialog, n)).Where(b => b.Visible).Select(b => b.DialogResult)
                            .OrderBy(r => Array.IndexOf(Answers, r) < 0 ? int.MaxValue : Array.IndexOf(Answers, r)).First();
                    }
                };
                _timer.Start();
            }

            public void Dispose()
            {
                _timer.Dispose();
            }
        }

        // Points the process-wide settings folders at a new temporary folder until disposed.
        internal sealed class SettingsFolder : IDisposable
        {
            public readonly string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            private readonly string _savedData = Software.AppDataFolderPath, _savedSettings = Software.AppUserSettingsPath;

            public SettingsFolder()
            {
                // The settings paths join with a backslash: with or without MONO_IOMAP they stay under Folder.
                Software.AppDataFolderPath = Software.AppUserSettingsPath = Directory.CreateDirectory(Path.Combine(Folder, "s")).FullName;
            }

            public void Dispose()
            {
                Software.AppDataFolderPath = _savedData;
                Software.AppUserSettingsPath = _savedSettings;
                Directory.Delete(Folder, true);
            }
        }
    }

    // The device stand-in kept for the tests of one class.
    public abstract class StandInFixture : IDisposable
    {
        private readonly Process _process;

        protected StandInFixture(string arguments)
        {
            _process = TestSetup.StartStandIn(arguments);
        }

        public void Dispose()
        {
            // It has ended when another test run's stand-in already held the ports.
            if (!_process.HasExited)
            {
                _process.Kill();
            }
            _process.Dispose();
        }
    }
}
