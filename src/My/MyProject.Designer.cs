namespace MapDataMake.My {
    
    
    [global::Microsoft.VisualBasic.HideModuleName()]
    [global::Microsoft.VisualBasic.CompilerServices.StandardModule()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    internal sealed partial class MyProject {
        
        private static global::MapDataMake.My.MyProject.ThreadSafeObjectProvider<global::MapDataMake.My.MyProject.MyForms> m_MyFormsObjectProvider = new global::MapDataMake.My.MyProject.ThreadSafeObjectProvider<global::MapDataMake.My.MyProject.MyForms>();
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Forms")]
        internal static global::MapDataMake.My.MyProject.MyForms Forms {
            [global::System.Diagnostics.DebuggerHidden()]
            get {
                return m_MyFormsObjectProvider.GetInstance;
            }
        }
    
        [global::Microsoft.VisualBasic.MyGroupCollectionAttribute("System.Windows.Forms.Form", "Create__Instance__", "Dispose__Instance__", "My.MyProject.Forms")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        internal sealed class MyForms {
            
            public global::MapDataMake.Form1 m_Form1;
            
            [global::System.ThreadStatic()]
            private static global::System.Collections.Hashtable m_FormBeingCreated;
            
            public global::MapDataMake.Form1 Form1 {
                [global::System.Diagnostics.DebuggerNonUserCode()]
                get {
                    this.m_Form1 = Create__Instance__<global::MapDataMake.Form1>(this.m_Form1);
                    return this.m_Form1;
                }
                [global::System.Diagnostics.DebuggerNonUserCode()]
                set {
                    if ((value == this.m_Form1)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new global::System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__<global::MapDataMake.Form1>(ref this.m_Form1);
                }
            }
            
            [global::System.Diagnostics.DebuggerHidden()]
            private static T Create__Instance__<T>(T Instance)
                        where T : global::System.Windows.Forms.Form, new() {
                if (((Instance == null) 
                            || Instance.IsDisposed)) {
                    if ((m_FormBeingCreated != null)) {
                        if ((m_FormBeingCreated.ContainsKey(typeof(T)) == true)) {
                            throw new global::System.InvalidOperationException(global::Microsoft.VisualBasic.CompilerServices.Utils.GetResourceString("WinForms_RecursiveFormCreate"));
                        }
                    }
                    else {
                        m_FormBeingCreated = new global::System.Collections.Hashtable();
                    }
                    m_FormBeingCreated.Add(typeof(T), null);
                    try {
                        return new T();
                    }
                    catch (global::System.Reflection.TargetInvocationException ex) 
                    when (SetProjectError(ex) && (ex.InnerException != null)) {
                        string BuildUpErrorMessage = global::Microsoft.VisualBasic.CompilerServices.Utils.GetResourceString("WinForms_SeeInnerException", ex.InnerException.Message);
                        throw new global::System.InvalidOperationException(BuildUpErrorMessage, ex.InnerException);
                    }
                    finally {
                        m_FormBeingCreated.Remove(typeof(T));
                    }
                }
                return Instance;

                bool SetProjectError(global::System.Exception exception) {
                    global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exception);
                    return true;
                }
            }
            
            [global::System.Diagnostics.DebuggerHidden()]
            private void Dispose__Instance__<T>(ref T instance)
                        where T : global::System.Windows.Forms.Form {
                instance.Dispose();
                instance = null;
            }
            
            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public MyForms() {
            }
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override bool Equals(object o) {
                return base.Equals(o);
            }
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override int GetHashCode() {
                return base.GetHashCode();
            }
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            internal new global::System.Type GetType() {
                return typeof(global::MapDataMake.My.MyProject.MyForms);
            }
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override string ToString() {
                return base.ToString();
            }
        }
    }
}
