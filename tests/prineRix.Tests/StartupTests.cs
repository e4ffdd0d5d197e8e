using System.IO;
using Xunit;

namespace prineRix.Tests
{
    public class StartupTests
    {
        [Fact]
        public void FirstRunWithEmptyDataFolderShowsUserRegistration()
        {
            string baseDir = Harness.NewDataHome();
            MainForm form = Harness.Start();
            try
            {
                Assert.True(Harness.Get<UserRegistrationControl>(form, "URControl").Visible);
                Assert.False(Harness.Get<System.Windows.Forms.MenuStrip>(form, "menuStripMain").Visible);
                Assert.True(File.Exists(Path.Combine(baseDir, "PumpDB.dat")));
            }
            finally { Harness.Close(form); }
        }

        [Fact]
        public void SavedUserFileWithAccessControlAsksForLogin()
        {
            string baseDir = Harness.NewDataHome();
            Directory.CreateDirectory(baseDir);
            UserInformation users = new UserInformation();
            users.EnableAccessControl = true;
            new DataManagement(ref Harness.Lock).saveUserInfo(users, baseDir);

            MainForm form = Harness.Start();
            try
            {
                Assert.True(Harness.Get<LoginControl>(form, "LIControl").Visible);
                Assert.False(Harness.Get<System.Windows.Forms.MenuStrip>(form, "menuStripMain").Visible);
            }
            finally { Harness.Close(form); }
        }
    }
}
