/*
 * Checks that ContactPerson and ContactRole take their UpdatedAt from the JSON _timestamp field,
 * read as milliseconds since the Unix epoch.
 */
using System;
using CalneLia.Kernel.Model.Contact;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CalneLia.Kernel.Tests
{
    public class ContactTests
    {
        [Fact]
        public void APersonIsUpdatedAtItsUnixMillisecondTimestamp()
        {
            var person = new ContactPerson(JObject.Parse("{ \"_timestamp\": 1704067200000 }"));

            // DateTime equality compares ticks only, so the Kind of the expected value does not
            // matter.
            Assert.Equal(new DateTime(2024, 1, 1), person.UpdatedAt);
        }

        [Fact]
        public void ARoleIsUpdatedAtItsUnixMillisecondTimestamp()
        {
            var role = new ContactRole(JObject.Parse("{ \"_timestamp\": 1704067200000 }"));

            Assert.Equal(new DateTime(2024, 1, 1), role.UpdatedAt);
        }
    }
}
