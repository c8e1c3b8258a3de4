/*
 * Drives the connection options dialog the way a user would. It stores known settings through
 * ConnectionOptionsHandler and opens the dialog to check that the fields show them. It then checks
 * that the proxy and authorization check boxes enable their dependent fields, presses OK, and
 * reloads the options to read back what was written. The three dialog rounds share the stored
 * settings, so each round starts from what the previous OK saved, and the password assertions
 * depend on that order.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Bratavex.RemoteReporting;
using DevExpress.XtraEditors;
using Xunit;

namespace Tests.Library
{
    public class CommunicationOptionsDialogTests
    {
        /// <summary>
        /// Searches the whole control tree (the true argument) by control name and takes the first
        /// match; a name that is not found makes the index throw, which fails the test.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Reload runs after the click and close so that the assertions that follow read the
        /// options back through the handler.
        /// </summary>
        static void Ok(CommunicationOptionsDialog dialog)
        {
            Find<Button>(dialog, "_okSimpleButton").PerformClick();
            dialog.Close();
            ConnectionOptionsHandler.Reload();
        }

        [Fact]
        public void DialogShowsAndStoresTheConnectionSettings()
        {
            CommunicationOptions stored = ConnectionOptionsHandler.Instance.Communication;
            stored.HostAddress = "127.0.0.1";
            stored.HostPort = 3000;
            // A proxy port of -1 is expected to show as an empty proxy port field, as asserted
            // below.
            stored.ProxyPort = -1;
            stored.UseProxy = false;
            stored.AuthorizationRequired = false;
            stored.UserCredentials = new Credentials("user", "old");
            ConnectionOptionsHandler.Save();
            // Save must have written the options file under the user's application data folder
            // before the dialog reads it.
            Assert.True(File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BRATAVEX", "ServerConnection.options")));
            ConnectionOptionsHandler.Reload();

            var dialog = new CommunicationOptionsDialog();
            dialog.Show();
            Assert.Equal("127.0.0.1", Find<TextEdit>(dialog, "_hostAddrTextEdit").Text);
            Assert.Equal("3000", Find<TextEdit>(dialog, "_hostPortTextEdit").Text);
            Assert.Equal("", Find<TextEdit>(dialog, "_proxyPortTextEdit").Text);
            Assert.False(Find<TextEdit>(dialog, "_proxyAddrTextEdit").Enabled);
            // Checking the proxy box enables the proxy address, but the proxy user and password
            // fields stay disabled until authorization is also required.
            Find<CheckEdit>(dialog, "_useProxyCheckEdit").Checked = true;
            Assert.True(Find<TextEdit>(dialog, "_proxyAddrTextEdit").Enabled);
            Assert.False(Find<TextEdit>(dialog, "_proxyUserTextEdit").Enabled);
            Find<CheckEdit>(dialog, "_requiresAuthorizationCheckEdit").Checked = true;
            Assert.True(Find<TextEdit>(dialog, "_proxyPasswordTextEdit").Enabled);
            // Unchecking the proxy disables the proxy user field again even though authorization
            // is still checked.
            Find<CheckEdit>(dialog, "_useProxyCheckEdit").Checked = false;
            Assert.False(Find<TextEdit>(dialog, "_proxyUserTextEdit").Enabled);
            // a port too large for a number is refused where the user leaves the field
            Find<TextEdit>(dialog, "_hostPortTextEdit").Text = "99999999999";
            Assert.False(dialog.ValidateChildren());
            Find<TextEdit>(dialog, "_hostPortTextEdit").Text = "";
            // An empty port passes validation; after OK it is stored as -1 and shows again as an
            // empty field in the next round.
            Assert.True(dialog.ValidateChildren());
            Ok(dialog);
            // an unchanged password is not hashed again; an empty port reads back as -1
            Assert.Equal(Credentials.PasswordHash("old"), ConnectionOptionsHandler.Instance.Communication.UserCredentials.Password);
            Assert.Equal(-1, ConnectionOptionsHandler.Instance.Communication.HostPort);

            dialog = new CommunicationOptionsDialog();
            dialog.Show();
            Assert.Equal("", Find<TextEdit>(dialog, "_hostPortTextEdit").Text);
            // A new password is stored hashed, and the third round's empty password leaves that
            // stored hash unchanged.
            Find<TextEdit>(dialog, "_passwordTextEdit").Text = "new";
            Ok(dialog);
            Assert.Equal(Credentials.PasswordHash("new"), ConnectionOptionsHandler.Instance.Communication.UserCredentials.Password);

            dialog = new CommunicationOptionsDialog();
            dialog.Show();
            Find<TextEdit>(dialog, "_passwordTextEdit").Text = "";
            Ok(dialog);
            Assert.Equal(Credentials.PasswordHash("new"), ConnectionOptionsHandler.Instance.Communication.UserCredentials.Password);
        }
    }
}
