/*
 * Helpers around processes: starting an executable without waiting and closing a process through
 * its main window, with a timed kill fallback. Others read GDI and USER handle counts of the
 * current process and sample Private Bytes and total processor time through performance counters.
 * GetProcessInfo lists processes of one name with their command lines through WMI. Most helpers
 * swallow exceptions and return an empty, null or -1 result instead.
 */
using System;
using System.IO;
using System.Management;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Threading;

namespace Ralvero.Core.Syst
{
	/// <summary>
	/// Summary description for Process.
	/// </summary>
	public class Process
	{
		/// <summary>
		/// Returns without waiting. An empty path does nothing, and the not-found exception, like
		/// any start failure, is caught below, so the call returns silently either way.
		/// </summary>
		public static void RunInCommandLine(string exefile,string paramlist)
		{
			try
			{
				if (exefile!="")
				{
					FileInfo fileinfo=new FileInfo(exefile);
					if (fileinfo.Exists==false)
					{
						throw new System.IO.FileNotFoundException("The file was not found.",exefile);
					}
				
					System.Diagnostics.Process proc=new System.Diagnostics.Process ();
					proc.EnableRaisingEvents=false;
					proc.StartInfo.FileName=exefile;
					proc.StartInfo.Arguments=paramlist;
					proc.Start();
				}
			}
			catch
			{}
		}


		public class GuiResources
		{
			[DllImport("User32", CharSet=CharSet.Auto)]
			extern private static int GetGuiResources(IntPtr hProcess, int uiFlags);

			/// <summary>
			/// GetGuiResources flag 0 counts GDI objects and flag 1 USER objects of the current
			/// process; the API returns 0 on failure.
			/// </summary>
			public static int GetGuiResourcesGDICount()
			{
				return GetGuiResources(System.Diagnostics.Process.GetCurrentProcess().Handle, 0);
			}

			public static int GetGuiResourcesUserCount()
			{
				return GetGuiResources( System.Diagnostics.Process.GetCurrentProcess().Handle, 1);
			}
		}

		public class PerformanceCounter
		{
			private System.Diagnostics.Process	_currentProcess;
			private System.Diagnostics.PerformanceCounter  _mem=null;

			/// <summary>
			/// The Process category names instances by process name without extension, which is
			/// what InstanceName receives here.
			/// </summary>
			public PerformanceCounter()
			{
				_currentProcess=System.Diagnostics.Process.GetCurrentProcess();
				_mem=new System.Diagnostics.PerformanceCounter();

				_mem.CategoryName = "Process";
				_mem.CounterName = "Private Bytes";
				_mem.InstanceName = _currentProcess.ProcessName;
			}

			public PerformanceCounter(string processName)
			{
				_currentProcess=System.Diagnostics.Process.GetCurrentProcess();
				_mem=new System.Diagnostics.PerformanceCounter();

				_mem.CategoryName = "Process";
				_mem.CounterName = "Private Bytes";
				_mem.InstanceName = processName;
			}

			public PerformanceCounter(string computerName,string processName)
			{
				_currentProcess=System.Diagnostics.Process.GetCurrentProcess();
				_mem=new System.Diagnostics.PerformanceCounter("Process", "Private Bytes", processName, computerName);
			}

			/// <summary>
			/// Private Bytes in bytes, truncated from float to long; -1 when the counter cannot be
			/// read, e.g. when no instance has that name.
			/// </summary>
			public long memValue
			{
				get
				{
					try
					{
						return (long)_mem.NextValue();
					}
					catch
					{
						return -1;
					}
				}
			}

		}

		public class CurrentProcessUsage
		{
			private System.Diagnostics.Process	_currentProcess;
			private System.Diagnostics.PerformanceCounter  _mem;

			/// <summary>
			/// Reads the machine-wide _Total instance of Processor\% Processor Time, not a figure
			/// for this process.
			/// </summary>
			public CurrentProcessUsage()
			{
				_currentProcess=System.Diagnostics.Process.GetCurrentProcess();
				_mem=new System.Diagnostics.PerformanceCounter();

				_mem.CategoryName = "Processor";
				_mem.CounterName = "% Processor Time";
				_mem.InstanceName = "_Total";
			}

