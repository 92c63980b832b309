#pragma warning disable 1591

namespace WpfAppTestTool.Controls {
    
    
    /// <summary>
    /// FactoryControl
    /// </summary>
    public partial class FactoryControl : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        
        #line 47 "..\..\..\..\..\Controls\FactoryControl.xaml"
        internal System.Windows.Controls.ComboBox cb_server_ch;
        
        #line default
        #line hidden
        
        
        #line 79 "..\..\..\..\..\Controls\FactoryControl.xaml"
        internal System.Windows.Controls.ListView lv_TestitemModelS;
        
        #line default
        #line hidden
        
        
        #line 259 "..\..\..\..\..\Controls\FactoryControl.xaml"
        internal System.Windows.Controls.ComboBox cb_server;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/EasyTestTool;component/controls/factorycontrol.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\..\Controls\FactoryControl.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId="System.Delegate.CreateDelegate(System.Type,System.Object,System.String)")]
        internal System.Delegate _CreateDelegate(System.Type delegateType, string handler) {
            return System.Delegate.CreateDelegate(delegateType, this, handler);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.Loaded += new System.Windows.RoutedEventHandler(this.UserControl_Loaded);
            return;
            case 2:
            this.cb_server_ch = ((System.Windows.Controls.ComboBox)(target));
            
            #line 47 "..\..\..\..\..\Controls\FactoryControl.xaml"
            this.cb_server_ch.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.cb_server_ch_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 3:
            this.lv_TestitemModelS = ((System.Windows.Controls.ListView)(target));
            
            #line 79 "..\..\..\..\..\Controls\FactoryControl.xaml"
            this.lv_TestitemModelS.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.lv_TestitemModelS_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 4:
            this.cb_server = ((System.Windows.Controls.ComboBox)(target));
            
            #line 259 "..\..\..\..\..\Controls\FactoryControl.xaml"
            this.cb_server.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.cb_server_SelectionChanged);
            
            #line default
            #line hidden
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
