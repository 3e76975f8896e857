/*
 * Builds a modal dialog with a caller-chosen font, message alignment and button captions, sized to
 * fit the wrapped message. The shorter Show overloads fill in defaults and forward to the full
 * one. That overload constructs the private form, shows it modally and maps the result: only OK
 * counts as OK, while Cancel, Escape or closing the window give Cancel. The form is disposed
 * before Show returns.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Utility
{
    public enum MsgBoxDialogResult
    {
        OK,
        Cancel
    }

    /// <summary>
    /// 自定义消息框，可以指定字体、按钮文字和文字的对齐方式
    /// </summary>
    public class MsgBox : Form
    {
        private MsgBox(string fontFamilyName, float fontSize, string text, string caption, string okText, string cancelText, ContentAlignment textAlign)
        {
            this.Font = new Font(fontFamilyName, fontSize);
            this.Text = caption;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            // Wraps the message at 336 pixels, which is the 360-pixel client width less the
            // label's 12-pixel padding on each side.
            Size textSize = TextRenderer.MeasureText(text, this.Font, new Size(336, 0), TextFormatFlags.WordBreak);
            // The height is the text height, at least 40, plus 24 for vertical padding and 40 for
            // the button row; a 30-pixel message gives 40 + 24 + 40 = 104.
            this.ClientSize = new Size(360, System.Math.Max(textSize.Height, 40) + 24 + 40);

            Label textLabel = new Label();
            textLabel.Text = text;
            textLabel.TextAlign = textAlign;
            textLabel.Padding = new Padding(12);
            textLabel.Dock = DockStyle.Fill;

            FlowLayoutPanel buttonPanel = new FlowLayoutPanel();
            // Right-to-left flow puts the first added button at the right edge, so Cancel, added
            // first, sits to the right of OK.
            buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.Height = 40;
            buttonPanel.Padding = new Padding(6);
            // A null cancelText shows only OK, and Escape then has no cancel button to press.
            if (cancelText != null)
            {
                Button cancelButton = new Button();
                cancelButton.Text = cancelText;
                cancelButton.DialogResult = DialogResult.Cancel;
                buttonPanel.Controls.Add(cancelButton);
                this.CancelButton = cancelButton;
            }
            Button okButton = new Button();
            okButton.Text = okText;
            okButton.DialogResult = DialogResult.OK;
            buttonPanel.Controls.Add(okButton);
            this.AcceptButton = okButton;

            this.Controls.Add(textLabel);
            // Adding the panel after the label makes it take the bottom strip first, so the
            // fill-docked label gets only the space above it.
            this.Controls.Add(buttonPanel);
        }

        public static MsgBoxDialogResult Show(string fontFamilyName, float fontSize, string text, string caption, string okText)
        {
            return Show(fontFamilyName, fontSize, text, caption, okText, ContentAlignment.MiddleCenter);
        }

        public static MsgBoxDialogResult Show(string fontFamilyName, float fontSize, string text, string caption, string okText, ContentAlignment textAlign)
        {
            return Show(fontFamilyName, fontSize, text, caption, okText, null, textAlign);
        }

        public static MsgBoxDialogResult Show(string fontFamilyName, float fontSize, string text, string caption, string okText, string cancelText, ContentAlignment textAlign)
        {
            using (MsgBox msgBox = new MsgBox(fontFamilyName, fontSize, text, caption, okText, cancelText, textAlign))
            {
                if (msgBox.ShowDialog() == DialogResult.OK)
                {
                    return MsgBoxDialogResult.OK;
                }
                return MsgBoxDialogResult.Cancel;
            }
        }
    }
}
