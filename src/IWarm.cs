namespace ObveZa {

    /// <summary>
    /// 报警窗口接口
    /// </summary>
    interface IWarm {
        /// <summary>
        /// Implementers receive the device address, its channel number and the alarm text for that
        /// channel.
        /// </summary>
        void GetWarm(int addr, int channel, string mesg);
    }
}
