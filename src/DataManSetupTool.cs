using System;
using System.Windows.Forms ;
using Microsoft.Win32;
using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.UI.Resources;
using System.Threading;
using System.Security ;
using Cognex.GalnoRia.DataMan.UI.Internal;
using System.Security.Permissions;

namespace Cognex.GalnoRia.DataMan.UI
{
	/// <summary>
	/// Holds the one main form in a static field so the session-end handler can close it.
	/// </summary>
	public class DataManSetupTool
	{
		#region Variables

		private static Form mainForm = null;

		#endregion

		#region Constructors, Destructor

		/// <summary>
		/// Initializes a new instance of the <see cref="DataManSetupTool"/> class.
		/// </summary>
		public DataManSetupTool()
		{
			
		}

		#endregion Constructors, Destructor

		/// <summary>
		/// The entry point of the application.
		/// </summary>
		/// <param name="Argv">The Arg v.</param>
		[STAThread]
		#region Static methods

		private static void Main(string[] Argv) 
		{
			// Full trust is checked twice before anything else runs. On either failure the user
			// sees a localized error and Main returns without starting a message loop.
			try
			{
				PermissionSet ps = new PermissionSet(PermissionState.Unrestricted);
				ps.Demand();
			}
			catch (SecurityException)
			{
				MessageBox.Show(UIResources.GetString("MessageBoxDemandFullTrustFailed"), 
					UIResources.GetString("MessageBoxErrorCaption"),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				Application.Exit();
				return;
			}
			if (!SecurityManager.IsGranted(new SecurityPermission(PermissionState.Unrestricted)))
			{
				MessageBox.Show(UIResources.GetString("MessageBoxDemandFullTrustFailed"), 
					UIResources.GetString("MessageBoxErrorCaption"),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				Application.Exit();
				return;
			}

			// do a little housekeeping
			loader.init();
			
			// This must stay after loader.init(), because assemblies stored as .cld files resolve
			// only once that handler is registered.
			MainWrapper(Argv);
		}

		private static void MainWrapper(string[] Argv) 
		{
			// Anything escaping SubMain, including exceptions thrown out of Application.Run, goes
			// to the shared handler.
			try 
			{
				SubMain(Argv);
			} 
			catch (Exception e) 
			{
				UnhandledExceptionHandler.HandleUnhandledException(e);
			}
		}

		/// <summary>
		/// Submains the specified argv.
		/// </summary>
		/// <param name="Argv">The argv.</param>
		public static void SubMain(string[] Argv) 
		{
			// These handlers are attached before any form exists, so failures while the splash and
			// main form are built are routed too.
			SystemEvents.SessionEnded += new Microsoft.Win32.SessionEndedEventHandler(SystemEvents_SessionEnded);
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(UnhandledExceptionHandler.OnUnhandledException); 
			Application.ThreadException += new ThreadExceptionEventHandler(UnhandledExceptionHandler.OnGuiUnhandedException); 

			try 
			{
				// WinXP creates a performance problem because it redraws every window upon a mouse 
				// click. The DoEvents() call tells XP to wait for Messages to be processed
				// and to stop redrawing the GUI so often. Http://support.microsoft.com/?kbid=320454
				if (Environment.OSVersion.Platform == PlatformID.Win32NT &&
					Environment.OSVersion.Version.Major >= 5 &&
					Environment.OSVersion.Version.Minor > 0)
				{
					Application.DoEvents();
				}

				// Options are looked up by name and an absent one gives null. The boolean switches
				// take effect only for the exact lowercase string "true".
				Arguments args = new Arguments(Argv); 

				// enable ignore of exceptions 
				if (args["no-shutdown"] != null && 
					args["no-shutdown"].Equals("true")) 
				{
					UnhandledExceptionHandler.DoNotExit = true;
				}

				// key to enter development
				string DEV_MODE_KEY = "g";
				// The default key "g" can be overridden. It is upper-cased before it reaches
				// FormMain.
				if (args["dev-mode-key"] != null) 
				{
					DEV_MODE_KEY = args["dev-mode-key"];
				}

				// show all panes 
				bool showAllPanes = false;
				if (args["all-panes"] != null && 
					args["all-panes"].Equals("true")) 
				{
					showAllPanes = true;
				}
				bool showConnectPane = false;
				if (args["show-connect"] != null && 
					args["show-connect"].Equals("true")) 
				{
					showConnectPane = true;
				}

				// force a certain serial port speed
				int forcedSpeed = -1;
				// -1 means no override. A value that fails to parse also falls back to -1 instead
				// of aborting startup.
				if (args["force-speed"] != null)
				{
					try 
					{
						forcedSpeed = int.Parse(args["force-speed"]);
					} 
					catch (Exception) 
					{
						forcedSpeed = -1;
					}
				}

				// set packet size        
				int forcedPacketSize = -1;
				if (args["force-packet"] != null) 
				{
					try 
					{
						forcedPacketSize = int.Parse(args["force-packet"]);
					} 
					catch (Exception) 
					{
						forcedPacketSize = -1;
					}
				}

				// create splash screen
				FormSplash.ShowSplashScreen();

				// Create the main form and display it.
				DynamicGuiManager guiManager = new DynamicGuiManager();
				mainForm = new FormMain(guiManager, DEV_MODE_KEY.ToUpper(), showAllPanes, showConnectPane, forcedSpeed, forcedPacketSize );
				mainForm.Size = new System.Drawing.Size(1024, 738);

				FormSplash.CloseForm(3000);
				Application.Run(mainForm);

			} 
			catch (SecurityException) 
			{
				// Only SecurityException is caught here. Every other exception goes on to
				// MainWrapper's handler.
				System.Windows.Forms.MessageBox.Show( "This application requires full-trust security permissions to execute.",
					"Code Security Error", 
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Handles the SessionEnded event of the SystemEvents control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="Microsoft.Win32.SessionEndedEventArgs"/> instance containing the event data.</param>
		private static void SystemEvents_SessionEnded(object sender, SessionEndedEventArgs e)
		{
			// prevents exceptions from being thrown after calling mainForm.Close
			UnhandledExceptionHandler.IgnoreExceptions = true;
			mainForm.Close();
			Application.Exit();
 		}
		#endregion

	}

}
