/*
 * Tests the commission, settings and localization helpers against a real settings file. A module
 * initializer points HOME at a fresh temporary folder before any test runs. The assembly attribute
 * runs tests one at a time because the helpers share static state. Localization tests reset to
 * en-US in finally blocks so that later tests see English strings.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using TeldaZa.Resources;
using Xunit;

// The helpers keep their settings in static caches and one data folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TeldaZa.Tests;

internal static class TestHome
{
    // SettingsHelper.DataFolder lies under Documents: give it a fresh home of its own
    [ModuleInitializer]
    internal static void Init()
    {
        // The Guid gives each run its own folder, so no settings from an earlier run are read
        // back.
        var home = Path.Combine(Path.GetTempPath(), "TeldaZa.Tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(home, "Documents"));
        Environment.SetEnvironmentVariable("HOME", home);
    }
}

public class CommissionHelperTests
{
    [Fact]
    public void Save_ClampsToZeroToFifty_AndRateReadsItBack()
    {
        // 80 is above the cap of 50, so Rate reads back the fraction 0.5.
        CommissionHelper.Save(80);
        CommissionHelper.Reload();
        Assert.Equal(0.5, CommissionHelper.Rate);

        CommissionHelper.Save(-5);
        CommissionHelper.Reload();
        Assert.Equal(0, CommissionHelper.Rate);

        // A stored value that does not parse as a number gives a zero rate.
        SettingsHelper.SaveSetting("WinningsCommissionPct", "abc");
        CommissionHelper.Reload();
        Assert.Equal(0, CommissionHelper.Rate);
    }

    [Fact]
    public void NetOdds_TakesCommissionFromTheProfitPartOnly()
    {
        CommissionHelper.Save(5);
        // At 5%, odds of 3.0 have a profit part of 2.0, and 5% of that is 0.1. That gives net odds
        // of 2.9 and a net profit of 1.9, compared to 10 decimal places.
        Assert.Equal(2.9, CommissionHelper.NetOdds(3.0), 10);
        Assert.Equal(1.9, CommissionHelper.NetProfit(3.0), 10);
        Assert.Equal(0, CommissionHelper.NetOdds(0));
        CommissionHelper.Save(0);
        Assert.Equal(3.0, CommissionHelper.NetOdds(3.0));
    }

    [Fact]
    public void LabelSuffix_NamesTheRateOnlyWhileCommissionIsActive()
    {
        CommissionHelper.Save(2.5);
        Assert.Equal(" (net 2.5%)", CommissionHelper.LabelSuffix);
        CommissionHelper.Save(0);
        Assert.Equal("", CommissionHelper.LabelSuffix);
    }
}

public class SettingsHelperTests
{
    [Fact]
    public void SaveSetting_ReachesSettingsFile()
    {
        SettingsHelper.SaveSetting("Theme", "Dark");
        var lines = File.ReadAllLines(Path.Combine(SettingsHelper.DataFolder, "settings.txt"));
        Assert.Contains("Theme=Dark", lines);
        Assert.Equal("Dark", SettingsHelper.GetSetting("Theme", "Light"));
    }
}

public class LocalizationHelperTests
{
    [Fact]
    public void SavedLanguage_IsRestoredByInitializeLanguage()
    {
        try
        {
            LocalizationHelper.SaveLanguagePreference("de-DE");
            LocalizationHelper.InitializeLanguage();
            Assert.Equal("de-DE", LocalizationHelper.CurrentLanguage);
            // The resource class's culture must follow the saved language too, not only
            // CurrentLanguage.
            Assert.Equal("de-DE", Strings.resourceCulture.Name);
        }
        finally
        {
            // Both the saved preference and the live language are reset, so a later
            // InitializeLanguage call still yields English.
            LocalizationHelper.SaveLanguagePreference("en-US");
            LocalizationHelper.SetLanguage("en-US");
        }
    }

    [Fact]
    public void Strings_AnswerFromStringsResx()
    {
        LocalizationHelper.SetLanguage("en-US");
        Assert.Equal("Yield %", Strings.Calc_YieldPercent);
        Assert.Equal("Update available: v{0}", Strings.Menu_UpdateAvailable);
    }

    [Fact]
    public void SetLanguage_SwitchesStringsToThatLanguage()
    {
        try
        {
            LocalizationHelper.SetLanguage("pt-PT");
            Assert.Equal("Atualização disponível: v{0}", Strings.Menu_UpdateAvailable);
        }
        finally
        {
            LocalizationHelper.SetLanguage("en-US");
        }
        // Checked after finally to show that switching back to en-US restores the English text.
        Assert.Equal("Update available: v{0}", Strings.Menu_UpdateAvailable);
    }
}