			/// <summary>
			/// A rate counter built from two samples: the first read returns 0, later reads give
			/// the average since the previous read, truncated so 37.8 becomes 37; -1 on error.
			/// </summary>
			public long value
			{
				get
				{
					try
					{
						return (long)_mem.NextValue();
					}
					catch
					{
						return -1;
					}
				}
			}

		}


        public class ProcessInfo
        {
            public int id;
            public string commandLine="";
            public ProcessInfo(int id,string commandLine)
            {
                this.id = id;
                this.commandLine = commandLine;

            }

        }

        public static void CloseFrocessWithForm( System.Diagnostics.Process process)
		{
            CloseFrocessWithForm(process, 1000);
        }

        /// <summary>
        /// Polls HasExited every 10 ms for timeOutMSec / 10 rounds before killing: 1000 gives 100
        /// rounds, 25 gives 2. If CloseMainWindow returns false, e.g. with no main window, the
        /// process is killed at once. Errors are ignored and the process is always disposed.
        /// </summary>
        public static void CloseFrocessWithForm(System.Diagnostics.Process process, int timeOutMSec)
		{
			if ( process != null )
			{
				try
				{
					// Close process by sending a close message to its main window.
					if ( process.CloseMainWindow() )
					{
                        Thread.Sleep(10);
                        // Free resources associated with process.
                        for (int iCount = 0; iCount < timeOutMSec / 10; iCount++)
                        {
                        Thread.Sleep(10);
                            if (process.HasExited) break;
                        }
                        if (process.HasExited == false)
                        {
                            process.Kill();
                        }
                    }
                    else
					{
						// kill process 
						process.Kill();
					}
				}
				catch{}

				process.Dispose(); 
				process = null; 
			}
		}

		/// <summary>
		/// Close previous process and start a new process with new parameters
		/// </summary>
		public static System.Diagnostics.Process StartProcessOnlyOneProcessInstance( string fullExeName, string cmdLineParams, ref System.Diagnostics.Process previousProcess)
		{
			// Same close sequence with a fixed 100 rounds of 10 ms. previousProcess is disposed
			// but not reassigned, so only the returned object refers to the new process.
			if(previousProcess!=null)
			{
				try
				{
					// Close process by sending a close message to its main window.
					if(previousProcess.CloseMainWindow())
					{
                        // Free resources associated with process.
                        for (int iCount = 0; iCount < 100; iCount++)
                        {
                        Thread.Sleep(10);
                            if (previousProcess.HasExited) break;
                        }
                        if (previousProcess.HasExited == false)
                        {
                            previousProcess.Kill();
                        }
                    }
                    else
					{
						// kill process 
						previousProcess.Kill();
					}
				}
				catch{}

				previousProcess.Dispose(); 
			}
			System.Diagnostics.Process retProcess=null;;
			try
			{
				// A missing executable skips the start and null is returned.
				if(System.IO.File.Exists(fullExeName))
				{
					retProcess= new System.Diagnostics.Process();
					retProcess.EnableRaisingEvents=false;
					retProcess.StartInfo.FileName=fullExeName;
					retProcess.StartInfo.Arguments=cmdLineParams;

					retProcess.Start();
				}
			}
			catch
			{
				if(retProcess!=null)
					retProcess.Dispose();
			}

			return retProcess;
		}

        /// <summary>
        /// Keeps processes whose WMI Name equals the given name plus ".exe", ignoring case, so
        /// "Notepad" matches notepad.exe. An unparsable ProcessId becomes 0, and an exception ends
        /// the scan, returning what was gathered so far.
        /// </summary>
        public static List<ProcessInfo> GetProcessInfo(string processNameWithoutExtension)
        {
			List<ProcessInfo> list = new List<ProcessInfo>();
			try
            {
                ManagementClass mc = new ManagementClass("Win32_Process");
                foreach (ManagementObject mo in mc.GetInstances())
                {
                    // CommandLine is null for processes this account cannot inspect; an empty
                    // string is stored for them.
                    if (mo["Name"].ToString().ToLower() == processNameWithoutExtension.ToLower()+".exe")
                    {
                        int id = 0; int.TryParse(mo["ProcessId"].ToString(),out id);
                        list.Add(new ProcessInfo(id,Convert.ToString(mo["CommandLine"])));
                    }
                }
            }
            catch
            {}

            return list;
        }

    }
}
