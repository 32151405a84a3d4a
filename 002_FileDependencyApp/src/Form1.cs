/*
 * A Windows Forms app that watches a configured directory tree and opens Internet Explorer at a
 * configured admin URL whenever a file there changes. Loading the form starts the watcher, and all
 * four change events go to one method that pauses the watcher, starts the browser and resumes
 * watching. The Exit button stops watching and ends the application.
 */
namespace FileDependencyApp {
    public partial class Form1: global::System.Windows.Forms.Form {
        public Form1() {
            components = null;
            InitializeComponent();
        }
        /// <summary>
        /// The constructor sets components to null and InitializeComponent never assigns it, so the
        /// guard skips that dispose and only the base form is released.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            label1 = new global::System.Windows.Forms.Label();
            button1 = new global::System.Windows.Forms.Button();
            SuspendLayout();
            label1.Location = new global::System.Drawing.Point(88, 96);
            label1.Name = "label1";
            label1.Size = new global::System.Drawing.Size(152, 32);
            label1.TabIndex = 0;
            label1.Text = "Watching the file system changes to start indexing.";
            button1.Location = new global::System.Drawing.Point(112, 168);
            button1.Name = "button1";
            button1.TabIndex = 1;
            button1.Text = "Exit";
            button1.Click += new global::System.EventHandler(button1_Click);
            AutoScaleBaseSize = new global::System.Drawing.Size(5, 13);
            ClientSize = new global::System.Drawing.Size(292, 273);
            Controls.Add(button1);
            Controls.Add(label1);
            Name = "Form1";
            Text = "UltimateSearch FileDependency";
            Load += new global::System.EventHandler(Form1_Load);
            ResumeLayout(false);
        }
        /// <summary>
        /// Runs the message loop until Application.Exit is called from the Exit button.
        /// </summary>
        private static void Main() {
            global::System.Windows.Forms.Application.Run(new global::FileDependencyApp.Form1());
        }
        private void Form1_Load(object sender, global::System.EventArgs e) {
            // With the form as SynchronizingObject, the handlers run one at a time on the UI thread.
            fsw = new global::System.IO.FileSystemWatcher();
            fsw.SynchronizingObject = this;
            // The watched root comes from the FileWatchPath app setting, and every subdirectory
            // below it is watched too.
            fsw.Path = global::System.Configuration.ConfigurationSettings.AppSettings["FileWatchPath"];
            fsw.IncludeSubdirectories = true;
            fsw.Changed += new global::System.IO.FileSystemEventHandler(fsw_Changed);
            fsw.Deleted += new global::System.IO.FileSystemEventHandler(fsw_Deleted);
            fsw.Created += new global::System.IO.FileSystemEventHandler(fsw_Created);
            fsw.Renamed += new global::System.IO.RenamedEventHandler(fsw_Renamed);
            fsw.EnableRaisingEvents = true;
        }
        private void fsw_Changed(object sender, global::System.IO.FileSystemEventArgs e) {
            UltimateSearch_AdminCommand();
        }
        private void fsw_Created(object sender, global::System.IO.FileSystemEventArgs e) {
            UltimateSearch_AdminCommand();
        }
        private void fsw_Deleted(object sender, global::System.IO.FileSystemEventArgs e) {
            UltimateSearch_AdminCommand();
        }
        private void fsw_Renamed(object sender, global::System.IO.RenamedEventArgs e) {
            UltimateSearch_AdminCommand();
        }
        /// <summary>
        /// Any event, whatever the file, leads to one browser launch, so a burst of changes can
        /// open several browser windows.
        /// </summary>
        private void UltimateSearch_AdminCommand() {
            fsw.EnableRaisingEvents = false;
            // A new delegate removes the earlier subscription because delegates compare equal when
            // their target and method match.
            fsw.Changed -= new global::System.IO.FileSystemEventHandler(fsw_Changed);
            fsw.Deleted -= new global::System.IO.FileSystemEventHandler(fsw_Deleted);
            fsw.Created -= new global::System.IO.FileSystemEventHandler(fsw_Created);
            fsw.Renamed -= new global::System.IO.RenamedEventHandler(fsw_Renamed);
            global::System.Diagnostics.Process IEProcess = global::System.Diagnostics.Process.Start(@"""C:\Program Files\Internet Explorer\iexplore.exe""", global::System.Configuration.ConfigurationSettings.AppSettings["AdminCommandUrl"]);
            // Disposing only frees this app's process handle, and the browser keeps running.
            if (IEProcess != null) IEProcess.Dispose();
            fsw.Changed += new global::System.IO.FileSystemEventHandler(fsw_Changed);
            fsw.Deleted += new global::System.IO.FileSystemEventHandler(fsw_Deleted);
            fsw.Created += new global::System.IO.FileSystemEventHandler(fsw_Created);
            fsw.Renamed += new global::System.IO.RenamedEventHandler(fsw_Renamed);
            fsw.EnableRaisingEvents = true;
        }
        /// <summary>
        /// Events are stopped and handlers removed before exiting, so no new launch starts during
        /// shutdown.
        /// </summary>
        private void button1_Click(object sender, global::System.EventArgs e) {
            fsw.EnableRaisingEvents = false;
            fsw.Changed -= new global::System.IO.FileSystemEventHandler(fsw_Changed);
            fsw.Deleted -= new global::System.IO.FileSystemEventHandler(fsw_Deleted);
            fsw.Created -= new global::System.IO.FileSystemEventHandler(fsw_Created);
            fsw.Renamed -= new global::System.IO.RenamedEventHandler(fsw_Renamed);
            global::System.Windows.Forms.Application.Exit();
        }
    }
}
