/*
 * Parses the profile's JSON with System.Text.Json to check string escaping and which fields are
 * written.
 */
using System.Linq;
using System.Text.Json;
using RalneVan.Login;
using Xunit;

public class UserProfileTests
{
    [Fact]
    public void ToJsonWritesSetFieldsAndEscapesStrings()
    {
        var profile = new UserProfile
        {
            FirstName = "Ann \"Nan\"\\\n",
            Gender = "f",
            MinAge = 0,
            BirthdayDay = -1,
            BirthdayMonth = 12,
            BirthdayYear = -1
        };

        var json = JsonDocument.Parse(profile.ToJson()).RootElement;

        Assert.Equal(JsonValueKind.Null, json.GetProperty("uid").ValueKind);
        Assert.Equal(JsonValueKind.Null, json.GetProperty("email").ValueKind);
        Assert.Equal("Ann \"Nan\"\\\n", json.GetProperty("first_name").GetString());
        Assert.Equal("f", json.GetProperty("gender").GetString());
        Assert.Equal(0, json.GetProperty("min_age").GetInt32());
        Assert.Equal(12, json.GetProperty("birthday_month").GetInt32());
        // Six properties: uid and email written as null plus the four set fields; the -1 birthday
        // day and year are left out while min_age 0 is kept.
        Assert.Equal(6, json.EnumerateObject().Count());
    }
}
