namespace ObveZa.app
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;

    /// <summary>
    /// The program's settings (App.config) and its meter list (the METERLIST table).
    /// </summary>
    public static class Cinf
    {
        public static METERID MeterID { get; set; }
        public static string MeterName { get { return MeterID.ToString(); } }
        /// <summary>
        /// The operator's right to change meter settings.
        /// </summary>
        public static bool MaxPrgMn { get; set; }
        public static List<CMeterAttrib> MeterAttribList { get; set; }
        /// <summary>
        /// True while the monitor polls the meters.
        /// </summary>
        public static volatile bool onworking;

        public static void Load()
        {
            MeterID = (METERID)Enum.Parse(typeof(METERID), ConfigurationManager.AppSettings["MeterID"]);
            MaxPrgMn = bool.Parse(ConfigurationManager.AppSettings["MaxPrgMn"]);
            MeterAttribList = new List<CMeterAttrib>();
            foreach (DataRow row in new Cdata().bddata("select * from METERLIST order by Addr, Channel").Rows)
            {
                CMeterAttrib info = new CMeterAttrib(Convert.ToInt32(row["Addr"]), Convert.ToInt32(row["Channel"]), row["Unit"].ToString(), row["Uname"].ToString());
                info.meterPD = Convert.ToInt32(row["Dot"]);
                MeterAttribList.Add(info);
            }
        }
    }
}
