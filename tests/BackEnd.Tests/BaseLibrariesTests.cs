/*
 * Checks EncryptAssist's file encryption and what SoftwareSubscription does on an install with no
 * valid licence. Each subscription test points the licence, system id and migration status
 * settings at files in a new temp folder, then constructs Subscription and reads its status and
 * the files it left behind.
 */
using System.IO;
using FilesAndFolders = ConfigurationSettings.FilesAndFolders;
using EncryptAssist;
using SoftwareSubscription;
using Xunit;

namespace BackEnd.Tests
{
    public class BaseLibrariesTests
    {
        static string Temp()
        {
            // A random name under the temp folder, created at once so files can be written into
            // it.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        // The licence files of a fresh install live in a folder of their own.
        static string FreshLicenceFolder()
        {
            string dir = Temp();
            // These paths are static settings, so they must be set before a Subscription is
            // constructed for it to read and write here.
            FilesAndFolders.SubscriptionFileName = Path.Combine(dir, "License.ini");
            FilesAndFolders.SystemIdFileName = Path.Combine(dir, "SystemId.ini");
            FilesAndFolders.Settings_MigrationStatusFile = Path.Combine(dir, "MigrationStatus.ini");
            return dir;
        }

        [Fact]
        public void EncryptedFileReadsBackOnlyWithItsKey()
        {
            string file = Path.Combine(Temp(), "License.ini");
            // A tab-separated line with a trailing CRLF; the round trip must return it exactly.
            string text = "377100898\t1/1/0001\t12/13/2026\tFalse\t0\t\r\n";

            Utility.EncryptFile(file, text, Utility.StandardSaltKeyPerComputer);

            // The first field of the plain text must not appear in the encrypted file.
            Assert.DoesNotContain("377100898", File.ReadAllText(file));
            Assert.Equal(text, Utility.DecryptFile(file, Utility.StandardSaltKeyPerComputer));
            // Decrypting with the other salt key must not return the original text.
            Assert.NotEqual(text, Utility.DecryptFile(file, Utility.UniversalSaltKey));
        }

        [Fact]
        public void FreshInstallIsExpiredAndNotTrialOnEveryStart()
        {
            string dir = FreshLicenceFolder();

            Subscription first = new Subscription();

            Assert.NotEqual(eSubscriptionStatus.ACTIVE, first.SubscriptionStatus);
            Assert.Equal(eSubscriptionStatus.Expired, first.SubscriptionStatus);
            Assert.Equal(eSubscriptionType.Unknown, first.SubscriptionType);
            Assert.False(SubscriptionInformation.IsTrialVersion);
            // A fresh start writes "None" to the migration status file.
            Assert.Equal("None", File.ReadAllText(FilesAndFolders.Settings_MigrationStatusFile).Trim());

            // The second start reads the saved licence and system id back: still no subscription.
            Subscription second = new Subscription();
            Assert.Equal(eSubscriptionStatus.Expired, second.SubscriptionStatus);
            // The system id saved on the first start is the one read back later.
            Assert.Equal(File.ReadAllText(Path.Combine(dir, "SystemId.ini")), Subscription.LoadSubscriptionInfo().SystemId.ToString());
        }

        [Fact]
        public void UnreadableLicenceIsSetAsideAndLeavesTheSubscriptionExpired()
        {
            string dir = FreshLicenceFolder();
            File.WriteAllText(FilesAndFolders.SubscriptionFileName, "not a licence");

            Subscription subscription = new Subscription();

            Assert.Equal(eSubscriptionStatus.Expired, subscription.SubscriptionStatus);
            // An unreadable licence file is moved aside under a .corrupt name with its contents
            // unchanged.
            Assert.Equal("not a licence", File.ReadAllText(Path.Combine(dir, "License.ini.corrupt")));
        }
    }
}
