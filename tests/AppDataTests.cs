/*
 * Checks that AppData survives a trip through SaveToFile and CreatObjFromFile by comparing,
 * through reflection, every public property of the settings and of each channel. Streams are
 * rewound between writing and reading. Two further cases write directly with BinaryFormatter: one
 * records a different assembly name and must still load, and one holds an unrelated type and must
 * be refused.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using DRAVERIX.RALMEVEL.RALMEVEL1000;
using Xunit;

public class AppDataTests
{
    static AppData RoundTrip(AppData data)
    {
        MemoryStream s = new MemoryStream();
        data.SaveToFile(s);
        // Rewind, or CreatObjFromFile would start reading at the end of what was just written.
        s.Position = 0;
        return AppData.CreatObjFromFile(s);
    }

    static void AssertSameProperties(object expected, object actual)
    {
        foreach (var p in expected.GetType().GetProperties())
            Assert.Equal(p.GetValue(expected), p.GetValue(actual));
    }

    static void AssertSameConfig(AppData expected, AppData actual)
    {
        AssertSameProperties(expected, actual);
        // Lengths must match first, since the loop walks only the expected array and would miss
        // extra channels.
        Assert.Equal(expected.ChannelInfos.Length, actual.ChannelInfos.Length);
        for (int i = 0; i < expected.ChannelInfos.Length; i++)
            AssertSameProperties(expected.ChannelInfos[i], actual.ChannelInfos[i]);
    }

    [Fact]
    public void EditedAndNewConfigurationsComeBackFromTheFile()
    {
        AppData data = new AppData { Sql = 11, Tot = 12, Voice = 13, VoxLv = 14, VoxDelayTime = 15, FmBand = 16,
            SaveMode = 17, Beep = 18, KeySide1S = 19, KeySide1L = 20, KeySide2S = 21, KeySide2L = 22 };
        data.ChannelInfos = new CHInfoData[] {
            new CHInfoData { No = "1", RxFreq = "446.00625", TxFreq = "446.10625", Cts_dcs_decoder = "67.0",
                Cts_dcs_encoder = "D023N", TxPower = 31, BandWide = 32, ScanAdd = 33, BusyLock = 34 },
            new CHInfoData { No = "2", RxFreq = "438.500", TxFreq = "430.900" },
            new CHInfoData() };

        AssertSameConfig(data, RoundTrip(data));
        // A fresh AppData must also round-trip, and its ChannelInfos is read here without a null
        // check.
        AssertSameConfig(new AppData(), RoundTrip(new AppData()));
    }

    sealed class OtherBuildBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName) => null;

        /// <summary>
        /// A null type name keeps the real one, so each object in the stream keeps its type name
        /// but is recorded under a different assembly name.
        /// </summary>
        public override void BindToName(Type serializedType, out string assemblyName, out string typeName)
        {
            assemblyName = "RALMEVEL1000.Old, Version=1.2.0.0, Culture=neutral, PublicKeyToken=null";
            typeName = null;
        }
    }

    [Fact]
    public void FileFromAnotherBuildLoads()
    {
        AppData data = new AppData { Sql = 7 };
        // Index 15 means a new AppData already holds at least sixteen channels.
        data.ChannelInfos[15].RxFreq = "145.500";
        MemoryStream s = new MemoryStream();
        new BinaryFormatter { Binder = new OtherBuildBinder() }.Serialize(s, data);
        s.Position = 0;

        AssertSameConfig(data, AppData.CreatObjFromFile(s));
    }

    [Fact]
    public void FileNamingAnotherTypeIsRefused()
    {
        MemoryStream s = new MemoryStream();
        new BinaryFormatter().Serialize(s, new Version(1, 2));
        s.Position = 0;

        var e = Assert.Throws<SerializationException>(() => AppData.CreatObjFromFile(s));
        Assert.Equal("Unexpected type in settings file: System.Version", e.Message);
    }
}
