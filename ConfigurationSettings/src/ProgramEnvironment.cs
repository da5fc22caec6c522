/*
 * Holds runtime facts about where the program runs: a hub identifier, the workstation name and
 * details of a remote client, all shared process-wide.
 */
using System;

namespace ConfigurationSettings
{
    public class ProgramEnvironment
    {
        public static string HubGuid = string.Empty;

        private static string m_WorkStationName = null;
        /// <summary>
        /// Falls back to Environment.MachineName on the first read. Setting null restores that
        /// fallback for the next read.
        /// </summary>
        public static string WorkStationName
        {
            get
            {
                if (m_WorkStationName == null)
                {
                    m_WorkStationName = Environment.MachineName;
                }
                return m_WorkStationName;
            }
            set
            {
                m_WorkStationName = value;
            }
        }

        
        public static bool IsRunningRemotely = false;
        public static char FirstClientDriveLetter = 'C';
        public static string ClientMyDocumentsFolder { get; set; } = null;
    }
}
