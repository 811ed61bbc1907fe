/*
 * Drives DetailedMessageBox through UiThread: each test registers a WhenShown action before
 * calling Show, because Show blocks until the modal box closes. The action inspects controls by
 * name, then closes the box with a button or Close so that Show returns. The tests cover the
 * details toggle, each button set and its left-to-right layout for long and short messages, the
 * image per icon value, and a call from a worker thread opening on the owner's UI thread. Show's
 * result is passed out of Run and compared on the test thread.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Jalterex.Windows.Forms;
using Xunit;

namespace AT1000Configurator.Tests.WindowsForms
{
    public class DetailedMessageBoxTests
    {
        /// <summary>
        /// Searches the whole control tree; Single fails the test when the name is missing or
        /// appears twice.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void PressedButtonReturnsItsResultAndDetailsButtonTogglesThePane()
        {
            DialogResult result = UiThread.Run(() =>
            {
                UiThread.WhenShown<DetailedMessageBox>(box =>
                {
                    var detailsButton = Find<Button>(box, "detailsButton");
                    var details = Find<TextBox>(box, "detailsTextBox");
                    // Size before expanding, so the second click can be checked to restore it
                    // exactly.
                    var collapsed = box.Size;
                    Assert.Equal("Port closed", box.Text);
                    Assert.Equal("Save the profile?", Find<Label>(box, "messageTextLabel").Text);
                    Assert.False(details.Visible);

                    detailsButton.PerformClick();
                    Assert.True(details.Visible);
                    Assert.Equal("at GpsSerialPort.Write", details.Text);
                    // Expanding grows the box by 150 pixels and keeps the details pane above the
                    // answer buttons.
                    Assert.Equal(collapsed.Height + 150, box.Height);
                    Assert.True(details.Bottom < Find<Button>(box, "btnYes").Top);

                    detailsButton.PerformClick();
                    Assert.False(details.Visible);
                    Assert.Equal(collapsed, box.Size);
                    // Answering closes the box, so Show returns No to Run.
                    Find<Button>(box, "btnNo").PerformClick();
                });
                return DetailedMessageBox.Show("Save the profile?", "at GpsSerialPort.Write", "Port closed", DetailedMessageBoxButtons.YesNo);
            });
            Assert.Equal(DialogResult.No, result);
        }

        /// <summary>
        /// Each set shows its buttons left to right, the form is wide enough for a long message and,
        /// with a short one, for the buttons beside the details button, and the default button (here
        /// the last one) answers with its result.
        /// </summary>
        [Theory]
        [InlineData(DetailedMessageBoxButtons.OK, "btnOK", MessageBoxDefaultButton.Button1, DialogResult.OK)]
        [InlineData(DetailedMessageBoxButtons.OKCancel, "btnOK btnCancel", MessageBoxDefaultButton.Button2, DialogResult.Cancel)]
        [InlineData(DetailedMessageBoxButtons.AbortRetryIgnore, "btnAbort btnRetry btnIgnore", MessageBoxDefaultButton.Button3, DialogResult.Ignore)]
        [InlineData(DetailedMessageBoxButtons.YesNoCancel, "btnYes btnNo btnCancel", MessageBoxDefaultButton.Button3, DialogResult.Cancel)]
        [InlineData(DetailedMessageBoxButtons.YesNo, "btnYes btnNo", MessageBoxDefaultButton.Button2, DialogResult.No)]
        [InlineData(DetailedMessageBoxButtons.RetryCancel, "btnRetry btnCancel", MessageBoxDefaultButton.Button2, DialogResult.Cancel)]
        [InlineData(DetailedMessageBoxButtons.AbortIgnore, "btnAbort btnIgnore", MessageBoxDefaultButton.Button2, DialogResult.Ignore)]
        public void ButtonSetShowsItsButtonsAndDefaultButtonAnswers(DetailedMessageBoxButtons buttons, string shown, MessageBoxDefaultButton defaultButton, DialogResult expected)
        {
            // An 80-character message makes the width follow the text; a short one makes it follow
            // the button row.
            foreach (string message in new[] { new string('W', 80), "Save?" })
            {
                DialogResult result = UiThread.Run(() =>
                {
                    UiThread.WhenShown<DetailedMessageBox>(box =>
                    {
                        // The details button is left out here and appended at the end of the row
                        // below, so it must sit to the right of all answers.
                        var answers = box.Controls.OfType<Button>().Where(b => b.Visible && b.Name != "detailsButton").OrderBy(b => b.Left);
                        Assert.Equal(shown, string.Join(" ", answers.Select(b => b.Name)));
                        Assert.True(Find<Label>(box, "messageTextLabel").Right <= box.ClientSize.Width);
                        var row = answers.Concat(new[] { Find<Button>(box, "detailsButton") }).ToList();
                        // Each button must start right of the previous one's right edge, so none
                        // touch or overlap, and the last must fit inside the client area.
                        Assert.True(row.Skip(1).Select((b, i) => b.Left > row[i].Right).All(apart => apart) && row.Last().Right <= box.ClientSize.Width);
                        ((IButtonControl)box.AcceptButton).PerformClick();
                    });
                    return DetailedMessageBox.Show(message, "", "", buttons, DetailedMessageBoxIcon.None, defaultButton);
                });
                Assert.Equal(expected, result);
            }
        }

        [Fact]
        public void IconIsShownBesideTheText()
        {
            // Each Run shows one box for icon values 0 to 5 and returns its image as a Base64
            // string, so images compare by content.
            var images = Enumerable.Range(0, 6).Select(icon => UiThread.Run(() =>
            {
                object image = null;
                UiThread.WhenShown<DetailedMessageBox>(box =>
                {
                    image = Find<PictureBox>(box, "pictureBox").Image;
                    Assert.True(Find<Label>(box, "messageTextLabel").Right <= box.ClientSize.Width);
                    box.Close();
                });
                DetailedMessageBox.Show("Check OK with Information icon", "", "", DetailedMessageBoxButtons.OK, (DetailedMessageBoxIcon)icon);
                return image == null ? null : System.Convert.ToBase64String((byte[])new System.Drawing.ImageConverter().ConvertTo(image, typeof(byte[])));
            })).ToList();
            // Value 0 shows no image; null counts as one value in Distinct, so six distinct
            // results mean icons 1 to 5 differ from each other and from no icon.
            Assert.Null(images[0]);
            Assert.Equal(6, images.Distinct().Count());
        }

        [Fact]
        public void ShowFromAWorkerThreadOpensOnTheOwnersThread()
        {
            DialogResult result = UiThread.Run(() =>
            {
                // The owner is shown on the UI thread, while the box is asked for from a pool
                // thread.
                var owner = new Form();
                owner.Show();
                UiThread.WhenShown<DetailedMessageBox>(box =>
                {
                    // InvokeRequired false means the box's handle was made on the UI thread, not
                    // on the worker.
                    Assert.False(box.InvokeRequired);
                    Assert.Same(owner, box.Owner);
                    Find<Button>(box, "btnOK").PerformClick();
                });
                var worker = Task.Run(() => DetailedMessageBox.Show(owner, "text", "details", "caption"));
                // The UI thread keeps pumping messages rather than blocking on worker.Result,
                // since the box has to open and run on this thread while the worker waits.
                while (!worker.IsCompleted)
                {
                    Application.DoEvents();
                }
                // Result is read only once the worker has completed, so it does not block.
                return worker.Result;
            });
            Assert.Equal(DialogResult.OK, result);
        }
    }
}
