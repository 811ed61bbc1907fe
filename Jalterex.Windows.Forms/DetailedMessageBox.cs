/*
 * Shows a modal message form with a caption, an optional icon, a row of answer buttons and a
 * details text box that a details button opens and closes. The static Show overloads build an
 * instance through a chain of protected constructors. The base constructor runs
 * InitializeComponent, copies the designer geometry of the details button and text box into
 * readonly fields, and creates all seven answer buttons hidden. The Load handler then picks the
 * icon, places and shows the buttons the buttons field selects, sizes the form and centers it.
 * Overloads taking an owner go through showDialog_ThreadSafe so the dialog opens on the owner's
 * thread.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Jalterex.Windows.Forms
{
    public class DetailedMessageBox : Form
    {
        /// <summary>
        /// Matches the signature of showDialog_ThreadSafe, so that method can pass itself to
        /// Control.Invoke and be entered again on the owner's thread.
        /// </summary>
        delegate DialogResult ShowDialogHandler(IWin32Window owner, DetailedMessageBox detailedMessageBox);

        private System.ComponentModel.IContainer components;

        private Label messageTextLabel;
        private Button detailsButton;
        private TextBox detailsTextBox;
        private PictureBox pictureBox;

        /// <summary>
        /// True while the details area is open; btnDetails_Click reads it to choose between growing
        /// and shrinking, then flips it.
        /// </summary>
        private bool isDetailsShown = false;
        /// <summary>
        /// Set once, in the constructor, from the designer-placed controls. The first answer button
        /// starts at the text box's left edge. Every answer button sits at the details button's
        /// top, and each one takes the details button's size.
        /// </summary>
        private readonly int leftFormBorder, buttonWidth, buttonHeight, buttonBottom;

        /// <summary>
        /// Row width computed in FrmError_Load and kept so that closing the details can restore the
        /// same form width; stays 0 if buttons matches no layout.
        /// </summary>
        private int buttonsWidth;

        /// <summary>
        /// Pixels added to the form height while details are shown and removed again when they are
        /// hidden.
        /// </summary>
        private const int heighFactor = 150;
        /// <summary>
        /// Minimum form width while details are shown; a form that is already wider keeps its
        /// width.
        /// </summary>
        private const int formWidthDetails = 700;

        /// <summary>
        /// Extra pixels added to both the content width and the button row width when the form
        /// width is chosen.
        /// </summary>
        private const int widthFactor = 40;
        private const int buttonSpacing = 10;
        /// <summary>
        /// Next tab index for answer buttons, handed out left to right starting at 3 by setButtons;
        /// the default button is afterwards moved to tab index 1.
        /// </summary>
        private int buttonTabIndex = 3;

        /// <summary>
        /// Set by the constructors and read by GetIcon, setButtons and FrmError_Load during Load. A
        /// constructor that omits an option leaves it at its type's default, which for
        /// defaultButton is MessageBoxDefaultButton.Button1.
        /// </summary>
        private DetailedMessageBoxIcon icon;
        private DetailedMessageBoxButtons buttons;
        private MessageBoxDefaultButton defaultButton;

        /// <summary>
        /// Each answer button carries a DialogResult, so clicking it closes the modal form and
        /// ShowDialog returns that value.
        /// </summary>
        private Button btnOK;
        private Button btnAbort;
        private Button btnRetry;
        private Button btnIgnore;
        private Button btnCancel;
        private Button btnYes;
        private Button btnNo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailedMessageBox));
            this.messageTextLabel = new Label();
            this.detailsButton = new Button();
            this.detailsTextBox = new TextBox();
            this.pictureBox = new PictureBox();

            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();

            // messageTextLabel

            this.messageTextLabel.AccessibleDescription = null;
            this.messageTextLabel.AccessibleName = null;
            resources.ApplyResources(this.messageTextLabel, "messageTextLabel");
            this.messageTextLabel.Font = null;
            this.messageTextLabel.MaximumSize = new Size(0, 26);
            this.messageTextLabel.Name = "messageTextLabel";

            // detailsButton

            this.detailsButton.AccessibleDescription = null;
            this.detailsButton.AccessibleName = null;
            resources.ApplyResources(this.detailsButton, "detailsButton");
            this.detailsButton.BackgroundImage = null;
            this.detailsButton.Font = null;
            this.detailsButton.Name = "detailsButton";
            this.detailsButton.Click += this.btnDetails_Click;

            // detailsTextBox

            this.detailsTextBox.AccessibleDescription = null;
            this.detailsTextBox.AccessibleName = null;
            resources.ApplyResources(this.detailsTextBox, "detailsTextBox");
            this.detailsTextBox.BackgroundImage = null;
            this.detailsTextBox.Cursor = Cursors.IBeam;
            this.detailsTextBox.Font = null;
            this.detailsTextBox.Name = "detailsTextBox";
            this.detailsTextBox.ReadOnly = true;

            // pictureBox

            this.pictureBox.AccessibleDescription = null;
            this.pictureBox.AccessibleName = null;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.BackgroundImage = null;
            this.pictureBox.Font = null;
            this.pictureBox.ImageLocation = null;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;

            // DetailedMessageBox

            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.detailsTextBox);
            this.Controls.Add(this.detailsButton);
            this.Controls.Add(this.messageTextLabel);
            this.Font = null;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DetailedMessageBox";
            this.Load += this.FrmError_Load;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Measurements are read right after InitializeComponent, so they reflect the
        /// resource-applied layout. They are read before createButtons because it sizes every
        /// answer button from buttonWidth and buttonHeight.
        /// </summary>
        protected DetailedMessageBox()
        {
            InitializeComponent();

            buttonBottom = detailsButton.Location.Y;
            leftFormBorder = detailsTextBox.Left;
            buttonWidth = detailsButton.Width;
            buttonHeight = detailsButton.Height;

            this.createButtons();

            // Lets the label grow to 90 percent of the working area width while keeping the
            // 26-pixel height cap; for example, a 1920-wide working area allows 1728 pixels.
            messageTextLabel.MaximumSize = new Size((int)(SystemInformation.WorkingArea.Width * 0.9), 26);
        }

        /// <summary>
        /// Each longer constructor chains to the next shorter one, so the base setup always runs
        /// first and each extra option is stored after it.
        /// </summary>
        protected DetailedMessageBox(string text, string details, string caption) : this()
        {
            MessageText = text;
            DetailsText = details;
            Caption = caption;
        }

        protected DetailedMessageBox(string text, string details, string caption, DetailedMessageBoxButtons buttons)
            : this(text, details, caption)
        {
            this.buttons = buttons;
        }

        protected DetailedMessageBox(string text, string details, string caption, DetailedMessageBoxButtons buttons, DetailedMessageBoxIcon icon)
            : this(text, details, caption, buttons)
        {
            this.icon = icon;
        }

        /// <summary>
        /// The default button is taken by position in the chosen layout, Button1 being the
        /// leftmost.
        /// </summary>
        protected DetailedMessageBox(string text, string details, string caption, DetailedMessageBoxButtons buttons, DetailedMessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
            : this(text, details, caption, buttons, icon)
        {
            this.defaultButton = defaultButton;
        }

        /// <summary>
        /// Overloads without an owner create, show and dispose the form on the calling thread
        /// within one using block.
        /// </summary>
        public static DialogResult Show(string text, string details, string caption)
        {
            using (var errorForm = new DetailedMessageBox(text, details, caption))
                return errorForm.ShowDialog();
        }

        /// <summary>
        /// Overloads with an owner do not dispose the form themselves; showDialog_ThreadSafe
        /// disposes it after the dialog closes, on whichever thread shows it.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text, string details, string caption)
        {
            var errorForm = new DetailedMessageBox(text, details, caption);
            return showDialog_ThreadSafe(owner, errorForm);
        }

        /// <summary>
        /// The topMost overloads set TopMost before ShowDialog, so the flag is in effect when the
        /// dialog first appears.
        /// </summary>
        public static DialogResult Show(bool topMost, string text, string details, string caption)
        {
            using (var errorForm = new DetailedMessageBox(text, details, caption))
            {
                errorForm.TopMost = topMost;
                return errorForm.ShowDialog();
            }
        }

        public static DialogResult Show(string text, string details, string caption, DetailedMessageBoxButtons buttons)
        {
            using (var errorForm = new DetailedMessageBox(text, details, caption, buttons))
                return errorForm.ShowDialog();
        }

        public static DialogResult Show(IWin32Window owner, string text, string details, string caption, DetailedMessageBoxButtons buttons)
        {
            var errorForm = new DetailedMessageBox(text, details, caption, buttons);
            return showDialog_ThreadSafe(owner, errorForm);
        }

        public static DialogResult Show(bool topMost, string text, string details, string caption, DetailedMessageBoxButtons buttons)
        {
            using (var errorForm = new DetailedMessageBox(text, details, caption, buttons))
            {
                errorForm.TopMost = topMost;
                return errorForm.ShowDialog();
            }
        }

        public static DialogResult Show(string text, string details, string caption, DetailedMessageBoxButtons buttons, DetailedMessageBoxIcon icon)
        {
            using (var errorForm = new DetailedMessageBox(text, details, caption, buttons, icon))
                return errorForm.ShowDialog();
        }

        public static DialogResult Show(IWin32Window owner, string text, string details, string caption, DetailedMessageBoxButtons buttons, DetailedMessageBoxIcon icon)
        {
            var errorForm = new DetailedMessageBox(text, details, caption, buttons, icon);
            return showDialog_ThreadSafe(owner, errorForm);
        }

        public static DialogResult Show(bool topMost, string text, string details, string caption, DetailedMessageBoxButtons buttons, DetailedMessageBoxIcon icon)
        {
            using (var errorForm = new DetailedMessageBox(text, details, caption, buttons, icon))
            {
                errorForm.TopMost = topMost;
                return errorForm.ShowDialog();
            }
        }

        public static DialogResult Show(string text, string details, string caption, DetailedMessageBoxButtons buttons, DetailedMessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            using (var errorForm = new DetailedMessageBox(text, details, caption, buttons, icon, defaultButton))
                return errorForm.ShowDialog();
        }

        public static DialogResult Show(IWin32Window owner, string text, string details, string caption, DetailedMessageBoxButtons buttons, DetailedMessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            var errorForm = new DetailedMessageBox(text, details, caption, buttons, icon, defaultButton);
            return showDialog_ThreadSafe(owner, errorForm);
        }

        public static DialogResult Show(bool topMost, string text, string details, string caption, DetailedMessageBoxButtons buttons, DetailedMessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            using (var errorForm = new DetailedMessageBox(text, details, caption, buttons, icon, defaultButton))
            {
                errorForm.TopMost = topMost;
                return errorForm.ShowDialog();
            }
        }

        /// <summary>
        /// MessageText, DetailsText and Caption pass straight through to the message label, the
        /// details text box and the form title.
        /// </summary>
        protected string MessageText
        {
            get { return messageTextLabel.Text; }
            set { messageTextLabel.Text = value; }
        }

        protected string DetailsText
        {
            get { return detailsTextBox.Text; }
            set { detailsTextBox.Text = value; }
        }

        protected string Caption
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        /// These properties only store the value. The Load handler reads it, so a subclass must set
        /// it before the form is shown.
        /// </summary>
        protected DetailedMessageBoxIcon MessageBoxIcon
        {
            get { return icon; }
            set { icon = value; }
        }

        protected DetailedMessageBoxButtons Buttons
        {
            get { return buttons; }
            set { buttons = value; }
        }

        /// <summary>
        /// If owner is a Control and InvokeRequired is true, the method calls itself through Invoke
        /// on that control's thread and blocks until the dialog there returns its boxed
        /// DialogResult. On that second entry InvokeRequired is false, so the dialog is shown with
        /// owner as parent and then disposed by the using block. Any other IWin32Window, or null,
        /// shows the dialog on the calling thread.
        /// </summary>
        static DialogResult showDialog_ThreadSafe(IWin32Window owner, DetailedMessageBox detailedMessageBox)
        {
            var controlOwner = owner as Control;
            if (controlOwner != null)
            {
                if (controlOwner.InvokeRequired)
                    return (DialogResult)controlOwner.Invoke(new ShowDialogHandler(showDialog_ThreadSafe), new object[] { owner, detailedMessageBox });
            }
            using (detailedMessageBox)
                return detailedMessageBox.ShowDialog(owner);
        }

        /// <summary>
        /// Builds all seven answer buttons hidden, anchored bottom-left, each sized like the
        /// details button and bound to its DialogResult. setButtons later positions and reveals
        /// only the buttons the chosen layout needs.
        /// </summary>
        private void createButtons()
        {
            btnAbort = new Button();
            this.btnAbort.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Text = Properties.Resources.Abort;
            this.btnAbort.Size = new System.Drawing.Size(buttonWidth, buttonHeight);
            this.btnAbort.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.Controls.Add(btnAbort);
            btnAbort.Click += btnAbort_Click;
            btnAbort.Visible = false;

            btnRetry = new Button();
            this.btnRetry.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnRetry.Name = "btnRetry";
            this.btnRetry.Text = Properties.Resources.Retry;
            this.btnRetry.Size = new System.Drawing.Size(buttonWidth, buttonHeight);
            this.btnRetry.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.Controls.Add(btnRetry);
            btnRetry.Click += btnRetry_Click;
            btnRetry.Visible = false;

            btnIgnore = new Button();
            this.btnIgnore.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnIgnore.Name = "btnIgnore";
            this.btnIgnore.Text = Properties.Resources.Ignore;
            this.btnIgnore.Size = new System.Drawing.Size(buttonWidth, buttonHeight);
            this.btnIgnore.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.Controls.Add(btnIgnore);
            btnIgnore.Click += btnIgnore_Click;
            btnIgnore.Visible = false;

            btnOK = new Button();
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = Properties.Resources.Ok;
            this.btnOK.Size = new System.Drawing.Size(buttonWidth, buttonHeight);
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Controls.Add(btnOK);
            btnOK.Click += btnOK_Click;
            btnOK.Visible = false;

            btnCancel = new Button();
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = Properties.Resources.Cancel;
            this.btnCancel.Size = new System.Drawing.Size(buttonWidth, buttonHeight);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Controls.Add(btnCancel);
            btnCancel.Click += btnCancel_Click;
            btnCancel.Visible = false;

            btnYes = new Button();
            this.btnYes.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnYes.Name = "btnYes";
            this.btnYes.Text = Properties.Resources.Yes;
            this.btnYes.Size = new System.Drawing.Size(buttonWidth, buttonHeight);
            this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.Controls.Add(btnYes);
            btnYes.Click += btnYes_Click;
            btnYes.Visible = false;

            btnNo = new Button();
            this.btnNo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnNo.Name = "btnNo";
            this.btnNo.Text = Properties.Resources.No;
            this.btnNo.Size = new System.Drawing.Size(buttonWidth, buttonHeight);
            this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.Controls.Add(btnNo);
            btnNo.Click += btnNo_Click;
            btnNo.Visible = false;
        }

        /// <summary>
        /// Lays the chosen buttons out left to right from leftFormBorder at height buttonBottom,
        /// each one buttonSpacing past the previous, and hands out rising tab indexes. The default
        /// button then becomes the AcceptButton, which Enter triggers, and gets tab index 1 so it
        /// comes first in tab order. Example: OKCancel with Button2 gives OK tab 3 and Cancel tab
        /// 4, then moves Cancel to 1. A two-button layout given Button3 sets no AcceptButton.
        /// </summary>
        private void setButtons()
        {
            switch (buttons)
            {
                case DetailedMessageBoxButtons.AbortRetryIgnore:
                    btnAbort.Location = new Point(leftFormBorder, buttonBottom);
                    btnAbort.TabIndex = buttonTabIndex++;
                    btnAbort.Visible = true;
                    btnRetry.Location = new Point(leftFormBorder + btnAbort.Width + buttonSpacing, buttonBottom);
                    btnRetry.TabIndex = buttonTabIndex++;
                    btnRetry.Visible = true;
                    btnIgnore.Location = new Point(leftFormBorder + btnAbort.Width + buttonSpacing + btnRetry.Width + buttonSpacing, buttonBottom);
                    btnIgnore.TabIndex = buttonTabIndex++;
                    btnIgnore.Visible = true;
                    switch (defaultButton)
                    {
                        case MessageBoxDefaultButton.Button1:
                            AcceptButton = btnAbort;
                            btnAbort.TabIndex = 1;
                            break;
                        case MessageBoxDefaultButton.Button2:
                            AcceptButton = btnRetry;
                            btnRetry.TabIndex = 1;
                            break;
                        case MessageBoxDefaultButton.Button3:
                            AcceptButton = btnIgnore;
                            btnIgnore.TabIndex = 1;
                            break;
                    }
                    break;
                // The OK layout makes btnOK the accept button whatever defaultButton holds.
                case DetailedMessageBoxButtons.OK:
                    btnOK.Location = new Point(leftFormBorder, buttonBottom);
                    btnOK.TabIndex = buttonTabIndex++;
                    btnOK.Visible = true;
                    this.AcceptButton = btnOK;
                    btnOK.TabIndex = 1;
                    break;
                case DetailedMessageBoxButtons.OKCancel:
                    btnOK.Location = new Point(leftFormBorder, buttonBottom);
                    btnOK.TabIndex = buttonTabIndex++;
                    btnOK.Visible = true;
                    btnCancel.Location = new Point(leftFormBorder + btnOK.Width + buttonSpacing, buttonBottom);
                    btnCancel.TabIndex = buttonTabIndex++;
                    btnCancel.Visible = true;
                    switch (defaultButton)
                    {
                        case MessageBoxDefaultButton.Button1:
                            AcceptButton = btnOK;
                            btnOK.TabIndex = 1;
                            break;
                        case MessageBoxDefaultButton.Button2:
                            AcceptButton = btnCancel;
                            btnCancel.TabIndex = 1;
                            break;
                    }
                    break;
                case DetailedMessageBoxButtons.RetryCancel:
                    btnRetry.Location = new Point(leftFormBorder, buttonBottom);
                    btnRetry.TabIndex = buttonTabIndex++;
                    btnRetry.Visible = true;
                    btnCancel.Location = new Point(leftFormBorder + btnRetry.Width + buttonSpacing, buttonBottom);
                    btnCancel.TabIndex = buttonTabIndex++;
                    btnCancel.Visible = true;
                    switch (defaultButton)
                    {
                        case MessageBoxDefaultButton.Button1:
                            AcceptButton = btnRetry;
                            btnRetry.TabIndex = 1;
                            break;
                        case MessageBoxDefaultButton.Button2:
                            AcceptButton = btnCancel;
                            btnCancel.TabIndex = 1;
                            break;
                    }
                    break;
                case DetailedMessageBoxButtons.YesNo:
                    btnYes.Location = new Point(leftFormBorder, buttonBottom);
                    btnYes.TabIndex = buttonTabIndex++;
                    btnYes.Visible = true;
                    btnNo.Location = new Point(leftFormBorder + btnYes.Width + buttonSpacing, buttonBottom);
                    btnNo.TabIndex = buttonTabIndex++;
                    btnNo.Visible = true;
                    switch (defaultButton)
                    {
                        case MessageBoxDefaultButton.Button1:
                            AcceptButton = btnYes;
                            btnYes.TabIndex = 1;
                            break;
                        case MessageBoxDefaultButton.Button2:
                            AcceptButton = btnNo;
                            btnNo.TabIndex = 1;
                            break;
                    }
                    break;
                case DetailedMessageBoxButtons.YesNoCancel:
                    btnYes.Location = new Point(leftFormBorder, buttonBottom);
                    btnYes.TabIndex = buttonTabIndex++;
                    btnYes.Visible = true;
                    btnNo.Location = new Point(leftFormBorder + btnYes.Width + buttonSpacing, buttonBottom);
                    btnNo.TabIndex = buttonTabIndex++;
                    btnNo.Visible = true;
                    btnCancel.Location = new Point(leftFormBorder + btnYes.Width + buttonSpacing + btnNo.Width + buttonSpacing, buttonBottom);
                    btnCancel.TabIndex = buttonTabIndex++;
                    btnCancel.Visible = true;
                    switch (defaultButton)
                    {
                        case MessageBoxDefaultButton.Button1:
                            AcceptButton = btnYes;
                            btnYes.TabIndex = 1;
                            break;
                        case MessageBoxDefaultButton.Button2:
                            AcceptButton = btnNo;
                            btnNo.TabIndex = 1;
                            break;
                        case MessageBoxDefaultButton.Button3:
                            AcceptButton = btnCancel;
                            btnCancel.TabIndex = 1;
                            break;
                    }
                    break;
                case DetailedMessageBoxButtons.AbortIgnore:
                    btnAbort.Location = new Point(leftFormBorder, buttonBottom);
                    btnAbort.TabIndex = buttonTabIndex++;
                    btnAbort.Visible = true;
                    btnIgnore.Location = new Point(leftFormBorder + btnAbort.Width + buttonSpacing, buttonBottom);
                    btnIgnore.TabIndex = buttonTabIndex++;
                    btnIgnore.Visible = true;
                    switch (defaultButton)
                    {
                        case MessageBoxDefaultButton.Button1:
                            AcceptButton = btnAbort;
                            btnAbort.TabIndex = 1;
                            break;
                        case MessageBoxDefaultButton.Button2:
                            AcceptButton = btnIgnore;
                            btnIgnore.TabIndex = 1;
                            break;
                    }
                    break;
                // A value matching no layout leaves every answer button hidden.
                default:
                    break;
            }
        }

        /// <summary>
        /// Maps the icon option to a system icon or the embedded connection-error icon. Any other
        /// value yields null, which leaves the picture box without an image.
        /// </summary>
        private Icon GetIcon()
        {
            switch (icon)
            {
                case DetailedMessageBoxIcon.Error:

                    return SystemIcons.Hand;

                case DetailedMessageBoxIcon.Question:

                    return SystemIcons.Question;

                case DetailedMessageBoxIcon.Exclamation:

                    return SystemIcons.Exclamation;

                case DetailedMessageBoxIcon.Information:

                    return SystemIcons.Asterisk;

                case DetailedMessageBoxIcon.ConnectionError:

                    return Properties.Resources.InternetConnectionErrorIcon;
            }
            return null;
        }

        /// <summary>
        /// Runs when the form loads, after the constructors have stored every option, so the icon,
        /// buttons and width all follow the final settings.
        /// </summary>
        private void FrmError_Load(object sender, EventArgs e)
        {
            Icon messageIcon = GetIcon();
            pictureBox.Image = messageIcon != null ? messageIcon.ToBitmap() : null;
            setButtons();

            // The form takes the wider of two widths: this content width plus widthFactor, or the
            // button row width, in which each answer button brings buttonSpacing. Example: a details
            // button and an OK button of 75 pixels each give 75 + 75 + 10 + 40 = 200. With a
            // 300-pixel label and picture, the form becomes 340 wide.
            int initialFormLength = messageTextLabel.Width + pictureBox.Width;

            // Each case sums the widths of the buttons its layout shows and stores the result in
            // buttonsWidth for btnDetails_Click. If buttons matches no case, the form keeps its
            // designer width.
            switch (buttons)
            {
                case DetailedMessageBoxButtons.AbortRetryIgnore:
                    buttonsWidth = detailsButton.Width + btnAbort.Width + buttonSpacing + btnRetry.Width + buttonSpacing + btnIgnore.Width + buttonSpacing + widthFactor;
                    // Only a strictly larger button row wins; on a tie the content width plus
                    // widthFactor is used, which gives the same number.
                    if (buttonsWidth > initialFormLength + widthFactor)
                        Width = buttonsWidth;
                    else
                        Width = initialFormLength + widthFactor;
                    break;
                case DetailedMessageBoxButtons.OK:
                    buttonsWidth = detailsButton.Width + btnOK.Width + buttonSpacing + widthFactor;
                    if (buttonsWidth > initialFormLength + widthFactor)
                        Width = buttonsWidth;
                    else
                        Width = initialFormLength + widthFactor;
                    break;
                case DetailedMessageBoxButtons.OKCancel:
                    buttonsWidth = detailsButton.Width + btnOK.Width + buttonSpacing + btnCancel.Width + buttonSpacing + widthFactor;
                    if (buttonsWidth > initialFormLength + widthFactor)
                        Width = buttonsWidth;
                    else
                        Width = initialFormLength + widthFactor;
                    break;
                case DetailedMessageBoxButtons.RetryCancel:
                    buttonsWidth = detailsButton.Width + btnRetry.Width + buttonSpacing + btnCancel.Width + buttonSpacing + widthFactor;
                    if (buttonsWidth > initialFormLength + widthFactor)
                        Width = buttonsWidth;
                    else
                        Width = initialFormLength + widthFactor;
                    break;
                case DetailedMessageBoxButtons.YesNo:
                    buttonsWidth = detailsButton.Width + btnYes.Width + buttonSpacing + btnNo.Width + buttonSpacing + widthFactor;
                    if (buttonsWidth > initialFormLength + widthFactor)
                        Width = buttonsWidth;
                    else
                        Width = initialFormLength + widthFactor;
                    break;
                case DetailedMessageBoxButtons.YesNoCancel:
                    buttonsWidth = detailsButton.Width + btnYes.Width + buttonSpacing + btnNo.Width + buttonSpacing + btnCancel.Width + buttonSpacing + widthFactor;
                    if (buttonsWidth > initialFormLength + widthFactor)
                        Width = buttonsWidth;
                    else
                        Width = initialFormLength + widthFactor;
                    break;
                case DetailedMessageBoxButtons.AbortIgnore:
                    buttonsWidth = detailsButton.Width + btnAbort.Width + buttonSpacing + btnIgnore.Width + buttonSpacing + widthFactor;
                    if (buttonsWidth > initialFormLength + widthFactor)
                        Width = buttonsWidth;
                    else
                        Width = initialFormLength + widthFactor;
                    break;
            }

            // Centering comes last so that it uses the final width.
            CenterToScreen();
        }

        /// <summary>
        /// Opening adds heighFactor to the height and widens the form to at least formWidthDetails.
        /// Closing removes that height and reapplies the Load width rule using the saved
        /// buttonsWidth, so a 340-wide form opens at 700 and closes back to 340. The text box's
        /// visibility is flipped rather than set, so it matches isDetailsShown only as long as its
        /// starting state from the resources matches.
        /// </summary>
        private void btnDetails_Click(object sender, EventArgs e)
        {
            if (!isDetailsShown)
            {
                Height += heighFactor;
                if (Width < formWidthDetails)
                    Width = formWidthDetails;
                detailsButton.Text = Properties.Resources.DetailsCollapse;
            }
            else
            {
                Height -= heighFactor;
                int initialFormLength = messageTextLabel.Width + pictureBox.Width;
                if (buttonsWidth > initialFormLength + widthFactor)
                    Width = buttonsWidth;
                else
                    Width = initialFormLength + widthFactor;
                detailsButton.Text = Properties.Resources.DetailsExpand;
            }

            CenterToScreen();
            isDetailsShown = !isDetailsShown;
            detailsTextBox.Visible = !detailsTextBox.Visible;
        }

        /// <summary>
        /// These click handlers need no body: each button's DialogResult, set in createButtons,
        /// already closes the form and supplies the result.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
        }

        private void btnAbort_Click(object sender, EventArgs e)
        {
        }

        private void btnRetry_Click(object sender, EventArgs e)
        {
        }

        private void btnIgnore_Click(object sender, EventArgs e)
        {
        }
    }
}
