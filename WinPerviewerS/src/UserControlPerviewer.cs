using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WinPerviewerS
{
    /// <summary>
    /// The preview panels the camera SDK draws its streams into, hosted in a WindowsFormsHost.
    /// Four panels in a 2x2 grid for the batch screen; SetPanelBg(i) shows panel i alone.
    /// </summary>
    public class UserControlPerviewer : UserControl
    {
        private readonly List<Panel> panels = new List<Panel>();

        /// <summary>The window handles of the panels, in panel order.</summary>
        public List<IntPtr> intPtrs = new List<IntPtr>();

        /// <summary>Raised when a panel is double-clicked; the sender is the panel.</summary>
        public EventHandler EventHandlerMouseDouble = null;

        public UserControlPerviewer()
        {
            BackColor = Color.Black;
            for (int i = 0; i < 4; i++)
            {
                var panel = new Panel { BackColor = Color.Black, Margin = new Padding(1) };
                panel.DoubleClick += (s, e) => EventHandlerMouseDouble?.Invoke(s, e);
                panels.Add(panel);
                Controls.Add(panel);
                intPtrs.Add(panel.Handle);
            }
            Resize += (s, e) => LayoutPanels();
            LayoutPanels();
        }

        private int soloPanelIndex = -1;

        /// <summary>
        /// Shows panel <paramref name="index"/> alone on the whole control, on a black background;
        /// a negative index shows all panels in the grid again.
        /// </summary>
        public void SetPanelBg(int index)
        {
            soloPanelIndex = index < 0 ? -1 : index;
            LayoutPanels();
        }

        private void LayoutPanels()
        {
            int w = ClientSize.Width, h = ClientSize.Height;
            for (int i = 0; i < panels.Count; i++)
            {
                if (soloPanelIndex >= 0)
                {
                    panels[i].Visible = i == soloPanelIndex;
                    panels[i].Bounds = new Rectangle(0, 0, w, h);
                }
                else
                {
                    panels[i].Visible = true;
                    panels[i].Bounds = new Rectangle(i % 2 * w / 2, i / 2 * h / 2, w / 2 - 1, h / 2 - 1);
                }
            }
        }
    }
}
