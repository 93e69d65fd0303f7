/*
 * Data classes for meters: parameter code lists, per-channel attributes and readings, channel
 * selections, database insert rows, timed messages and pv points. CMeterAttrib is what the serial
 * read returns in FSet_MeterTable, and its meterPD supplies that form's decimal-place index. CMess
 * defines its own equality over id and time.
 */
namespace ObveZa.app
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
   

    /// <summary>
    /// Compares against a single command code instead of another CMeterParam.
    /// </summary>
    public class CMeterParam:IEquatable<int>
    {
        public List<int> ParaMenu_Cmd16H { get; set; }
        public List<string> ParaMStr { get; set; }
        public bool Equals(int other)
        {
            // True when any code in the list equals other. The list must be set before this is
            // called.
            return ParaMenu_Cmd16H.Where(r => r == other).Count() > 0;
        }
       
    }
    public class CMeterAttrib
    {
        public CMeterAttrib(int addr, int channel, string unit, string uname)
        {
            this.Addr = addr;
            this.Channel = channel;
            // A new attribute starts at index 1, which FSet_MeterTable turns into division by 10
            // on flagged rows.
            meterPD = 1; 
            this.Unit = unit;
            this.Uname = uname;
        }
        /// <summary>
        /// readPv shows values below PvType.NUMB by name instead of as a number.
        /// </summary>
        public PvType PVIsNum { get; set; }
       
       
        public int meterPD { get; set; }
        public int Addr { get; set; }
        public int Channel { get; set; }
        public float Pv { get; set; }
        public float Pv1 { get; set; }
        public float Pv2 { get; set; }
        public bool DrSeries { get; set; }
        public string Unit { get; set; }
        public string Uname { get; set; }
        public bool malm1 { get; set; }
        public bool malm2 { get; set; }
        public bool malm3 { get; set; }
        public bool malm4 { get; set; }
        public bool malm5 { get; set; }
        public bool malm6 { get; set; }
        public bool malm7 { get; set; }
        public bool malm8 { get; set; }
        public int mout { get; set; }
        /// <summary>
        /// The raw value that readPv scales for display.
        /// </summary>
        public float msv { get; set; }
        public float msv1 { get; set; }
        public int outtimes { get; set; }
        public int errortimes { get; set; }
    
        

    }

    [Serializable]
    public class SelectMeter
    {
        public SelectMeter(int addr, int channel, string unit = "0", string uname = "")
        {
            Addr = addr;
            Channel = channel;
            Unit = unit;
            // An empty name becomes "addr:channel", e.g. 3 and 1 give "3:1". A null name is kept
            // as null.
            if (uname == string.Empty)
            {
               
                Uname = string.Format("{0}:{1}",addr,channel);
            }
            else
            {
                Uname = uname;
            }
            

        }
        public int Addr { get; set; }
        public int Channel { get; set; }
        public string Unit { get; set; }
        public string Info { get; set; }
        public string Uname { get; set; }

    }
    public class Cinsert
    {
        public string Pv { get; set; }
        public int Addr { get; set; }
        public int Channel { get; set; }
        public int MeterID { get; set; }
        public string Uname { get; set; }
        public DateTime PvDate { get; set; }

    }
    public class CMess
    {
        public int id { get; set; }
        public DateTime dateTime { get; set; }
        public string messageTxt { get; set; }
        public override bool Equals(object obj)
        {
            CMess t = obj as CMess;
            // Messages with different ids are never equal, whatever their times.
            if (t != null && t.id == this.id)
            {
                // Equal when the two are less than a minute apart, either way round.
                if (Math.Abs((t.dateTime - this.dateTime).TotalMinutes)<1)
                    return true;
            }
            return false;
        }
        public override int GetHashCode()
        {
            // Hashes on id alone, so messages that Equals treats as equal share a hash.
            return this.id.GetHashCode();
        }
    }
    public class TimeList
    {
        public string Timen { get; set; }
        public int Times { get; set; }
    }
    public class CPv
    {
        public float PvValue { get; set; }
        public System.DateTime Pvdate { get; set; }
        public string Uname { get; set; }
    }
}
