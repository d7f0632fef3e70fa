// Stand-in for the maker's PxSignature assembly, not the real one: the signature pad is a device,
// so its dialog shows the values it was loaded with.
using Stubs;

namespace PxSignature
{
    public class PxSigFormClass
    {
        public TextDialog SigFormDlg { get; } = new TextDialog();

        public void LoadForm(string name, string formSignature, string id, string computer, string dateTime, string otherInfo)
        {
            SigFormDlg.AddLine("Name", name);
            SigFormDlg.AddLine("Signature", formSignature);
            SigFormDlg.AddLine("ID", id);
            SigFormDlg.AddLine("Computer", computer);
            SigFormDlg.AddLine("Date/time", dateTime);
            SigFormDlg.AddLine("Other info", otherInfo);
        }

        public void SetCaption(string title)
        {
            SigFormDlg.Text = title;
        }
    }
}
