// Start, sign in / log off, /uninstall; LoginForm's refusals.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cyrivik.Dropbox.Shared;
using Xunit;

namespace Cyrivik.Dropbox.Tests
{
    public class StartTests : UiTest
    {
        // Main runs LaunchPad as the main form; the sign-in window comes first; Cancel ends the program.
        [Fact]
        public void Start_AsksToSignInFirst_AndCancelEndsTheProgram()
        {
            Ui.UseWinFormsContext();
            Form owner = null;
            Answer.Next<LoginForm>(f => { owner = f.Owner; f.Close(); });
            Answer.Next<LaunchPad>(f => f.Close());   // only used if Cancel left the main window open
            Ui.Call(typeof(Program), "Main", (object)new string[0]);
            Assert.IsType<LaunchPad>(owner);
            Assert.Equal(1, Answer.Pending);
            Application.OnThreadException(new InvalidOperationException("Unhandled on the UI thread"));   // Main's handler shows it
            Assert.Contains("Unhandled on the UI thread", Assert.Single(Boxes));
        }

        // The status bar names the user; guests see only Shared, users without a personal space no My Space.
        [Theory]
        [InlineData("demo", "Demo User (demo) @ UTC", "Company Space|My Space|Shared Space")]
        [InlineData("guest", "Guest Visitor (guest) @ UTC", "Shared Space")]
        [InlineData("nopersonal", "No Personal (nopersonal) @ UTC", "Company Space|Shared Space")]
        public void SignIn_ShowsTheUserAndTheirSpaces(string user, string login, string spaces)
        {
            var pad = SignIn(user);
            Assert.Equal("Login: " + login, Ui.Plain(pad.StatusStripMain_ElementLabelLogin.Text));
            Assert.Equal(spaces, string.Join("|", pad.TreeViewSpaces.Nodes.Where(n => n.Visible).Select(n => n.Text)));
            Assert.Empty(Boxes);
        }

        // Remembered credentials sign in without asking; Log Off asks again and shows the next user's spaces.
        [Fact]
        public void RememberedUser_SignsInAtOnce_AndLogOffAsksAgain()
        {
            FreshStore();
            Ui.UseWinFormsContext();
            var login = new LoginForm(true);
            login.Show();
            Ui.SignIn(login, "guest", "guest", remember: true);

            Answer.Next<LoginForm>(f => f.Close(), f => f.DialogResult == DialogResult.None);   // only if it asks
            Answer.Next<NewVersionAvailable>(f => f.Close());
            var pad = new LaunchPad();
            pad.Show();
            Pump.Until(() => Answer.Pending == 1 && Ui.Idle(pad));
            Assert.Contains("(guest)", Ui.Plain(pad.StatusStripMain_ElementLabelLogin.Text));

            Answer.Clear();
            Answer.Next<LoginForm>(f => Ui.SignIn(f, "demo", "demo"));
            Answer.Next<NewVersionAvailable>(f => f.Close());
            pad.MenuMain_ItemApplication_LogOff.PerformClick();
            Pump.Until(() => Answer.Pending == 0 && Ui.Idle(pad));
            Assert.Contains("(demo)", Ui.Plain(pad.StatusStripMain_ElementLabelLogin.Text));
            Assert.Equal(3, pad.TreeViewSpaces.Nodes.Count(n => n.Visible));
        }

        // LoginForm rule: a refused sign-in keeps the window open with the reason.
        [Theory]
        [InlineData("demo", "wrong", "Invalid user name or password.")]
        [InlineData("", "demo", "Please enter your user name and password.")]
        [InlineData("demo", "", "Please enter your user name and password.")]
        public void SignIn_Refused_KeepsTheWindowWithTheReason(string user, string password, string reason)
        {
            Ui.UseWinFormsContext();
            var login = new LoginForm(true);
            login.Show();
            Ui.SignIn(login, user, password);
            Assert.Equal(reason, login.Message);
            Assert.True(login.Visible);
        }

        // /uninstall=<code> hands the code to msiexec (missing here: the error path) and ends without a window.
        [Fact]
        public void Uninstall_EndsWithoutAnyWindow()
        {
            Answer.Next<LoginForm>(f => f.Close());   // only used if the program started its UI
            var output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try { Ui.Call(typeof(Program), "Main", (object)new[] { "/uninstall={5C1A2B3D-0000-4000-8000-000000000001}" }); }
            finally { Console.SetOut(console); }
            Assert.Contains("Error un-installing", output.ToString());
            Assert.Equal(1, Answer.Pending);
        }
    }
}
