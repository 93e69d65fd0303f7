/*
 * Enumerates status codes, with gaps between the numbered groups.
 */
using System.Windows;

namespace ObveZa.app {
    public enum PvType {
        /// <summary>
        /// 错误
        /// </summary>
        ERROR = 1,
        /// <summary>
        /// Implicitly 2, one past ERROR.
        /// </summary>
        TIMEOUT,
        HH = 10,
        /// <summary>
        /// Implicitly 11, one past HH.
        /// </summary>
        LL,
        NUMB = 100,

    }
}
