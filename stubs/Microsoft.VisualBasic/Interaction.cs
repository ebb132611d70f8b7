// Stand-in for Microsoft.VisualBasic.Interaction.InputBox (Mono here has no Microsoft.VisualBasic.dll):
// a small modal Windows Forms dialog with the prompt, a text box, OK and Cancel.
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic
{
    public static class Interaction
    {
        public static string InputBox(string Prompt, string Title, string DefaultResponse, int XPos, int YPos)
        {
            using (Form form = new Form())
            {
                Label label = new Label { Text = Prompt, Location = new Point(5, 5), Size = new Size(230, 60) };
                TextBox text = new TextBox { Text = DefaultResponse ?? "", Location = new Point(5, 70), Size = new Size(230, 21) };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(80, 100), Size = new Size(72, 21) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(160, 100), Size = new Size(72, 21) };
                form.Text = Title;
                form.StartPosition = FormStartPosition.Manual;
                // XPos and YPos are used exactly as given, so -1 puts the dialog at (-1, -1),
                // unlike the Visual Basic InputBox, which centers it for -1.
                form.Location = new Point(XPos, YPos);
                form.ClientSize = new Size(240, 130);
                form.Controls.AddRange(new Control[] { label, text, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                return form.ShowDialog() == DialogResult.OK ? text.Text : "";
            }
        }
    }
}
