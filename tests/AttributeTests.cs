/*
 * Checks the version and settings attributes: blank fields shown as N/A, mismatches reported field
 * by field, and settings read from the assembly attribute declared above.
 */
using System;
using RalneVan.Impl;
using Xunit;

[assembly: Settings("http://localhost:8080/", "api-token", "push-token")]

public class AttributeTests
{
    [Fact]
    public void BlankValuesBecomeNotAvailable()
    {
        var version = new VersionInfoAttribute(" 1.2 ", "", "  ", "7");

        Assert.Equal("1.2", version.Version);
        Assert.Equal("N/A", version.Revision);
        Assert.Equal("N/A", version.Branch);
        Assert.Equal("N/A N/A.b7", version.ToString());
    }

    [Fact]
    public void CheckGivesOneLineForEachDifferentField()
    {
        var wrapper = new VersionInfo("1.2", "abc123", "main", "7");

        Assert.Null(VersionUtils.Check(wrapper, new VersionInfo("1.2", "abc123", "main", "7")));
        // Only the differing fields appear, branch before version, one per line; equal info gives
        // null.
        Assert.Equal(new[]
        {
            "Version mismatch: wrapper branch is main but native branch is dev",
            "Version mismatch: wrapper version is 1.2 but native version is 1.3"
        }, VersionUtils.Check(wrapper, new VersionInfo("1.3", "abc123", "dev", "7")).Split(Environment.NewLine));
    }

    [Fact]
    public void SettingsInstanceReadsAssemblyAttribute()
    {
        // A type from this test assembly lets the lookup reach the Settings attribute at the top
        // of this file.
        var settings = SettingsAttribute.Instance(typeof(AttributeTests));

        Assert.Equal("http://localhost:8080/", settings.URL);
        Assert.Equal("api-token", settings.ApiToken);
        Assert.Equal("push-token", settings.PushToken);
    }
}
