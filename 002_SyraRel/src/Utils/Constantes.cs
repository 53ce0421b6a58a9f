/*
 * Static holder of fixed shared values: a zeroed GUID, two default dates, the latest representable
 * date, a day span from 00:00 to 23:59, and an integration log folder path. The properties read
 * private fields declared further down, so the declaration order of those fields does not matter.
 */
using System;
using System.IO;

namespace SyraRel.Utils
{
    public class Constantes
    {
        public static Guid GUIDZERADO { get { return _GUIDZERADO; } }
        public static DateTime DATA_DEFAULT { get { return _DATA_DEFAULT; } }
        public static DateTime DATA_DEFAULT2 { get { return _DATA_DEFAULT2; } }
        public static DateTime DATA_MAX { get { return _DATA_MAX; } }
        public static TimeSpan INICIOJORNADA24HORAS { get { return _InicioJornada24Horas; } }
        public static TimeSpan FINALJORNADA24HORAS { get { return _FinalJornada24Horas; } }
        /// <summary>
        /// Built from the current working directory when the class is first used, unlike
        /// AppLogging's folder, which is based on the application base directory and a different
        /// subfolder.
        /// </summary>
        public static string pastaLogsIntegracao = Directory.GetCurrentDirectory() + "/logs/log_integracao";
        private static DateTime _DATA_DEFAULT = new DateTime(1900, 12, 31, 0, 0, 0);
        private static DateTime _DATA_DEFAULT2 = new DateTime(1901, 1, 1, 0, 0, 0);
        private static TimeSpan _InicioJornada24Horas = new TimeSpan(0, 0, 0);
        private static TimeSpan _FinalJornada24Horas = new TimeSpan(23, 59, 0);
        private static Guid _GUIDZERADO = Guid.Parse("00000000-0000-0000-0000-000000000000");
        private static DateTime _DATA_MAX = DateTime.MaxValue;
        private const string pastalog_integracao = "/logs/log_integracao";
    }
}
