using System;
using ch.norlavik.edi.etb.v40;
using ch.norlavik.edi.tra.v40;
using Xunit;

public class TraPinTests
{
    /// <summary>
    /// Hands out the given lines in turn. A null entry stands for the end of the stream.
    /// </summary>
    class Lines : TraLineReader
    {
        string[] lines; int next;
        public Lines(params string[] lines) { this.lines = lines; }
        public string readLine(TraAbstractTraductor tra) { return lines[next++]; }
    }

    /// <summary>
    /// Each conversion adds its own offset, so the result shows which method ran: 1000, 2000, 3000
    /// or 4000 towards ISO, and 1 to 4 back from it.
    /// </summary>
    class Offsets : EtbIsoConverter
    {
        public EtbBus Bus;
        public double convertInt32ToIso(EtbBus bus, int conv, int axis, int incr) { Bus = bus; return incr + 1000; }
        public double convertInt64ToIso(EtbBus bus, int conv, int axis, long incr) { return incr + 2000; }
        public double convertFloat32ToIso(EtbBus bus, int conv, int axis, float incr) { return incr + 3000; }
        public double convertFloat64ToIso(EtbBus bus, int conv, int axis, double incr) { return incr + 4000; }
        public int convertInt32FromIso(EtbBus bus, int conv, int axis, double iso) { return (int)iso + 1; }
        public long convertInt64FromIso(EtbBus bus, int conv, int axis, double iso) { return (long)iso + 2; }
        public float convertFloat32FromIso(EtbBus bus, int conv, int axis, double iso) { return (float)iso + 3; }
        public double convertFloat64FromIso(EtbBus bus, int conv, int axis, double iso) { return iso + 4; }
    }

    [Fact]
    public void LineReaderFillsTheNativeBufferUntilTheStreamEnds()
    {
        var pin = new TraPin(null, null);
        int idx = pin.pin(new Lines("K1.0 = 5", null), null);
        var buffer = new char[255];

        // A line gives 0 and is copied in with a closing NUL, so the native side reads it as a C
        // string.
        Assert.Equal(0, pin.localTraLineReaderFct(UIntPtr.Zero, buffer, buffer.Length, idx));
        Assert.Equal("K1.0 = 5\0", new string(buffer, 0, 9));
        // The end of the stream gives -1 and frees the slot, which the next pin takes again.
        Assert.Equal(-1, pin.localTraLineReaderFct(UIntPtr.Zero, buffer, buffer.Length, idx));
        Assert.Equal(idx, pin.pin(new Lines(), null));
    }

    [Fact]
    public void IsoConverterIsChosenByIncrementTypeAndGoneOnceRemoved()
    {
        var bus = new EtbBus(3);
        var pin = new TraPin(null, bus);
        var converter = new Offsets();
        int idx = pin.pin(converter, null);
        var incr = new EtbEtcomIncrement();
        double iso = 0;

        incr.setFloat64(0.5);
        // The size argument picks the increment type: 96 Float64, 64 Int64, 32 Float32, 0 Int32.
        // true converts to ISO, so 0.5 + 4000 = 4000.5.
        Assert.Equal(0, pin.localEtbIsoConverterFct(UIntPtr.Zero, incr, ref iso, 96, 0, 1, true, idx));
        Assert.Equal(4000.5, iso);
        incr.setInt64(7);
        pin.localEtbIsoConverterFct(UIntPtr.Zero, incr, ref iso, 64, 0, 1, true, idx);
        Assert.Equal(2007, iso);
        incr.setFloat32(0.25f);
        pin.localEtbIsoConverterFct(UIntPtr.Zero, incr, ref iso, 32, 0, 1, true, idx);
        Assert.Equal(3000.25, iso);
        incr.setInt32(9);
        pin.localEtbIsoConverterFct(UIntPtr.Zero, incr, ref iso, 0, 0, 1, true, idx);
        Assert.Equal(1009, iso);
        // The bus given to TraPin is the one passed on to the converter.
        Assert.Same(bus, converter.Bus);

        iso = 10;
        // false converts from ISO into incr: 10 + 2 = 12 as Int64, and 10 + 4 = 14 as Float64.
        pin.localEtbIsoConverterFct(UIntPtr.Zero, incr, ref iso, 64, 0, 1, false, idx);
        Assert.Equal(12, incr.getInt64());
        pin.localEtbIsoConverterFct(UIntPtr.Zero, incr, ref iso, 96, 0, 1, false, idx);
        Assert.Equal(14, incr.getFloat64());

        pin.unPinEtbIsoConverter();
        // Once the converter is unpinned, the call gives -1 even with its old index.
        Assert.Equal(-1, pin.localEtbIsoConverterFct(UIntPtr.Zero, incr, ref iso, 0, 0, 1, true, idx));
    }
}
