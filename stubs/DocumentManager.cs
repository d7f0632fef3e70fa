// Stand-in for the maker's Exan.DocumentManager assembly, not the real one: its window shows the
// data it is given as text.
using System.Text;
using Stubs;

namespace Exan.DocumentManager
{
    public class Controller
    {
        private static TextDialog window;

        public static void LoadForm()
        {
            window = new TextDialog();
            window.Text = "Document Manager";
            window.Show();
        }

        public static void LoadData(byte[] data)
        {
            window.AddLine("Data", Encoding.Default.GetString(data));
        }

        public static void CloseForm()
        {
            window.Close();
        }
    }
}
