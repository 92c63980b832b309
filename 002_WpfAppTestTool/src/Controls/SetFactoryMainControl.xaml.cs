/*
 * Switches between a factory panel and a user-info panel using a row of tab buttons. A click
 * repaints every tab with the normal brush and the clicked tab with the selected brush, then uses
 * the button's Tag to pick a panel. Showing the user-info panel also asks the SetUseInfo view
 * model to reload test item models.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ToolViewModels.ViewModel;
using ToolControls;
using ToolControls.Controls;
using ToolCore;

namespace WpfAppTestTool.Controls {
  /// <summary>
  /// SetFactoryMainControl.xaml 的交互逻辑
  /// </summary>
  public partial class SetFactoryMainControl : UserControl {
    private ViewModelLocator Locator => Application.Current.FindResource("Locator") as ViewModelLocator;
    private SolidColorBrush normalButtonBrush = Application.Current.Resources["Bt_Key6"] as SolidColorBrush;
    private SolidColorBrush selectedButtonBrush = Application.Current.Resources["Bt_Key5"] as SolidColorBrush;
    /// <summary>
    /// Tabs that each click resets to the normal brush. A new tab button must be added here in the
    /// constructor, or it keeps the selected colour after another tab is clicked.
    /// </summary>
    List<ButtonEx> tabButtons = new List<ButtonEx>();
    public SetFactoryMainControl() {
      InitializeComponent();
      tabButtons.Clear();
      tabButtons.Add(this.btx_Tool01);
      tabButtons.Add(this.btex_Factory);
    }

    void InitializeButtonExBackg() {
      foreach (var buttonEx in tabButtons) {
        buttonEx.Background = normalButtonBrush;
      }
    }

    void ButtonEx_Click(object sender, RoutedEventArgs e) {
      var bt = sender as ButtonEx;
      if (bt != null) {
        InitializeButtonExBackg();
        bt.Background = selectedButtonBrush;
        string btTag = (string)bt.Tag;
        if (btTag == "1") {
          // Tag "1" shows the factory panel and "2" the user-info panel. The visibility checks
          // mean a tab whose panel is already visible does nothing, so clicking "2" again does not
          // reload the models.
          if (this.factoryControl01.Visibility != Visibility.Visible) {
            this.userInfoControl01.Visibility = Visibility.Collapsed;
            this.factoryControl01.Visibility = Visibility.Visible;
          }
        } else if (btTag == "2") {
          if (this.userInfoControl01.Visibility != Visibility.Visible) {
            this.userInfoControl01.Visibility = Visibility.Visible;
            this.factoryControl01.Visibility = Visibility.Collapsed; Locator.SetUseInfo.GetTestitemModels();
          }
        }
      }
    }

    public void SetUserDate() {
      if (this.userInfoControl01.Visibility == Visibility.Visible) {
        this.factoryControl01.Visibility = Visibility.Collapsed; Locator.SetUseInfo.GetTestitemModels();
      }
    }

    private void UserControl_Loaded(object sender, RoutedEventArgs e) {
      // Only a user whose rank is exactly 1 is offered the factory tab.
      if (Locator.Main.UserModel.Rank == 1) {
        this.btex_Factory.Visibility = Visibility.Visible;
      } else {
        this.btex_Factory.Visibility = Visibility.Collapsed;
      }
    }
  }
}
