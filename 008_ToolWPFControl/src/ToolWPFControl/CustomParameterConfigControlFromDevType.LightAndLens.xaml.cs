/*
 * Two selection handlers of this control make some fields follow other combo boxes. When the value
 * of one selector is "1", the light combo boxes are locked, and a second selector shows or hides a
 * panel.
 */
using ToolModels;
using System.Windows;
using System.Windows.Controls;

namespace ToolWPFControl
{
    /// <summary>
    /// CustomParameterConfigControlFromDevType.xaml 的交互逻辑
    /// </summary>
    public partial class CustomParameterConfigControlFromDevType : UserControl
    {
        private void cb_light_black_0_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A null or empty value falls to the else branch, which unlocks both combo boxes.
            if (cb_light_black_0.SelectedValue != null && !string.IsNullOrEmpty(cb_light_black_0.SelectedValue.ToString()) && cb_light_black_0.SelectedValue.ToString() == "1")
            {
                // Index 1 is moved to index 2 before the box is disabled, so a locked box never
                // holds index 1.
                if (cb_light_black.SelectedIndex == 1)
                {
                    cb_light_black.SelectedIndex = 2;
                }
                cb_light_black.IsEnabled = false;
                cb_light001.IsEnabled = false;
                // The forced values stay in place after the boxes are enabled again.
                cb_light001.SelectedValue = "6";
            }
            else
            {
                cb_light_black.IsEnabled = true;
                cb_light001.IsEnabled = true;
            }
        }


        private void cb_Set_LR_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The panel is collapsed for null or for any value other than "1".
            if (cb_Set_LR.SelectedValue != null && cb_Set_LR.SelectedValue.ToString() == "1")
                WP_Set_LR_1.Visibility = Visibility.Visible;
            else
                WP_Set_LR_1.Visibility = Visibility.Collapsed;
        }
    }
}
