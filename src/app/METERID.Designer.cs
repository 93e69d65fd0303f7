namespace ObveZa.app {

    /// <summary>
    /// 监测设备型号枚举
    /// </summary>
    public enum METERID : int {
        /// <summary>
        /// YT2046单用户表
        /// </summary>
        KCM8GT = 98,
        /// <summary>
        /// YT2046单用户表
        /// </summary>
        KCM8 = 99,
        /// <summary>
        /// YT2045单用户表
        /// </summary>
        KCM7 = 100,
        /// <summary>
        /// 汉字显示带液晶显示表
        /// </summary>
        KCM9 = 101,
        /// <summary>
        /// 带液晶显示，带测孔独立中断报警
        /// </summary>
        KCM9P = 102,
        /// <summary>
        /// 带液晶显示
        /// </summary>
        KCM9v2 = 103,



        /// <summary>
        /// 小巨人 8通道控制测量单元
        /// </summary>
        KCMXJ4M = 104,
        /// <summary>
        /// 小巨人 4路风电开关量控制测量单元
        /// </summary>
        KCMXJ4A = 105,
        /// <summary>
        /// 小巨人 16路开关量采集，带上下记忆功能 ，不带液晶
        /// </summary>
        KCMXJ16W = 106,
        /// <summary>
        /// 小巨人 16路开关量采集   ，带液晶显示功能，不带上下记忆
        /// </summary>
        KCMXJ16A = 107,
        /// <summary>
        /// 小巨人 8通道干节点模拟输入 密码+远方
        /// </summary>
        KCMXJ21M = 108,
        /// <summary>
        /// 小巨人 4路开关量采集
        /// </summary>
        KCMXJ4W = 109,
        /// <summary>
        /// 小巨人 2路风电开关量控制测量单元
        /// </summary>
        KCMXJ2W = 110,
        /// <summary>
        /// 小巨人4路干接点无源常开输入  3路常开输出   
        /// </summary>
        KCMXJ4WA = 111,
        /// <summary>
        /// 小巨人 机械闭锁专用模块
        /// </summary>
        KCMXM2 = 112,
        /// <summary>
        /// 光小巨人 机械闭锁专用模块
        /// </summary>
        KCMGXJ2 = 113,
        /// <summary>
        /// 配电室采集分站
        /// </summary>
        KCMLCD16 = 114,
        /// <summary>
        /// 小巨人 干节点模拟输入 密码+远方
        /// </summary>
        KCMXJ21A = 115,
        /// <summary>
        /// 小巨人16路风电开关量采集 带液晶显示
        /// </summary>
        KCMMX21W = 116,
        /// <summary>
        /// 小巨人4路干接点无源常开输入  3路常开输出   
        /// </summary>
        KCMMX4W = 117,
        KCMTH = 118,
        /// <summary>
        /// 小巨人气体遥测箱
        /// </summary>
        KCMMX5W = 119,
        /// <summary>
        /// 小巨人气体遥测箱
        /// </summary>
        KCMMX6W = 120,
        KCM8HD = 121,
        KCMXM5W = 122,
        /// <summary>
        /// 综合保护装置 模拟主站
        /// </summary>
        KCMXM5M = 123,
        KCMXM6W = 124,
        /// <summary>
        /// GIS设备专用绝缘箱保护控制装置  PT接地监测单元 模拟主站
        /// </summary>
        KCMXM6M = 125,
        /// <summary>
        /// 环网柜开关避雷器监测仪 模拟主站
        /// </summary>
        KCMXL2 = 126,
        /// <summary>
        /// KCM5漏电监测
        /// </summary>
        KCM5 = 127,
        /// <summary>
        /// KCM5P漏电监测
        /// </summary>
        KCM5P = 128,
    }

}
