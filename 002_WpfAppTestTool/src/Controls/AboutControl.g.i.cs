#pragma warning disable 1591

namespace WpfAppTestTool.Controls {
    
    
    /// <summary>
    /// AboutControl
    /// </summary>
    public partial class AboutControl : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        
        #line 7 "..\..\..\..\..\Controls\AboutControl.xaml"
        internal System.Windows.Documents.Hyperlink hyperlink01;
        
        #line default
        #line hidden
        
        
        #line 21 "..\..\..\..\..\Controls\AboutControl.xaml"
        internal System.Windows.Documents.Run text_version;
        
        #line default
        #line hidden
        
        
        #line 32 "..\..\..\..\..\Controls\AboutControl.xaml"
        internal System.Windows.Documents.Run text_NewVersion;
        
        #line default
        #line hidden
        
        
        #line 60 "..\..\..\..\..\Controls\AboutControl.xaml"
        internal System.Windows.Controls.TextBlock bt_HyperlinkS;
        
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
            System.Uri resourceLocater = new System.Uri("/EasyTestTool;component/controls/aboutcontrol.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\..\Controls\AboutControl.xaml"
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
            
            #line 8 "..\..\..\..\..\Controls\AboutControl.xaml"
            ((ToolControls.ButtonEx)(target)).Click += new System.Windows.RoutedEventHandler(this.ButtonEx_Click);
            
            #line default
            #line hidden
            return;
            case 3:
            this.hyperlink01 = ((System.Windows.Documents.Hyperlink)(target));
            
            #line 10 "..\..\..\..\..\Controls\AboutControl.xaml"
            this.hyperlink01.RequestNavigate += new System.Windows.Navigation.RequestNavigateEventHandler(this.hyperlink_RequestNavigate);
            
            #line default
            #line hidden
            return;
            case 4:
            this.text_version = ((System.Windows.Documents.Run)(target));
            return;
            case 5:
            this.text_NewVersion = ((System.Windows.Documents.Run)(target));
            
            #line 32 "..\..\..\..\..\Controls\AboutControl.xaml"
            this.text_NewVersion.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.text_NewVersion_MouseLeftButtonDown);
            
            #line default
            #line hidden
            return;
            case 6:
            this.bt_HyperlinkS = ((System.Windows.Controls.TextBlock)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
