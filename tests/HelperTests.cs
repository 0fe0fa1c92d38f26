/*
 * Checks Helper.IsValidEmail: a plain address and a quoted local part with a space pass, while a
 * missing @ or a doubled dot fail.
 */
using GarreVex;
using Xunit;

namespace Tests
{
    public class HelperTests
    {
        [Fact]
        public void IsValidEmail_NimmtNurGueltigeAdressen()
        {
            Assert.True(Helper.IsValidEmail("anna.berg@example.de"));
            Assert.False(Helper.IsValidEmail("anna.berg.example.de"));
            Assert.False(Helper.IsValidEmail("anna..berg@example.de"));
            Assert.True(Helper.IsValidEmail("\"anna berg\"@example.de"));
        }
    }
}
