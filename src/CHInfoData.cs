/*
 * Stores one channel's settings as plain fields with property accessors. AppData holds sixteen of
 * these and serializes them, so every field here is part of the saved file format.
 */
using System;

namespace DRAVERIX.RALMEVEL.RALMEVEL1000
{
    [Serializable]
    public class CHInfoData
    {
        /// <summary>
        /// The number and frequencies are kept as text, start empty, and are not parsed or
        /// validated here.
        /// </summary>
        String no = "";
        String rxFreq = "";
        String txFreq = "";
        /// <summary>
        /// Both tone fields default to the literal string OFF. The integer fields below default to
        /// codes whose meaning this class does not define.
        /// </summary>
        String cts_dcs_decoder = "OFF";
        String cts_dcs_encoder = "OFF";
        int txPower = 2;
        int bandWide = 0;
        int scanAdd = 0;
        int busyLock = 0;

        public String No
        {
            get { return no; }
            set { no = value; }
        }
        public String RxFreq
        {
            get { return rxFreq; }
            set { rxFreq = value; }
        }
        public String TxFreq
        {
            get { return txFreq; }
            set { txFreq = value; }
        }
        public String Cts_dcs_decoder
        {
            get { return cts_dcs_decoder; }
            set { cts_dcs_decoder = value; }
        }
        public String Cts_dcs_encoder
        {
            get { return cts_dcs_encoder; }
            set { cts_dcs_encoder = value; }
        }
        public int TxPower
        {
            get { return txPower; }
            set { txPower = value; }
        }
        public int BandWide
        {
            get { return bandWide; }
            set { bandWide = value; }
        }
        public int ScanAdd
        {
            get { return scanAdd; }
            set { scanAdd = value; }
        }
        public int BusyLock
        {
            get { return busyLock; }
            set { busyLock = value; }
        }
    }
}
