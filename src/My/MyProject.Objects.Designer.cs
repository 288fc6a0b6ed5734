namespace MapDataMake.My {


    internal sealed partial class MyProject {

        private static readonly global::MapDataMake.My.MyProject.ThreadSafeObjectProvider<global::MapDataMake.My.MyComputer> m_ComputerObjectProvider = new global::MapDataMake.My.MyProject.ThreadSafeObjectProvider<global::MapDataMake.My.MyComputer>();

        private static readonly global::MapDataMake.My.MyProject.ThreadSafeObjectProvider<global::MapDataMake.My.MyApplication> m_AppObjectProvider = new global::MapDataMake.My.MyProject.ThreadSafeObjectProvider<global::MapDataMake.My.MyApplication>();

        private static readonly global::MapDataMake.My.MyProject.ThreadSafeObjectProvider<global::Microsoft.VisualBasic.ApplicationServices.User> m_UserObjectProvider = new global::MapDataMake.My.MyProject.ThreadSafeObjectProvider<global::Microsoft.VisualBasic.ApplicationServices.User>();

        private static readonly global::MapDataMake.My.MyProject.ThreadSafeObjectProvider<global::MapDataMake.My.MyProject.MyWebServices> m_MyWebServicesObjectProvider = new global::MapDataMake.My.MyProject.ThreadSafeObjectProvider<global::MapDataMake.My.MyProject.MyWebServices>();

        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Computer")]
        internal static global::MapDataMake.My.MyComputer Computer
        {
            [global::System.Diagnostics.DebuggerHidden()]
            get
            {
                return m_ComputerObjectProvider.GetInstance;
            }
        }

        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Application")]
        internal static global::MapDataMake.My.MyApplication Application
        {
            [global::System.Diagnostics.DebuggerHidden()]
            get
            {
                return m_AppObjectProvider.GetInstance;
            }
        }

        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.User")]
        internal static global::Microsoft.VisualBasic.ApplicationServices.User User
        {
            [global::System.Diagnostics.DebuggerHidden()]
            get
            {
                return m_UserObjectProvider.GetInstance;
            }
        }

        /// <summary>
        ///Access My.WebServices
        ///</summary>
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.WebServices")]
        internal static global::MapDataMake.My.MyProject.MyWebServices WebServices
        {
            [global::System.Diagnostics.DebuggerHidden()]
            get
            {
                return m_MyWebServicesObjectProvider.GetInstance;
            }
        }

        [global::System.Runtime.InteropServices.ComVisible(false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        internal sealed class ThreadSafeObjectProvider<T> where T : new()
        {
            [global::System.ThreadStatic()]
            private static T m_ThreadStaticValue;

            internal T GetInstance
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    if (m_ThreadStaticValue == null)
                    {
                        m_ThreadStaticValue = new T();
                    }
                    return m_ThreadStaticValue;
                }
            }

            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public ThreadSafeObjectProvider()
            {
            }
        }
    }
}
