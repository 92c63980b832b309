#pragma warning disable 1591

namespace WpfAppTestTool {
    
    
    /// <summary>
    /// MainWindow
    /// </summary>
    public partial class MainWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        
        #line 76 "..\..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.Grid rootGrid;
        
        #line default
        #line hidden
        
        
        #line 123 "..\..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.Label Title;
        
        #line default
        #line hidden
        
        
        #line 136 "..\..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock Title_File;
        
        #line default
        #line hidden
        
        
        #line 159 "..\..\..\..\MainWindow.xaml"
        internal ToolControls.ButtonEx btc_Server;
        
        #line default
        #line hidden
        
        
        #line 178 "..\..\..\..\MainWindow.xaml"
        internal ToolControls.ButtonEx btc_User;
        
        #line default
        #line hidden
        
        
        #line 195 "..\..\..\..\MainWindow.xaml"
        internal ToolControls.ButtonEx btc_Set;
        
        #line default
        #line hidden
        
        
        #line 232 "..\..\..\..\MainWindow.xaml"
        internal ToolControls.ButtonEx btc_min;
        
        #line default
        #line hidden
        
        
        #line 260 "..\..\..\..\MainWindow.xaml"
        internal ToolControls.ButtonEx btc_Normal;
        
        #line default
        #line hidden
        
        
        #line 288 "..\..\..\..\MainWindow.xaml"
        internal ToolControls.ButtonEx btc_Close;
        
        #line default
        #line hidden
        
        
        #line 352 "..\..\..\..\MainWindow.xaml"
        internal WpfAppTestTool.Controls.MoreWorkitemControl MoreWorkitemControl_01;
        
        #line default
        #line hidden
        
        
        #line 494 "..\..\..\..\MainWindow.xaml"
        internal WpfAppTestTool.Controls.WorkitemControl WorkitemControl_01;
        
        #line default
        #line hidden
        
        
        #line 828 "..\..\..\..\MainWindow.xaml"
        internal WpfAppTestTool.Controls.MainViewControl MainViewControl01;
        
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
            System.Uri resourceLocater = new System.Uri("/EasyTestTool;component/mainwindow.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\MainWindow.xaml"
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
            this.Loaded += new System.Windows.RoutedEventHandler(this.Window_Loaded);
            this.Closed += new System.EventHandler(this.Window_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Window_Closing);
            return;
            case 2:
            this.rootGrid = ((System.Windows.Controls.Grid)(target));
            return;
            case 3:
            
            #line 178 "..\..\..\..\MainWindow.xaml"
            ((System.Windows.Controls.Grid)(target)).MouseMove += new System.Windows.Input.MouseEventHandler(this.Grid_MouseMove);
            
            #line default
            #line hidden
            return;
            case 4:
            this.Title = ((System.Windows.Controls.Label)(target));
            return;
            case 5:
            this.Title_File = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 6:
            this.btc_Server = ((ToolControls.ButtonEx)(target));
            return;
            case 7:
            this.btc_User = ((ToolControls.ButtonEx)(target));
            return;
            case 8:
            this.btc_Set = ((ToolControls.ButtonEx)(target));
            
            #line 212 "..\..\..\..\MainWindow.xaml"
            this.btc_Set.Click += new System.Windows.RoutedEventHandler(this.btc_Set_Click);
            
            #line default
            #line hidden
            return;
            case 9:
            this.btc_min = ((ToolControls.ButtonEx)(target));
            
            #line 248 "..\..\..\..\MainWindow.xaml"
            this.btc_min.Click += new System.Windows.RoutedEventHandler(this.btc_max_Click);
            
            #line default
            #line hidden
            return;
            case 10:
            this.btc_Normal = ((ToolControls.ButtonEx)(target));
            
            #line 276 "..\..\..\..\MainWindow.xaml"
            this.btc_Normal.Click += new System.Windows.RoutedEventHandler(this.btc_max_Click);
            
            #line default
            #line hidden
            return;
            case 11:
            this.btc_Close = ((ToolControls.ButtonEx)(target));
            
            #line 302 "..\..\..\..\MainWindow.xaml"
            this.btc_Close.Click += new System.Windows.RoutedEventHandler(this.btc_max_Click);
            
            #line default
            #line hidden
            return;
            case 12:
            this.MoreWorkitemControl_01 = ((WpfAppTestTool.Controls.MoreWorkitemControl)(target));
            return;
            case 13:
            this.WorkitemControl_01 = ((WpfAppTestTool.Controls.WorkitemControl)(target));
            return;
            case 14:
            this.MainViewControl01 = ((WpfAppTestTool.Controls.MainViewControl)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
