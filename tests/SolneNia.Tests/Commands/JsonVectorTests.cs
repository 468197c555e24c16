// Tests of the JSON converters that store vectors, quaternions and matrices as strings.
using System.Globalization;
using System.Numerics;
using System.Text.Json;
using SolneNia.Shared;
using Xunit;

namespace SolneNia.Tests.Commands
{
    public class JsonVectorTests
    {
        // The program's JSON writes vectors, quaternions and matrices as one string each; they must
        // read back the same whatever the machine's culture.
        [Fact]
        public void VectorsQuaternionsAndMatricesRoundTripInAnyCulture()
        {
            var culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var options = new JsonSerializerOptions();
                options.Converters.Add(new Vector3JsonConverter());
                options.Converters.Add(new QuaternionJsonConverter());
                options.Converters.Add(new Matrix4x4JsonConverter());

                var v = new Vector3(1.5f, -2.25f, 1e-7f);
                var q = Quaternion.CreateFromYawPitchRoll(0.3f, 0.2f, 0.1f);
                var m = Matrix4x4.CreateTranslation(1, 2, 3) * Matrix4x4.CreateRotationX(0.5f);

                Assert.Equal(v, JsonSerializer.Deserialize<Vector3>(JsonSerializer.Serialize(v, options), options));
                Assert.Equal(q, JsonSerializer.Deserialize<Quaternion>(JsonSerializer.Serialize(q, options), options));
                Assert.Equal(m, JsonSerializer.Deserialize<Matrix4x4>(JsonSerializer.Serialize(m, options), options));
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
