// Shared by the stand-ins in this folder, not part of any real assembly: the window that each
// stand-in dialog is, showing read-only the text it was loaded with.
using System;
using System.Windows.Forms;

namespace Stubs
{
    public class TextDialog : Form
    {
        private readonly TextBox textBox = new TextBox();

        public TextDialog()
        {
            textBox.Multiline = true;
            textBox.ReadOnly = true;
            textBox.ScrollBars = ScrollBars.Both;
            textBox.Dock = DockStyle.Fill;
            Controls.Add(textBox);
        }

        public void AddLine(string name, string value)
        {
            textBox.AppendText(name + ": " + value + Environment.NewLine);
        }
    }
}
