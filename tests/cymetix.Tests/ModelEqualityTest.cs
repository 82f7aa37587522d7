/*
 * Parses REST models from JSON with Newtonsoft and checks the models' own Equals and GetHashCode.
 */
using IO.Swagger.Model;
using Newtonsoft.Json;
using Xunit;

namespace cymetix.Tests
{
    /// <summary>
    /// REST models read from JSON compare by value: a missing list makes them unequal, and equal
    /// lists give equal hash codes.
    /// </summary>
    public class ModelEqualityTest
    {
        static T parse<T>(string json) => JsonConvert.DeserializeObject<T>(json);

        [Fact]
        public void AMissingListIsUnequal()
        {
            Assert.False(parse<MatchingParameters>("{\"rules\":[]}").Equals(parse<MatchingParameters>("{}")));
            Assert.False(parse<CaseNodeSettingsList>("{\"node_settings\":[]}").Equals(parse<CaseNodeSettingsList>("{}")));
            Assert.False(parse<CheckFieldsParam>("{\"expected_fields\":[]}").Equals(parse<CheckFieldsParam>("{}")));
            // The same holds one level down: a rule with an empty column_rules list differs from a
            // rule without one.
            Assert.False(parse<MatchingParameters>("{\"rules\":[{\"column_rules\":[]}]}").Equals(parse<MatchingParameters>("{\"rules\":[{}]}")));
        }

        [Fact]
        public void EqualListsGiveEqualHashCodes()
        {
            const string json = "{\"name\":\"m\",\"rules\":[{\"blocking_level\":0.5,\"column_rules\":[]}]}";
            // Two parses give separate list instances, so equal hash codes show the hash is built
            // from the contents.
            MatchingParameters a = parse<MatchingParameters>(json), b = parse<MatchingParameters>(json);
            Assert.True(a.Equals(b));
            Assert.Equal(a.GetHashCode(), b.GetHashCode());
        }
    }
}
