/*
 * Round-trips models through Newtonsoft.Json and checks their equality, then tests how
 * Configuration.MergeConfigurations combines two configurations and how ClientUtils picks the
 * Accept and Content-Type headers.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Velnefen.Api.Client;
using Velnefen.Api.Client.Auth;
using Velnefen.Api.Model;
using Xunit;

namespace Velnefen.Api.Tests
{
    /// <summary>
    /// The models' JSON and the client's rules.
    /// </summary>
    public class ClientRulesTests
    {
        [Fact]
        public void AppData_AdaptationValues_and_FlashSettings_read_and_write_their_json()
        {
            var appData = new AppData(
                new List<AppDataVehicleConfig> { new AppDataVehicleConfig("TC01", "HW_0001", "HWL_01", flagUds: true) },
                new Dictionary<string, List<string>>(),
                new Dictionary<string, Dictionary<string, string>>());
            var appDataJson = appData.ToJson();
            // Properties are written in snake_case with a space after the colon, so the substring
            // must match that spacing exactly.
            Assert.Contains("\"hw_number\": \"HW_0001\"", appDataJson);
            Assert.Equal(appData, JsonConvert.DeserializeObject<AppData>(appDataJson));

            // Byte array fields are expected to compare equal after the round trip.
            var adaptation = new AdaptationValues(120000, flare21: new byte[] { 3, 4 });
            Assert.Equal(adaptation, JsonConvert.DeserializeObject<AdaptationValues>(adaptation.ToJson()));

            var up = new ShiftValues(gear1: 3000, gear7: 6500);
            var custom = new Dictionary<string, ShiftMapsValues> { ["track"] = new ShiftMapsValues(up, new ShiftValues(gear2: 1500)) };
            var settings = new FlashSettings(kickdown: 2, shiftRpms: new byte[] { 0x1F, 0x40 }, shiftmapDUp: up, shiftmapsPresetD: ShiftMapsPreset.CUSTOM, shiftmapsPresetsCustomD: custom);
            var settingsJson = settings.ToJson();
            // The preset enum is written as its name string, and nested ShiftValues keep
            // snake_case keys such as gear_7.
            Assert.Contains("\"shiftmaps_preset_d\": \"CUSTOM\"", settingsJson);
            Assert.Contains("\"gear_7\": 6500", settingsJson);

            var read = JsonConvert.DeserializeObject<FlashSettings>(settingsJson);
            Assert.Equal(settings, read);
            // Equality reaches nested values: changing one gear on the read copy makes it differ,
            // so the two do not share that object.
            read.ShiftmapDUp.Gear7 = 6400;
            Assert.NotEqual(settings, read);
        }

        [Fact]
        public void MergeConfigurations_takes_second_values_and_falls_back_to_first()
        {
            var first = new Configuration { BasePath = "http://first", AccessToken = "a", OAuthClientId = "id", OAuthFlow = OAuthFlow.ClientCredentials };
            var second = new Configuration { AccessToken = "b" };

            var merged = Configuration.MergeConfigurations(first, second);

            // Unset values in second fall back to first, while set ones win, as AccessToken b here
            // and the BasePath below show.
            Assert.Equal("http://first", merged.BasePath);
            Assert.Equal("b", merged.AccessToken);
            Assert.Equal("id", merged.OAuthClientId);
            Assert.Equal(OAuthFlow.ClientCredentials, merged.OAuthFlow);
            Assert.Equal("http://second", Configuration.MergeConfigurations(first, new Configuration { BasePath = "http://second" }).BasePath);
        }

        [Fact]
        public void Select_header_accept_and_content_type()
        {
            // An empty list yields null for both helpers.
            Assert.Null(ClientUtils.SelectHeaderAccept(new string[0]));
            // application/json wins even when listed after another type.
            Assert.Equal("application/json", ClientUtils.SelectHeaderAccept(new[] { "text/plain", "application/json" }));

            Assert.Null(ClientUtils.SelectHeaderContentType(new string[0]));
            // With no JSON among the types, the first one listed is chosen.
            Assert.Equal("text/plain", ClientUtils.SelectHeaderContentType(new[] { "text/plain", "application/xml" }));
        }
    }
}
