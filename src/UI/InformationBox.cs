/*
 * A modal dialog that shows an HTML document as plain text in a read-only, monospaced, unwrapped
 * text box, with one OK button. The static ShowDialog creates the box, shows it and disposes it.
 * HtmlToText turns the markup into text with regular expressions, and callers can also use it on
 * its own.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Entrepreneur.UI
{
    /// <summary>
    /// Dialog showing an HTML document (e.g. a status report) as readable text
    /// </summary>
    public class InformationBox : Form
    {
        private TextBox txtContent;
        private Button btnOK;

        private InformationBox(string title, string html)
        {
            this.ClientSize = new Size(624, 455);
            txtContent = new TextBox();
            txtContent.Multiline = true;
            txtContent.ReadOnly = true;
            txtContent.ScrollBars = ScrollBars.Both;
            txtContent.WordWrap = false;
            txtContent.BackColor = Color.White;
            txtContent.Font = new Font(FontFamily.GenericMonospace, 9f);
            txtContent.Location = new Point(12, 12);
            txtContent.Size = new Size(600, 400);
            txtContent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtContent.Text = HtmlToText(html);

            btnOK = new Button();
            btnOK.Location = new Point(537, 420);
            btnOK.Size = new Size(75, 23);
            btnOK.Text = "OK";
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.DialogResult = DialogResult.OK;

            this.Controls.Add(txtContent);
            this.Controls.Add(btnOK);
            // OK is the active, accept and cancel button all at once, so Enter, Esc and a click
            // all close the dialog with the OK result.
            this.ActiveControl = btnOK;
            this.AcceptButton = btnOK;
            this.CancelButton = btnOK;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = title;
        }

        /// <summary>
        /// Shows the HTML content in a modal dialog
        /// </summary>
        public static void ShowDialog(string title, string html)
        {
            using (InformationBox box = new InformationBox(title, html))
            {
                box.ShowDialog();
            }
        }

        /// <summary>
        /// Turns HTML into plain text: rows and breaks become new lines, cells are separated by tabs
        /// </summary>
        public static string HtmlToText(string html)
        {
            // A null document yields an empty string instead of reaching Regex.Replace.
            if (html == null) return "";
            // Removes head, style and script elements together with their contents. The \1
            // backreference makes the closing tag match the opening name, and Singleline lets .*?
            // run across lines.
            string text = Regex.Replace(html, @"<(head|style|script)[^>]*>.*?</\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            // All whitespace, including the document's own line breaks, collapses to single spaces
            // first. From here on, only tags decide where lines break.
            text = Regex.Replace(text, @"\s+", " ");
            // Line breaks and closing block tags become CRLF. For example, "a<br/>b</p>" becomes
            // "a\r\nb\r\n".
            text = Regex.Replace(text, @"<br\s*/?>|</(tr|p|div|li|h\d|table)>", "\r\n", RegexOptions.IgnoreCase);
            // Each closing cell ends with a tab, so "<td>A</td><td>B</td></tr>" becomes "A\tB\t"
            // followed by a new line.
            text = Regex.Replace(text, @"</t[dh]>", "\t", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<[^>]*>", "");
            // Entities are decoded only after tags are stripped, so an encoded "&lt;b&gt;" ends up
            // as visible text and is not removed as a tag.
            text = System.Net.WebUtility.HtmlDecode(text);
            // Clears the spaces and tabs that the collapsed whitespace left at the start of each
            // line.
            text = Regex.Replace(text, @"\r\n[ \t]+", "\r\n");
            return text.Trim();
        }
    }
}
