namespace FileDependencyApp {
    public partial class Form1 {
        private global::System.ComponentModel.IContainer components;
        private global::System.Windows.Forms.Label label1;
        private global::System.Windows.Forms.Button button1;
        private global::System.IO.FileSystemWatcher fsw;
    }
}
