/*
 * Tests the SDK layer over the native library named by Djinee.DllName. It covers the wrapper
 * factory's one object per handle with no leaked reference, UString conversion both ways,
 * registering change handlers, and the rules of Check, ILog.Assert, the log shortcuts and the
 * string helpers. Reference counts are read straight from the library through djinee_stub_refs.
 */
using System.Runtime.InteropServices;
using BradaTo.SDK;
using Xunit;

namespace BradaTo.Tests;

// Runs against the engine's plain stand-in (stubs/djinee), copied beside the test assembly.
public class SdkTests
{
    [DllImport(Djinee.DllName)] static extern int djinee_stub_refs(IntPtr handle);

    bool raised;
    /// <summary>
    /// raised starts false in each test, as xUnit builds a new instance per test.
    /// </summary>
    void OnChanged(ChangedHandlerArgs arg) => raised = true;

    [Fact]
    public void FactoryHandsBackOneWrapperPerHandleAndReleasesTheExtraReference()
    {
        var manager = AppManager.Factory.Get(null);
        var app = manager.GetActiveApp();
        int refs = djinee_stub_refs(app.instance);
        Assert.Same(app, manager.GetActiveApp());
        // The second lookup must give the same object and leave the native count as it was.
        Assert.Equal(refs, djinee_stub_refs(app.instance));
        // Assert.Throws<Exception> passes only for that exact type, not for a subclass.
        Assert.Throws<Exception>(() => BaseApp.Factory.Get(out _, IntPtr.Zero));
    }

    [Theory]
    [InlineData("Grüße {0} €")]
    [InlineData("")]
    public void UStringTextSurvivesTheRoundTrip(string text)
    {
        UString native = text;
        Assert.Equal(text, (string)native);
        Assert.Equal(text.Length == 0, native.IsEmpty());
    }

    [Fact]
    public void ChangedHandlerIsRegisteredAndFoundAgain()
    {
        var manager = AppManager.Factory.Get(null);
        manager.OnAppChanged += OnChanged;
        nint map = ChangedMap.TryGetHandler(OnChanged);
        Assert.NotEqual(IntPtr.Zero, map);
        Assert.True(ChangedMap.TryRaise(map) && raised);
        manager.OnAppChanged -= OnChanged;
        int count = 0;
        Assert.Throws<Exception>(() => manager.OnAppChanged += a => count++);
        Assert.Throws<Exception>(() => manager.OnAppChanged += null);
    }

    [Fact]
    public void ChecksThrowWithTheFormattedMessageOnlyWhenFalse()
    {
        // A true condition must not throw, even though string.Format would reject "{x}".
        this.Check(true, "{x}");
        var e = Assert.Throws<Exception>(() => this.Check(false, "bad {0}", "value"));
        Assert.Contains("Check failed!\nProgrammer says:\nbad value", e.Message);
        // ILog.Assert formats even with no arguments: ConvertForConsole turns "{a}" into "{{a}}",
        // which prints as "{a}", while the raw text throws FormatException.
        e = Assert.Throws<Exception>(() => ILog.Assert(false, "{a}".ConvertForConsole()));
        Assert.Contains("Programmer says:\n{a}", e.Message);
        Assert.Throws<FormatException>(() => ILog.Assert(false, "{a}"));
    }

    [Fact]
    public void LogShortcutsFormatOnlyWhenGivenArguments()
    {
        // Without arguments the text is not formatted, so "{raw}" passes; with one argument it is
        // formatted and throws.
        this.Print("{raw}");
        this.Warn("{0} of {1}", 1, 2);
        Assert.Throws<FormatException>(() => this.Note("{raw}", 1));
    }

    [Fact]
    public void ConvertersHandleGoodAndBadText()
    {
        Assert.Equal(1.5, "1,5".ToDouble());
        Assert.Equal(1.5, "1.5".ToDouble());
        // A lone comma or dot is read as the decimal separator, but "1,000.5", which has both,
        // throws.
        Assert.Throws<FormatException>(() => "1,000.5".ToDouble());
        Assert.Equal("{{a}}", "{a}".ConvertForConsole());
        Assert.Throws<Exception>(() => ((string)null).ConvertForConsole());
        Assert.Equal("c:/a/b", @"c:\a\b".ConvertBackslashes());
        // The two spaces and the no-break space collapse to one space, while the two tabs stay.
        Assert.Equal("a b\t\tc", "a  \u00A0b\t\tc".TrimMultipleSpaceChars());
    }

    [Fact]
    public void SeparatorsSplitAtTheCharsetBoundary()
    {
        char[] space = { ' ' };
        // The leading run of charset chars goes to start and the rest is returned, so "   " gives
        // "" and the whole string as start.
        Assert.Equal("ab", "  ab".SeperateStartByCharset(space, out var start));
        Assert.Equal("  ", start);
        Assert.Equal("", "   ".SeperateStartByCharset(space, out start));
        Assert.Equal("   ", start);
        Assert.Equal("ab", "ab12".SeperateEndByCharset(StringExtensions.NumberCharset, out var end));
        Assert.Equal("12", end);
        Assert.Equal("ab", "ab".SeperateEndByCharset(StringExtensions.NumberCharset, out end));
        Assert.Equal("", end);
        Assert.Throws<Exception>(() => "ab".SeperateEndByCharset(null, out end));
    }

    [Fact]
    public void ContainsAnyCharChecksTheStringBeforeTheCharset()
    {
        Assert.True("a1".ContainsAnyChar(StringExtensions.NumberCharset));
        Assert.False("ab".ContainsAnyChar(StringExtensions.NumberCharset));
        // A null string gives false before the charset is used, but a real string with a null
        // charset throws NullReferenceException.
        Assert.False(((string)null).ContainsAnyChar(null));
        Assert.Throws<NullReferenceException>(() => "ab".ContainsAnyChar(null));
    }
}
