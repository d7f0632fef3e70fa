// Stand-in for the maker's PxUtils assembly, not the real one: the address checks and the
// configuration editor window that WrapperManaged3 calls.
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace PxUtils
{
    public static class Utils
    {
        public static bool IsIP(string ip)
        {
            return ip != null && Regex.IsMatch(ip, @"^((25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9]?[0-9])\.){3}(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9]?[0-9])\z");
        }

        public static bool IsMAC(string mac)
        {
            return mac != null && Regex.IsMatch(mac, @"^[0-9A-Fa-f]{2}([:-])([0-9A-Fa-f]{2}\1){4}[0-9A-Fa-f]{2}\z");
        }
    }

    public class ConfigEditor : Form
    {
        public ConfigEditor()
        {
            Text = "Configuration Editor";
        }

        public void SetSize(int width, int height)
        {
            Size = new Size(width, height);
        }

        public void SetLocation(int x, int y)
        {
            Location = new Point(x, y);
        }

        public void SetBackgroundColor(int r, int g, int b)
        {
            BackColor = Color.FromArgb(r, g, b);
        }

        public bool ApplyChanges()
        {
            return Visible;
        }
    }
}
