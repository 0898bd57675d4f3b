/*
 * Checks the program's view models: the main menu's categories and entries, the About box's
 * version and changeset, the log view, the progress stack and a text button. Each test runs with
 * NowThread as the VM thread, so every task pushed to it runs at once on the test thread.
 */
using BradaTo.Controls;
using BradaTo.Framework;
using BradaTo.SDK;
using Xunit;

namespace BradaTo.Tests;

public class ProgramTests
{
    /// <summary>Runs each pushed task at once (the real VM thread needs STA, which Linux lacks).</summary>
    internal class NowThread : IVM_Thread
    {
        /// <summary>
        /// True because PushTask runs the action on the caller's own thread.
        /// </summary>
        public bool IsInThread => true;
        public void PushTask(Action action) => action();
    }

    /// <summary>
    /// xUnit builds a new instance for each test, so this runs before every one.
    /// </summary>
    public ProgramTests() => VMBase.SetVMThread(new NowThread());

    [Fact]
    public void MainMenuHoldsProgramAndHelpAndAnEntryRunsItsAction()
    {
        // The app's constructor touches its window fields (WPF), so the menu gets one without it.
        var app = (KorFinNetApp)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(typeof(KorFinNetApp));
        // GetUninitializedObject returns an app with all fields at their defaults and no
        // constructor run.
        var menu = KorFinNetMainMenuVM.Factory.Get(app);
        Assert.Equal(IDS.IDS_KorFinNet_MainMenu_Program.ToString(), ((MenuItemCategorie)menu.Program).Name);
        // Assert.Equal compares the child lists element by element, so the order of the entries is
        // checked too.
        Assert.Equal(new[] { menu.Program_AlignmentOptimization, menu.Program_Exit }, menu.TryGetChildItems(menu.Program));
        Assert.Equal(new[] { menu.Help_Help, menu.Help_About }, menu.TryGetChildItems(menu.Help));
        Assert.Equal(IDS.IDS_KorFinNet_MainMenu_Help_About.ToString(), ((MenuItemFunction)menu.Help_About).Name);
        object got = null;
        var entry = (MenuItemFunction)menu.AddItem("Entry", x => got = x, menu.Help);
        // The command hands its Execute parameter to the action, so the boxed 7 reaches got.
        entry.TheCmd.Execute(7);
        Assert.Equal(7, got);
    }

    [Fact]
    public void AboutShowsTheHostsVersionAndChangesetOrThePlaceholder()
    {
        // The entry assembly is process-wide, so it is restored in finally for the tests that
        // follow.
        var entry = System.Reflection.Assembly.GetEntryAssembly();
        System.Reflection.Assembly.SetEntryAssembly(null);
        try
        {
            // With no entry assembly, the version must be the file version of Bagel's assembly and
            // the changeset a 40-digit lowercase hex string.
            var about = AboutVM.Factory.Get("KorFin.Net");
            var program = System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(Bagel).Assembly.Location);
            Assert.Equal(("KorFin.Net", program.FileVersion), (about.SoftwareName, about.Version));
            Assert.Matches("^[0-9a-f]{40}$", about.Changeset);
            // A managed host without a description (this test assembly) gets the placeholder changeset.
            System.Reflection.Assembly.SetEntryAssembly(typeof(ProgramTests).Assembly);
            about = AboutVM.Factory.Get("KorFin.Net");
            Assert.Equal("UNKNOWN", about.Changeset);
        }
        finally
        {
            System.Reflection.Assembly.SetEntryAssembly(entry);
        }
    }

    [Fact]
    public void LogShowsAMessageThatReachesIt()
    {
        var log = WPFLogVM.Factory.Get(BradaTo.SDK.Log.GetKFEventLogHandler());
        log.OnMessage(new LogMessageHandlerArgs(LogLevel.Note, "route loaded"));
        Assert.Equal("route loaded", Assert.Single(log.Messages).Text);
    }

    [Fact]
    public void ProgressStartsOnceAndEndsWhenEveryLayerIsDone()
    {
        int started = 0, ended = 0;
        var progress = ProgressStackVM.Factory.Get(() => started++, () => ended++);
        progress.OnProgress(new ProgressHandlerArgs(1, 0, 10, 5, null));
        progress.OnProgress(new ProgressHandlerArgs(2, 0, 4, 1, null));
        progress.OnProgress(new ProgressHandlerArgs(2, 0, 4, 4, null));
        // The three reports give one start and no end, and only the report (1, 0, 10, 10) then
        // brings the single end and clears InProgress.
        Assert.Equal((1, 0, true), (started, ended, progress.InProgress));
        progress.OnProgress(new ProgressHandlerArgs(1, 0, 10, 10, null));
        Assert.Equal((1, 1, false), (started, ended, progress.InProgress));
    }

    [Fact]
    public void ButtonCommandRunsItsAction()
    {
        object got = null;
        var button = TextButtonVM.Factory.Get("Optimize", x => got = x);
        // CanExecute must be true even for a null parameter.
        Assert.True(button.CMD.CanExecute(null));
        button.CMD.Execute("p");
        Assert.Equal("p", got);
    }
}
