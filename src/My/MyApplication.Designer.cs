namespace MapDataMake.My {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal partial class MyApplication : global::Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase {
        
        [global::System.STAThread()]
        [global::System.Diagnostics.DebuggerHidden()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static void Main(string[] Args) {
            global::System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(UseCompatibleTextRendering);
            global::MapDataMake.My.MyProject.Application.Run(Args);
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public MyApplication() : 
                base(global::Microsoft.VisualBasic.ApplicationServices.AuthenticationMode.Windows) {
            this.IsSingleInstance = false;
            this.EnableVisualStyles = true;
            this.ShutdownStyle = global::Microsoft.VisualBasic.ApplicationServices.ShutdownMode.AfterMainFormCloses;
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        protected override void OnCreateMainForm() {
            this.MainForm = global::MapDataMake.My.MyProject.Forms.Form1;
        }
    }
}
