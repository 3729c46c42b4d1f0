using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using Xunit;

namespace RalviDex.Tests
{
    // The Shell window, against the server on localhost:27017. Its model (ShellSessionController) starts
    // the engine in RaiseCompleted and runs statements through UpdateCommands, and both read the
    // workspace options first (GetShellOptions, HasSelection), which cannot be built (ApplicationOptions
    // makes InitialFolderOptions, which stops at a hidden string). So the test takes the model's own
    // choice of binary and command line, and drives the engine it starts with them.
    public class ShellJobTests
    {
        // Shell: the binary is chosen by the server's version (3.4 and later: lib34/m34e.dll beside the
        // program), the command line carries the server as a URI, the credentials as flags and
        // --quiet --norc (the database goes as a "use" command); the engine starts it, sets its prompt,
        // writes a typed statement to its standard input and hands back what it prints.
        [Fact]
        public void ShellStartsTheBundledBinaryAndPipesAStatement()
        {
            var database = ServerJobsTests.OpenDatabase("ralvitest_shell");
            ConnectionSettings settings = database.Server.Properties.Settings;
            settings.AuthMechanism = AuthMechanism.ScramSha1;
            settings.Username = "ann";
            settings.Password = "a b";
            settings.AuthDatabase = "admin";
            var container = StartTests.Registered();
            // The start registers the licence once the options are read; a trial made the same way.
            var consts = container.Get<IAppConsts>();
            container.AddInstance(new AppLicense(consts.ProductId(), System.DateTime.Now, consts.TrialPeriod(), consts.LicenseFlags()));
            var model = (ShellSessionController)container.Get<IDataRow>();
            typeof(ShellSessionController).GetField("database", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(model, database);
            var info = new object[3];
            typeof(ShellSessionController).GetMethod("GetShellStartInfo", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(model, info);
            string path = (string)info[0];
            Assert.Equal(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "lib34", "m34e.dll"), path);
            Assert.Equal("\"mongodb://localhost:27017/?connectTimeoutMS=30000&maxIdleTimeMS=600000\" --username \"ann\" --password \"a b\" --authenticationDatabase \"admin\" --authenticationMechanism SCRAM-SHA-1 --quiet --norc", info[1]);
            Assert.Equal("ralvitest_shell", info[2]);

            // In place of the shell: prints its arguments, then echoes each line it reads and prints
            // the prompt the engine defines; quit() ends it.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "#!/bin/sh\nfor a in \"$@\"; do echo \"arg $a\"; done\nwhile read -r line; do\ncase \"$line\" in\n"
                + "'var prompt'*) p=$(echo \"$line\" | sed 's/.*print(\"\\([^\"]*\\)\").*/\\1/') ;;\nquit*) exit 0 ;;\n*) echo \"$line\" ;;\nesac\necho \"$p\"\ndone\n");
            System.Diagnostics.Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
            var engine = new ShellEngine();
            string started = null;
            var output = new List<string>();
            var idle = new ManualResetEventSlim();
            var exited = new ManualResetEventSlim();
            engine.AddOutputReceived(output.Add);
            engine.AddFinished(idle.Set);
            engine.AddExited(exited.Set);
            try
            {
                DatabaseJobsTests.RunPosted(() => engine.Run(path, (string)info[1], 30000, new List<TextRange>(), (message, failed) => started = failed ? "failed " + message : message),
                    () => started != null);
                Assert.Equal("arg mongodb://localhost:27017/?connectTimeoutMS=30000&maxIdleTimeMS=600000\narg --username\narg ann\narg --password\narg a b\narg --authenticationDatabase\narg admin\n"
                    + "arg --authenticationMechanism\narg SCRAM-SHA-1\narg --quiet\narg --norc\n", started.Replace(System.Environment.NewLine, "\n"));

                TextRange statement = Assert.Single(new ShellCommandParser().ExtractStatements("db.orders.find({ total: 5 })\n"));
                engine.SendInput(statement.Text);
                Assert.True(idle.Wait(30000));
                Assert.Equal(new[] { "db.orders.find({ total: 5 })" + System.Environment.NewLine }, output);
                engine.Shutdown();
                Assert.True(exited.Wait(30000));
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(path), true);
            }
        }
    }
}
