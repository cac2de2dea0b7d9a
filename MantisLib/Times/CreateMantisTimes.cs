/*
 * Bundles a Times value with creation and last-update timestamps.
 */
using System;

namespace MantisLib.Times
{
    public class CreateMantisTimes
    {
        private Times m_times = null;

        public Times Times
        {
            get { return m_times; }
            set { m_times = value; }
        }
        /// <summary>
        /// new DateTime() equals DateTime.MinValue, so both timestamps read as MinValue until set,
        /// unlike CreateMantisNote's TimeDate, which starts at the current time.
        /// </summary>
        private DateTime m_creationTime = new DateTime();

        public DateTime CreationTime
        {
            get { return m_creationTime; }
            set { m_creationTime = value; }
        }
        private DateTime m_lastUpdate = new DateTime();

        public DateTime LastUpdate
        {
            get { return m_lastUpdate; }
            set { m_lastUpdate = value; }
        }
    }
}
