using System;
using System.IO;
using System.Threading;
using Xunit;

namespace RalviDex.Tests
{
    // Application jobs. About only shows text.
    public class ApplicationJobsTests
    {
        // The edition with its update and news addresses pointed at a file on this machine.
        private sealed class LocalEdition : ProEdition, IAppConsts
        {
            public string Url;

            public string Cache;

            public new string GetNewsUrl(bool isAnonymous, bool isLicensed) { return Url; }

            public new string NewsCacheFilePath() { return Cache; }

            public bool? Licensed;

            public new string GetUpdateCheckUrl(bool isAutomatic, bool isLicensed)
            {
                Licensed = isLicensed;
                return Url;
            }
        }

        // The "Checking for updates" box: open until the check writes its caption or tells of an
        // update (it is dismissed just before).
        private sealed class Dialog : IMessageDialog
        {
            public readonly ManualResetEventSlim Done = new ManualResetEventSlim();

            public string Text;

            public bool Dismissed;

            public void ShowMessage(string message, string button = "OK", string caption = "Information") { Assert.True(Done.Wait(30000), "check did not finish"); }

            public void Dismiss() { Dismissed = true; }

            public string Caption() { return Text; }

            public void SetCaption(string caption) { Text = caption; Done.Set(); }

            public string Icon() { return null; }

            public void SetIcon(string icon) { }
        }

        // Check for update (CheckUpdate runs the checker's Reset): the versions file is read from
        // the update address and the versions newer than the running one are listed; with none
        // newer the box says so, and a file without versions shows the error.
        [Fact]
        public void CheckForUpdateReadsTheVersionsFile()
        {
            string file = Path.GetTempFileName();
            var edition = new LocalEdition { Url = new Uri(file).AbsoluteUri };
            var dialog = new Dialog();
            var container = StartTests.Registered();
            container.AddInstance<IAppConsts>(edition);
            container.AddInstance<IMessageDialog>(dialog);
            container.AddInstance(new AppLicense(edition.ProductId(), DateTime.Now, edition.TrialPeriod(), edition.LicenseFlags()));
            var checker = container.Get<IRefreshable>();
            int notices = 0;
            checker.AddElapsedHandler(() => { notices++; dialog.Done.Set(); });
            Version running = typeof(EnvironmentInfo).Assembly.GetName().Version;
            Version newer = new Version(running.Major + 1, 2, 0, 0);

            Func<string, string> check = versions =>
            {
                File.WriteAllText(file, versions);
                dialog.Text = null;
                dialog.Dismissed = false;
                dialog.Done.Reset();
                // No window thread: the worker's completion runs on a pool thread while the box waits.
                StartTests.RunWith(null, checker.Reset);
                return dialog.Text;
            };

            Assert.Null(check("<div><p data-version='" + running + "' data-release='01.02.2030'>old</p><p data-version='" + newer + "' data-release='01.03.2030'>new</p></div>"));
            Assert.True(dialog.Dismissed);
            Assert.Equal(1, notices);
            Assert.Contains("Version " + newer + " of RalviDex is available", checker.Status());
            Assert.DoesNotContain(">old<", checker.Status());
            Assert.False(edition.Licensed);

            Assert.Equal("You are already running the most recent version of RalviDex.", check("<div><p data-version='" + running + "' data-release='01.02.2030'>old</p></div>"));
            Assert.Equal("Empty data-version.", check("<div><p>no versions</p></div>"));
            Assert.Equal(1, notices);
            File.Delete(file);
        }

        // Start page: it opens on the empty news page, then shows the news read from the news
        // address in the background and keeps them in the cache file.
        [Fact]
        public void StartPageShowsTheNewsFeed()
        {
            string feed = Path.GetTempFileName();
            File.WriteAllText(feed, "<p>news</p>");
            var edition = new LocalEdition { Url = new Uri(feed).AbsoluteUri, Cache = Path.Combine(Path.GetTempPath(), "ralvitest_news", "news.html") };
            File.Delete(edition.Cache);
            var container = StartTests.Registered();
            container.AddInstance<IAppConsts>(edition);
            container.AddInstance(new AppLicense(edition.ProductId(), DateTime.Now, edition.TrialPeriod(), edition.LicenseFlags()));
            var page = (StartPageBase)container.Get<IItemCollection>();
            var shown = new System.Collections.Concurrent.BlockingCollection<string>();
            page.AddUpdatedHandler(() => shown.Add(page.Name()));

            StartTests.RunWith(null, page.RaiseCompleted);

            string news;
            Assert.True(shown.TryTake(out news, 30000));
            Assert.Equal("<html><body></body></html>", news);
            Assert.True(shown.TryTake(out news, 30000));
            Assert.Equal("<p>news</p>", news);
            Assert.Equal("<p>news</p>", File.ReadAllText(edition.Cache));
            File.Delete(feed);
        }
    }
}
