using System.Collections.Generic;
using System.Globalization;
using ch.norlavik.edi.dsa.v40;
using Xunit;

public class DsaPinTests
{
    class Progress : DsaProgress
    {
        public List<string> Seen = new List<string>();
        public void progress(string comment, object user) { Seen.Add(comment + " " + user); }
    }

    [Fact]
    public void NativeCompletionReachesItsHandlerOnceWhileProgressKeepsItsSlot()
    {
        var pin = new DsaPin(7);
        var got = new List<string>();
        int a = pin.pin(new Dsa.Handler((h, err, p) => got.Add(h + " " + err + " " + p)), "first");
        int b = pin.pin(new Dsa.DoubleHandler((h, err, p, d) => got.Add(p + " " + d.ToString(CultureInfo.InvariantCulture))), "second");
        var progress = new Progress();
        int c = pin.pin(progress, "zip");

        // called back as the native library does: handle, error, slot index, data
        pin.localDsaDoubleHandler.DynamicInvoke((nuint)7, 0, b, 2.5);
        // Each command handler runs once and frees its slot. The order in got follows these calls,
        // not the order of pinning.
        pin.localDsaHandler.DynamicInvoke((nuint)7, -12, a);
        pin.localDsaProgress.DynamicInvoke("10%", c);
        pin.localDsaProgress.DynamicInvoke("20%", c);

        Assert.Equal(new[] { "second 2.5", "7 -12 first" }, got);
        Assert.Equal(new[] { "10% zip", "20% zip" }, progress.Seen);
        // the two command slots are free again, the progress slot is not
        Assert.Equal(a, pin.pin(new Dsa.Handler((h, err, p) => { }), null));
        Assert.Equal(b, pin.pin(new Dsa.Handler((h, err, p) => { }), null));
        // The progress slot c is still held, so the third pin takes a new index, 3 here.
        Assert.Equal(3, pin.pin(new Dsa.Handler((h, err, p) => { }), null));
    }
}
