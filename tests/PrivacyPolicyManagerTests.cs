/*
 * Runs the example program with button names as arguments and compares its console output, which
 * is where the stubs report scene loads, links, quitting and Java calls.
 */
using System;
using System.IO;
using Brarorix.Top.Common.PrivacyPolicy;
using Xunit;

public class PrivacyPolicyManagerTests
{
    public PrivacyPolicyManagerTests()
    {
        // Each test starts with no stored acceptance, since PlayerPrefs persist in this file
        // across runs.
        File.Delete("PlayerPrefs.txt");
    }

    // Runs the example as a user would: Awake, then each button named.
    static string Run(params string[] buttons)
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        typeof(PrivacyPolicyManager).Assembly.EntryPoint.Invoke(null, new object[] { buttons });
        return output.ToString().Trim();
    }

    [Fact]
    public void OpeningStaysOnTheScreenUntilAcceptedThenLoadsMenu()
    {
        Assert.Equal("", Run());
        Assert.Equal("Menu", Run("AcceptButtonClicked"));
        // Acceptance saved by the previous run makes a plain Awake load the menu.
        Assert.Equal("Menu", Run());
    }

    [Fact]
    public void ShowPolicyOpensTheLink()
    {
        Assert.Equal("https://studio.example/privacy-policy/", Run("ShowPrivatePolicyClicked"));
    }

    [Theory]
    [InlineData("26", "moveTaskToBack(True)")]
    [InlineData("25", "Quit")]
    public void CloseMovesToBackFromApiLevel26AndQuitsBelow(string sdkInt, string expected)
    {
        // The stubbed SDK_INT is read from this variable when the close button runs.
        Environment.SetEnvironmentVariable("ANDROID_SDK_INT", sdkInt);
        Assert.Equal(expected, Run("CloseButtonClicked"));
    }
}
