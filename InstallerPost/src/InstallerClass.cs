using System;
using System.Collections;
using System.Configuration.Install;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.IO;

namespace InstallerPost
{
	[RunInstaller(true)]
	public class InstallerClass : Installer
	{
		private WaitForm form;
		/// <summary>
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components = null;

		[DllImport("mscoree.dll")] 
        private static extern int GetCORSystemDirectory( [MarshalAs(UnmanagedType.LPWStr)]  
                System.Text.StringBuilder pbuffer, int cchBuffer, ref int dwlength );

		public InstallerClass()
		{
			// This call is required by the Designer.
			InitializeComponent();
		}
		/// <summary>
		/// Pumps messages so the progress window repaints while Install runs on this thread;
		/// joining the current thread with a timeout just waits 50 ms.
		/// </summary>
		private void setSuccess(int s) {
			form.setSuccess(s);
			Application.DoEvents();
			Thread.CurrentThread.Join(50);
			Application.DoEvents();
		}
		/// <summary>
		/// Each stage has its own try block, so a failure in one still lets the later stages run
		/// and the window close.
		/// </summary>
		public override void Install(IDictionary savedState) {
			form = new WaitForm();
			form.Show();
			setSuccess(10);
			try {
				// Per-user roaming profile folder. CreateDirectory does nothing if it already
				// exists.
				string appDataPath = Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ) + @"\IntelliAddress\";
				Directory.CreateDirectory(appDataPath);
				string logpath = appDataPath + @"\IntelliInstall.txt";
				FileStream logfile = new FileStream(logpath, FileMode.Create, FileAccess.Write);
				Logfile.instance().open(logfile);
			} catch {
			}
			setSuccess(20);
			try {
				IEnumerator myenumerator_context = Context.Parameters.GetEnumerator();
				while(myenumerator_context.MoveNext())
					Logfile.instance().WriteLine("context: " + ((DictionaryEntry)myenumerator_context.Current).Key + " = " + ((DictionaryEntry)myenumerator_context.Current).Value);
				IDictionaryEnumerator myenumerator = savedState.GetEnumerator();
				while(myenumerator.MoveNext())
					Logfile.instance().WriteLine("context: " + myenumerator.Key + " = " + myenumerator.Value);
			} catch (Exception ex) {
				Logfile.instance().exception( ex );
			}
			setSuccess(30);
			try {
				base.Install(savedState);

				string mydir = Context.Parameters["assemblypath"];
				// Keeps the installed assembly's folder with its trailing backslash. A missing
				// "assemblypath" throws here, and the outer catch then skips every ngen call.
				mydir = mydir.Substring( 0, mydir.LastIndexOf("\\")+1 );

				// If this fails, then ngen is probably not in the search path, or you're not an admin.
				// It does not matter if it succeeds extremely quickly, or immediately, or even just after the whole "uninstall".

				// Need to uninstall the old context(s) because installer is confusing add and remove, somehow...

				ngen( "uninstall \"" + mydir + "IntelliAddressWrapper.dll\"" );
				// All old native images are removed before any are rebuilt.
				ngen( "uninstall \"" + mydir + "IntelliAddressB.dll\"" );
				ngen( "uninstall \"" + mydir + "IntelliAddressC.dll\"" );
				ngen( "uninstall \"" + mydir + "IntelliAddressD.dll\"" );
				setSuccess(40);

				// /queue:3 hands the wrapper to the native image service at the lowest priority
				// instead of compiling it now.
				ngen( "install \"" + mydir + "IntelliAddressWrapper.dll\" /queue:3" );

				setSuccess(50);
				ngen( "install \"" + mydir + "IntelliAddressB.dll\"" );
				setSuccess(65);
				ngen( "install \"" + mydir + "IntelliAddressC.dll\"" );
				setSuccess(80);
				ngen( "install \"" + mydir + "IntelliAddressD.dll\"" );
				setSuccess(100);

				// give a sec for ngen to finish and Windows to read it's stdout before killing all the applications..
				Application.DoEvents();
				// About one second in total, with the window kept responsive.
				Thread.CurrentThread.Join(500);
				Application.DoEvents();
				Thread.CurrentThread.Join(500);
				Application.DoEvents();
			} catch (Exception ex) {
				Logfile.instance().exception( ex );
			}
			try {
				form.Close();
			} catch (Exception ex) {
				Logfile.instance().exception( ex );
			}
			Logfile.instance().close();
		}
		/// <summary>
		/// Runs synchronously: WaitForExit blocks, so the calls complete in the order they are
		/// made.
		/// </summary>
		private void ngen( string file ) {
			StringBuilder system = new StringBuilder(1024);
			int dummy = 0;
			// The returned runtime directory ends with a backslash, so "ngen.exe" is appended
			// directly.
			GetCORSystemDirectory( system, system.Capacity, ref dummy );
			Logfile.instance().WriteLine( system.ToString() + "ngen.exe " + file );

			Process ngenprocess = new Process();
			ProcessStartInfo ngeninfo = new ProcessStartInfo( system.ToString() + "ngen.exe", file );
			ngeninfo.WindowStyle = ProcessWindowStyle.Hidden;
			try {
				ngenprocess = Process.Start(ngeninfo);
				ngenprocess.WaitForExit();
				ngenprocess.Close();
			} catch (Exception ex) {
				ngenprocess.Close();
				Logfile.instance().exception(ex);
			}
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null) 
				{
					components.Dispose();
				}
			}
            base.Dispose( disposing );
		}

		#region Component Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		#endregion
	}
	public class Logfile {
		private static Logfile inst;
		private StreamWriter writer = StreamWriter.Null;
		/// <summary>
		/// Created lazily on first use.
		/// </summary>
		public static Logfile instance() {
			if (inst==null)
				inst = new Logfile();
			return inst;
		}
		/// <summary>
		/// Until the log is opened, lines go nowhere.
		/// </summary>
		public void open( Stream stream ) {
			writer = new StreamWriter(stream);
			writer.AutoFlush = true;
		}
		public void WriteLine( string s ) {
			writer.WriteLine(s);
		}
		public void exception( Exception ex ) {
			writer.WriteLine("exception: " + ex);
		}
		/// <summary>
		/// Releases the log file; lines go nowhere again until it is opened.
		/// </summary>
		public void close() {
			writer.Close();
			writer = StreamWriter.Null;
		}
	}
}
