/*
 * Round-trips road-profile samples through short-sample codecs: a theory gives each listed codec
 * the same 1000-sample profile and checks that decompressing returns it unchanged. A separate fact
 * checks that Codec01 can fill an output sized at exactly three bytes a sample.
 */
using System;
using System.Linq;
using TalmeTo;
using TalmeTo.Codecs;
using Xunit;

namespace TalmeToTests
{
    public class CodecTests
    {
        public static TheoryData<IShortCodec> Codecs => new TheoryData<IShortCodec>
        {
            new Codec00(), new Codec01(), new Codec03(), new Codec04(), new Codec05(), new Codec06(), new Codec07(),
        };

        [Theory]
        [MemberData(nameof(Codecs))]
        public void CompressesAndDecompressesAProfile(IShortCodec codec)
        {
            // A road profile: a slow wave with texture, a kerb step, a gap of missing points
            // (Int16.MinValue) and a few negative heights.
            var profile = Enumerable.Range(0, 1000).Select(i =>
                i >= 600 && i < 620 ? short.MinValue :
                (short)(3000 * Math.Sin(i / 80.0) + (i * 7919 % 23) - 11 + (i > 800 ? 2500 : 0))).ToArray();
            // Room for four bytes a sample plus 16, and the output below has 16 spare samples, so
            // the test does not rest on any codec's worst-case size; only the first count
            // decompressed samples are compared.
            var packed = new byte[4 * profile.Length + 16];
            int bytes = codec.Compress(profile, packed);
            var unpacked = new short[profile.Length + 16];
            int count = codec.Decompress(packed, bytes, unpacked);

            Assert.True(bytes > 0);
            Assert.Equal(profile, unpacked.Take(count).ToArray());
        }

        [Fact]
        public void Codec01FillsAnOutputOfThreeBytesASample()
        {
            // Every difference takes the three-byte form, so the output ends exactly full.
            var profile = Enumerable.Range(0, 100).Select(i => (short)(i % 2 == 0 ? 5000 : -5000)).ToArray();
            // Alternating +5000 and -5000 gives a difference of 10000 at every step; 100 samples ×
            // 3 = 300 bytes with no slack, so Compress must return exactly 300.
            var packed = new byte[3 * profile.Length];
            int bytes = new Codec01().Compress(profile, packed);
            var unpacked = new short[profile.Length];

            Assert.Equal(packed.Length, bytes);
            Assert.Equal(profile.Length, new Codec01().Decompress(packed, bytes, unpacked));
            Assert.Equal(profile, unpacked);
        }
    }
}
