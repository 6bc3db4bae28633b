/*
 * Exercises the chip and GPIO calls and the parsing and conversion helpers directly, without the
 * window. The static sample lists keep growing across tests, so capture checks compare counts
 * against the count found first rather than against zero.
 */
using System;
using System.Linq;
using PriteFen;
using VALDATEC_Debug_Tool;
using Xunit;

// WriteReadDataByIIC, IOoperation and the stand-ins keep static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PriteFenTests
{
    [Fact]
    public void DacValuesAreRead()
    {
        Assert.True(WriteReadDataByIIC.ReadDataDACVal());
        Assert.Equal(4, WriteReadDataByIIC.CHANNELNUM);
        Assert.Equal(128, WriteReadDataByIIC.PGA);
        Assert.Equal(new[] { -1500, -500, 500, 1500 }, WriteReadDataByIIC.DAC);
    }

    [Fact]
    public void RawReadAddsOneSamplePerChannelAndABadFrameNone()
    {
        // The DAC read sets the channel count, here 4, which the raw reads depend on.
        WriteReadDataByIIC.ReadDataDACVal();
        int before = WriteReadDataByIIC.RAWDATA.Count == 0 ? 0 : WriteReadDataByIIC.RAWDATA[0].Count;
        Assert.True(WriteReadDataByIIC.ReadRawdata());
        Assert.True(WriteReadDataByIIC.ReadRawdata());
        Assert.Equal(4, WriteReadDataByIIC.RAWDATA.Count);
        Assert.All(WriteReadDataByIIC.RAWDATA, ch => Assert.Equal(before + 2, ch.Count));
        Assert.NotEqual(WriteReadDataByIIC.RAWDATA[0][before], WriteReadDataByIIC.RAWDATA[0][before + 1]);

        // With the channel count set to 3 the next raw read fails, and the unchanged counts show a
        // failed read appends nothing.
        WriteReadDataByIIC.CHANNELNUM = 3;
        Assert.False(WriteReadDataByIIC.ReadRawdata());
        WriteReadDataByIIC.CHANNELNUM = 4;
        Assert.All(WriteReadDataByIIC.RAWDATA, ch => Assert.Equal(before + 2, ch.Count));
    }

    [Fact]
    public void LogReadAddsOneFrame()
    {
        Assert.True(WriteReadDataByIIC.ReadLogData(0x05));
        Assert.Equal(5, WriteReadDataByIIC.DATALENGTH);
        Assert.Equal(5, WriteReadDataByIIC.LOGDATA[0].Last());
    }

    [Fact]
    public void FirmwareIsWrittenAndVerified()
    {
        byte[] image = new byte[1000];
        // Seed 1 makes the 1000-byte image the same on every run.
        new Random(1).NextBytes(image);
        Assert.True(WriteReadDataByIIC.UpgradeFW(image));
        WriteReadDataByIIC.UpgradeEnd();
        // After UpgradeEnd the chip answers a normal DAC read again.
        Assert.True(WriteReadDataByIIC.ReadDataDACVal());
    }

    [Fact]
    public void GpioBoardSwitchesAndReadsPins()
    {
        Assert.True(IOoperation.IOInit());
        IOoperation.VBRTON();
        IOoperation.VBRTOFF();
        IOoperation.ReadPins();
        Assert.Equal(1, IOoperation.PinValue_IO3);
        Assert.Equal(1, IOoperation.PinValue_IO5);
        IOoperation.IOClose();
        Assert.Equal(0, IOoperation.PinValue_IO3);
    }

    [Fact]
    public void FieldsAreChecked()
    {
        Assert.True(StringTool.IsHex("3f"));
        Assert.False(StringTool.IsHex("3"));
        Assert.False(StringTool.IsHex("0A1B"));
        Assert.False(StringTool.IsHex("0G"));
        Assert.True(StringTool.IsInteger("16"));
        // 0 is not accepted as an integer, which gives the form's length range its lower bound of
        // 1.
        Assert.False(StringTool.IsInteger("0"));
        Assert.False(StringTool.IsInteger("x"));
        // Colons and spaces both separate pairs, and lower case is read.
        Assert.Equal(new byte[] { 0x0A, 0x1B, 0xFF }, StringTool.strToHexByte("0A:1B ff"));
    }

    [Fact]
    public void ChipValuesAndChecksumsConvert()
    {
        Assert.Equal(32767, MyConvertor.bytetoint(0x7FFF));
        // Values are 16-bit two's complement, so 0x8000 becomes -32768 and 0xFFFF becomes -1.
        Assert.Equal(-32768, MyConvertor.bytetoint(0x8000));
        Assert.Equal(-1, MyConvertor.bytetoint(0xFFFF));
        byte[] check = System.Text.Encoding.ASCII.GetBytes("123456789");
        // 0x4B37 is the standard CRC-16/MODBUS check value for 123456789.
        Assert.Equal(0x4B37, CRC_Check.calc_crc16(MyConvertor.getaddress(check), 9));
        // A buffer's address must stay the same after a collection, as native code may still use it.
        byte[][] held = { null };
        // held keeps one array alive, so both calls ask for the address of the same buffer.
        Func<string> address = () => MyConvertor.getaddress(held[0] ?? (held[0] = new byte[16])).ToString();
        string before = address();
        GC.Collect();
        Assert.Equal(before, address());
    }
}
