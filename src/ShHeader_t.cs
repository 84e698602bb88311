/*
 * Holds a start date and time as single bytes, followed by 16- and 32-bit fields.
 */
using System;

namespace ShedulerFormApp
{
    public struct ShHeader_t
    {
        /// <summary>
        /// Holds only 0 to 255.
        /// </summary>
        public byte begin_year;
        public byte begin_month;
        public byte begin_day;
        public byte begin_hour;
        public byte begin_min;
        public byte begin_sec;
        public UInt16 Number_of_days;
        public UInt16 Shedule_version;
        public UInt32 Shedule_size;
    }
}
