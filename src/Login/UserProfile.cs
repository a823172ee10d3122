/*
 * Mutable user profile data that serializes itself to JSON through LightJson, also used as its
 * string form.
 */
using System.Collections.Generic;
using RalneVan.Events;

namespace RalneVan.Login
{
    public class UserProfile : IUserProfile
    {
        public string Id { get; set; }
        public string Email { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Username { get; set; }
        public string Gender { get; set; }
        public int MinAge { get; set; }
        public int BirthdayDay { get; set; }
        public int BirthdayMonth { get; set; }
        public int BirthdayYear { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public string ToJson()
        {
            // uid and email are always written, even when null; other strings are written only
            // when non-null.
            var json = new Dictionary<string, object> { { "uid", Id }, { "email", Email } };
            if (FirstName != null) json.Add("first_name", FirstName);
            if (LastName != null) json.Add("last_name", LastName);
            if (Username != null) json.Add("username", Username);
            if (Gender != null) json.Add("gender", Gender);
            // Integer fields are skipped only at -1; an unset field holds 0 and is written, so
            // MinAge 18 adds min_age 18 and an untouched MinAge adds min_age 0.
            if (MinAge != -1) json.Add("min_age", MinAge);
            if (BirthdayDay != -1) json.Add("birthday_day", BirthdayDay);
            if (BirthdayMonth != -1) json.Add("birthday_month", BirthdayMonth);
            if (BirthdayYear != -1) json.Add("birthday_year", BirthdayYear);
            return LightJson.ToJson(json);
        }
    }
}
