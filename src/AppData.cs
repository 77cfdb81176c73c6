/*
 * Holds a set of integer settings plus sixteen channel records, and saves or loads them as one
 * object graph with BinaryFormatter. SaveToFile writes this instance and every CHInfoData it
 * references to a caller-supplied stream. CreatObjFromFile reads one back, and AppDataBinder
 * limits which type names may be bound while doing so. Property setters store values without range
 * checks.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace DRAVERIX.RALMEVEL.RALMEVEL1000
{
    [Serializable]
    public class AppData
    {
        /// <summary>
        /// These initializers supply defaults only for a newly constructed object. BinaryFormatter
        /// does not run them when deserializing, so a loaded object carries the stored values
        /// instead.
        /// </summary>
        private int sql = 3;
        private int tot = 5;
        private int voice = 1;
        private int voxLv = 0;
        private int voxDelayTime = 0;
        private int fmBand = 1;
        private int saveMode = 1;
        private int beep = 1;
        private int keySide1S = 5;
        private int keySide1L = 2;
        private int keySide2S = 4;
        private int keySide2L = 1;

        public int Sql
        {
            get { return sql; }
            set { sql = value; }
        }
        public int Tot
        {
            get { return tot; }
            set { tot = value; }
        }
        public int Voice
        {
            get { return voice; }
            set { voice = value; }
        }
        public int VoxLv
        {
            get { return voxLv; }
            set { voxLv = value; }
        }
        public int VoxDelayTime
        {
            get { return voxDelayTime; }
            set { voxDelayTime = value; }
        }
        public int FmBand
        {
            get { return fmBand; }
            set { fmBand = value; }
        }
        public int SaveMode
        {
            get { return saveMode; }
            set { saveMode = value; }
        }
        public int Beep
        {
            get { return beep; }
            set { beep = value; }
        }
        public int KeySide1S
        {
            get { return keySide1S; }
            set { keySide1S = value; }
        }
        public int KeySide1L
        {
            get { return keySide1L; }
            set { keySide1L = value; }
        }
        public int KeySide2S
        {
            get { return keySide2S; }
            set { keySide2S = value; }
        }
        public int KeySide2L
        {
            get { return keySide2L; }
            set { keySide2L = value; }
        }
        /// <summary>
        /// The initializer creates sixteen distinct CHInfoData instances, not sixteen references to
        /// one, so editing one channel leaves the others alone. A loaded object gets whatever array
        /// length was saved.
        /// </summary>
        public CHInfoData[] ChannelInfos
            = new CHInfoData[] { 
            new CHInfoData(), new CHInfoData(), new CHInfoData(), 
            new CHInfoData(), new CHInfoData(), new CHInfoData(), 
            new CHInfoData(), new CHInfoData(), new CHInfoData(), 
            new CHInfoData(), new CHInfoData(), new CHInfoData(), 
            new CHInfoData(), new CHInfoData(), new CHInfoData(), 
            new CHInfoData() };
        /// <summary>
        /// Writes at the stream's current position and leaves the stream open, so the caller opens
        /// and closes it.
        /// </summary>
        public void SaveToFile(Stream s)
        {
            BinaryFormatter bf = new BinaryFormatter();
            bf.Serialize(s, this);
        }


        public static AppData CreatObjFromFile(Stream s)
        {
            BinaryFormatter bf = new BinaryFormatter();
            bf.Binder = new AppDataBinder();
            // The cast throws if the root object in the stream is not an AppData, for example a
            // saved CHInfoData array.
            return (AppData)bf.Deserialize(s);
        }
    }

    internal sealed class AppDataBinder : SerializationBinder
    {
        /// <summary>
        /// Matches on the full type name only and ignores the assembly name recorded in the stream.
        /// Any other type name throws SerializationException and aborts the load.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            if (typeName == typeof(AppData).FullName)
                return typeof(AppData);
            if (typeName == typeof(CHInfoData).FullName)
                return typeof(CHInfoData);
            if (typeName == typeof(CHInfoData[]).FullName)
                return typeof(CHInfoData[]);
            throw new SerializationException("Unexpected type in settings file: " + typeName);
        }
    }
}
