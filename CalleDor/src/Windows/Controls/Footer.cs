using CalleDor.Engine.Extensions;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace CalleDor.Windows.Controls
{
    /// <summary>
    /// Credits strip at the bottom of the results screen.
    /// </summary>
    public class Footer : UserControl
    {
        public Footer()
        {
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleLeft,
                ForeColor = SystemColors.ControlDarkDark,
                Text = Assembly.GetExecutingAssembly().AssemblyProduct()
            });
        }
    }
}
