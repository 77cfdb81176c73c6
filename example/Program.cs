/*
 * Writes a sample configuration to the file named by the first argument, loads it back and prints
 * every public property of the result, then each channel on one line.
 */
using System;
using System.IO;
using System.Linq;
using DRAVERIX.RALMEVEL.RALMEVEL1000;

AppData data = new AppData { Sql = 5, Tot = 3, VoxLv = 2, Beep = 0 };
data.ChannelInfos = new CHInfoData[] {
    new CHInfoData { No = "1", RxFreq = "446.00625", TxFreq = "446.00625", Cts_dcs_decoder = "67.0", Cts_dcs_encoder = "67.0" },
    new CHInfoData { No = "2", RxFreq = "446.01875", TxFreq = "446.01875", TxPower = 1, ScanAdd = 1 } };
using (FileStream fs = File.Create(args[0]))
    data.SaveToFile(fs);

AppData read;
using (FileStream fs = File.OpenRead(args[0]))
    read = AppData.CreatObjFromFile(fs);
// ChannelInfos prints only as its array type, hence the per-channel loop below.
foreach (var p in typeof(AppData).GetProperties())
    Console.WriteLine($"{p.Name} = {p.GetValue(read)}");
foreach (CHInfoData ch in read.ChannelInfos)
    Console.WriteLine(string.Join(", ", typeof(CHInfoData).GetProperties().Select(p => $"{p.Name}={p.GetValue(ch)}")));
