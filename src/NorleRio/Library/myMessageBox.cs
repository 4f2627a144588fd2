using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace NorleRio.Library
{
    /// <summary>
    /// A RadForm that, while HideIt is set, hides itself on any key routed through ProcessCmdKey
    /// and returns false instead of handling that key.
    /// </summary>
    public class myRadForm : RadForm
    {
        /// <summary>
        /// Set only for the NO_WAIT and NO_WAIT_WBTN dialogs, so a key press hides a non-blocking
        /// message without disposing it.
        /// </summary>
        public bool HideIt;
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (HideIt)
            {
                Hide();
                return false;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

    }
    public class myMessageBox
    {
        /// <summary>
        /// Modes for GetInput. YES_NO shows Yes/No buttons, INPUT and INPUT_MULTI add a single-line
        /// or multiline text box, and NO_WAIT and NO_WAIT_WBTN show the form without blocking.
        /// NO_INPUT and any unlisted value fall into the default branches and get only an OK
        /// button.
        /// </summary>
        public const int NO_INPUT = 0;
        public const int INPUT = 1;
        public const int YES_NO = 2;
        public const int NO_WAIT = 3;
        public const int NO_WAIT_WBTN = 4;
        public const int INPUT_MULTI = 5;

        /// <summary>
        /// The single dialog currently tracked; each new GetInput call and Hide dispose the
        /// previous one.
        /// </summary>
        static myRadForm myMessform;
        /// <summary>
        /// Closes the dialog left open by a non-blocking Show and clears the field; it does nothing
        /// when no form is held.
        /// </summary>
        public static void Hide()
        {
            if (myMessform != null)
            {
                myMessform.Hide();
                myMessform.Dispose();
                myMessform = null;
            }
        }

        #region multiple methods overload for my Message Box

        public static void Show(string promptText)
        {
            Show(promptText, "Message");
        }

        /// <summary>
        /// Non-blocking info message. A true b gives NO_WAIT with the OK button hidden, and false
        /// gives NO_WAIT_WBTN with an OK that closes it. The returned form lets the caller close it
        /// later.
        /// </summary>
        public static Form Show(string promptText, bool b)
        {
            string value = string.Empty;
            Form f = null;
            GetInput("Message", promptText, ref value, b ? NO_WAIT : NO_WAIT_WBTN, MessageBoxIcon.Asterisk, ref f);
            return f;
        }

        public static void Show(string promptText, string title)
        {
            Show(promptText, title, MessageBoxIcon.None);
        }

        public static DialogResult Show(string promptText, string title, MessageBoxIcon mbi)
        {
            return Show(promptText, title, MessageBoxButtons.OK, mbi);
        }

        public static DialogResult Show(string promptText, string title, MessageBoxButtons mbb)
        {
            return Show(promptText, title, mbb, MessageBoxIcon.None);
        }

        /// <summary>
        /// Only YesNo is honoured; any other MessageBoxButtons value, such as OKCancel, yields a
        /// dialog with just OK.
        /// </summary>
        public static DialogResult Show(string promptText, string title, MessageBoxButtons mbb, MessageBoxIcon mbi)
        {
            string value = string.Empty;
            Form f = null;

            return GetInput(title, promptText, ref value, (mbb == MessageBoxButtons.YesNo) ? YES_NO : NO_INPUT, mbi, ref f);
        }

        /// <summary>
        /// The returned form is set only in the two NO_WAIT modes; for modal modes it is still null
        /// when this returns.
        /// </summary>
        public static Form Show(string text, string title, int mode, MessageBoxIcon icon)
        {
            string value = string.Empty;
            Form f = null;
            GetInput(title, text, ref value, mode, icon, ref f);
            return f;
        }

        /// <summary>
        /// value is both the text preset in the box and the edited text afterwards. It is copied
        /// back even on Cancel, so callers must check the result.
        /// </summary>
        public static DialogResult GetInput(string title, string promptText, ref string value)
        {
            Form myFrm = null;
            return GetInput(title, promptText, ref value, INPUT, MessageBoxIcon.None, ref myFrm);
        }

        public static DialogResult GetInput(string title, string promptText, bool multiline, ref string value)
        {
            Form myFrm = null;
            return GetInput(title, promptText, ref value, multiline ? INPUT_MULTI : INPUT, MessageBoxIcon.None, ref myFrm);
        }

        /// <summary>
        /// A non-empty size replaces the default 270 by 74 multiline box and can widen the form.
        /// </summary>
        public static DialogResult GetInput(string title, string promptText, Size size, ref string value)
        {
            Form myFrm = null;
            return GetInput(title, promptText, ref value, INPUT_MULTI, MessageBoxIcon.None, ref myFrm, size);
        }

        static DialogResult GetInput(string title, string promptText, ref string value, int InputMode, MessageBoxIcon mbi, ref Form frm)
        {
            return GetInput(title, promptText, ref value, InputMode, mbi, ref frm, Size.Empty);
        }

        static DialogResult GetInput(string title, string promptText, ref string value, int InputMode, MessageBoxIcon mbi, ref Form frm, Size size)
        {
            DialogResult result = DialogResult.Cancel;

            // Errors from closing the previous form are swallowed so the new dialog still opens.
            if (myMessform != null)
            {
                try
                {
                    myMessform.Hide();
                    myMessform.Dispose();
                    myMessform = null;
                }
                catch { }
            }

            myMessform = new myRadForm();
            try
            {

                myMessform.ShowInTaskbar = false;
                myMessform.Font = new Font("Segoe UI", 14f, FontStyle.Regular);
                // The font is shared by the panel, label and buttons and is disposed once here
                // with the form.
                myMessform.Disposed += (s, e) => ((Form)s).Font.Dispose();
                myMessform.Text = title;
                myMessform.ControlBox = false;

                // Left edge for the label: 15 without an icon, or 15 + 42 = 57 after a 40 px icon
                // and a 2 px gap.
                int x = 15;
                PictureBox pctImage = null;
                switch (InputMode)
                {
                    case INPUT:
                    case INPUT_MULTI:
                        break;
                    default:
                        // Input modes never show an icon. Warning, Information, Error and Stop
                        // share enum values with the cases below, so every value other than None
                        // maps to a system icon.
                        if (mbi != MessageBoxIcon.None)
                        {
                            Icon appToUse = null;
                            switch (mbi)
                            {
                                case MessageBoxIcon.Exclamation:
                                    appToUse = SystemIcons.Exclamation;
                                    break;
                                case MessageBoxIcon.Asterisk:
                                    appToUse = SystemIcons.Information;
                                    break;
                                case MessageBoxIcon.Hand:
                                    appToUse = SystemIcons.Error;
                                    break;
                                case MessageBoxIcon.Question:
                                    appToUse = SystemIcons.Question;
                                    break;
                            }
                            pctImage = new PictureBox();
                            pctImage.Top = 9;
                            pctImage.Left = x;
                            x += 42;

                            pctImage.Width = 40;
                            pctImage.Height = 40;
                            pctImage.SizeMode = PictureBoxSizeMode.StretchImage;

                            pctImage.Image = appToUse.ToBitmap();
                        }
                        break;
                }

                RadPanel p = new RadPanel();
                p.Text = string.Empty;
                p.Dock = DockStyle.Fill;
                p.Font = myMessform.Font;

                RadLabel lbl = new RadLabel();
                RadTextBox txt = new RadTextBox();
                RadButton btnOk = new RadButton();
                RadButton btnCancel = new RadButton();
                btnOk.Name = "btnOK";
                btnCancel.Name = "btnCancel";

                lbl.Font = myMessform.Font;
                btnCancel.Font = myMessform.Font;
                btnOk.Font = myMessform.Font;

                // Caps the label width at 420 px so long prompts wrap; a height of 0 leaves the
                // height unbounded.
                lbl.MaximumSize = new Size(420, 0);
                lbl.MinimumSize = new Size(200, 20);
                lbl.AutoSize = true;
                lbl.Top = 9;
                lbl.Left = x;
                lbl.Text = promptText;
                txt.Text = value;
                if (InputMode == YES_NO)
                {
                    btnOk.Text = "Yes";
                    btnCancel.Text = "No";
                    btnOk.DialogResult = DialogResult.Yes;
                    btnCancel.DialogResult = DialogResult.No;
                }
                else
                {
                    btnOk.Text = "OK";
                    btnCancel.Text = "Cancel";
                    btnOk.DialogResult = DialogResult.OK;
                    btnCancel.DialogResult = DialogResult.Cancel;
                }

                // The order matters: the label sets the first h and w, the text box follows, and
                // the buttons are placed right to left. Cancel (No) therefore ends up at the right
                // and OK (Yes) left of it.
                Control[] ctrls;
                switch (InputMode)
                {
                    case YES_NO:
                        ctrls = new Control[] { lbl, btnCancel, btnOk };
                        break;
                    case INPUT:
                    case INPUT_MULTI:
                        ctrls = new Control[] { lbl, txt, btnCancel, btnOk };
                        break;
                    default:
                        ctrls = new Control[] { lbl, btnOk };
                        break;
                }

                if (pctImage != null)
                {
                    p.Controls.Add(pctImage);
                }
                p.Controls.AddRange(ctrls);
                myMessform.Controls.Add(p);

                // auto-adjust the form size
                // we could use the conventional form.PreferredSize, but it gives us a bigger form
                // because we have rich controls like label

                // initial width based on text - regardless of label/textbox
                RadButton last = null;
                // w is the current right edge for the next control, h is the bottom of the content
                // so far, and r is the final client width.
                int w = 0, h = 0, r = 0;
                foreach (Control c in ctrls)
                {
                    myGraphics.ScaleControl(c);

                    if (c is RadLabel)
                    {
                        // The height is estimated as one label height per '\n' line. For example,
                        // Top 9 with a Height of 25 and three lines gives h = 9 + 75 = 84.
                        string[] lines = lbl.Text.Split('\n');
                        h = c.Top + c.Height * lines.Length;
                        w = 0;
                        foreach (string L in lines)
                        {
                            // Each line is padded by measuring an extra "X" and is never narrower
                            // than 201 px. A line measuring 150 px counts as 201, plus Left 15
                            // gives w = r = 216.
                            int lw = Math.Max(TextRenderer.MeasureText(L + "X", myMessform.Font).Width, lbl.MinimumSize.Width + 1);
                            w = Math.Max(lw, w);
                        }
                        w += lbl.Left;
                        r = w;
                    }

                    if (c is RadTextBox)
                    {
                        // Placed 4 px below the label's estimated bottom.
                        c.SetBounds(15, h + 4, 270, 26);
                        if (InputMode == INPUT_MULTI)
                        {
                            if (size.IsEmpty)
                                c.Height = 74;
                            else
                                c.Size = size;
                            ((RadTextBoxBase)c).Multiline = true;
                        }
                        h = c.Top + c.Height;
                        // The text box always sits at Left 15 and is 270 wide unless a size is
                        // given, so the form is at least its width plus 15 in input modes.
                        w = Math.Max(c.Width + 15, w);
                        r = w;
                    }

                    if (c is RadButton)
                    {
                        // Keeps the first button placed. All buttons share one Top, and every
                        // ctrls array contains btnOk, so last is never null at the sizing step.
                        if (last == null) last = (RadButton)c;
                        // The 228 left is overwritten at once. Each button sits 25 px below h and
                        // 4 px left of w. With w = 300 the first gets Left 221, and the next gets
                        // Left 221 - 79 = 142.
                        c.SetBounds(228, h + 25, 75, 40);
                        c.Left = w - (c.Width + 4);
                        w = c.Left;
                    }
                }
                // The height is the button bottom plus a 10 px margin. With h = 84 the buttons
                // span 109 to 149, giving a client height of 159.
                myMessform.ClientSize = new Size(r, last.Top + last.Height + 10);
                // Escape maps to Cancel/No only when that button is shown; Enter always triggers
                // OK/Yes.
                if (ctrls.Contains(btnCancel))
                {
                    myMessform.CancelButton = btnCancel;
                }
                myMessform.AcceptButton = btnOk;
                myMessform.FormBorderStyle = FormBorderStyle.FixedDialog;
                myMessform.StartPosition = FormStartPosition.CenterScreen;
                myMessform.MinimizeBox = false;
                myMessform.MaximizeBox = false;
                myMessform.ShowInTaskbar = false;
                myMessform.TopMost = true;
                // Non-blocking path: returns Ignore at once and hands the live form back through
                // frm while it stays in myMessform.
                if (InputMode == NO_WAIT || InputMode == NO_WAIT_WBTN)
                {
                    result = DialogResult.Ignore;
                    if (InputMode == NO_WAIT_WBTN)
                    {
                        // With the button shown, OK closes the form through buttonOk_Click.
                        btnOk.Click += new EventHandler(buttonOk_Click);
                    }
                    else
                    {
                        btnOk.Visible = false;
                    }
                    myMessform.HideIt = true;
                    myMessform.Show();
                    frm = myMessform;
                }
                else
                {
                    // Blocks until a button's DialogResult closes the form, and returns that
                    // result.
                    result = myMessform.ShowDialog();
                }
                // Runs for every mode, so value holds the text box contents even after Cancel or
                // No.
                value = txt.Text;
            }

            finally
            {
                // Modal forms are disposed even if building or showing throws. Non-blocking ones
                // are left for Hide or the next call.
                if (InputMode != NO_WAIT && InputMode != NO_WAIT_WBTN)
                {
                    myMessform.Dispose();
                    myMessform = null;
                }
            }
            return result;
        }

        static void buttonOk_Click(object sender, EventArgs e)
        {
            // The button's parent is the RadPanel and the panel's parent is the form, so two
            // Parent steps reach the dialog to close.
            Form f = ((RadButton)sender).Parent.Parent as Form;
            f.Close();
        }

        #endregion
    }
}
