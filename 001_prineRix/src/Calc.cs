/*
 * Unit conversions, the pump schedule bytes and the decoding of pump log records. Time values on the
 * wire are whole seconds since 1970 (UnixEpochTime), big-endian, as the base station's clock is set
 * by setTime. A schedule is made of 8-byte groups whose first byte is the group index: the header
 * (start time in bytes 1-4, activation hours, flags, wake-up interval), then one group per step
 * (pulse u16, duration in seconds u24, repeat, program ID). A log record is 12 bytes: event time
 * (0-3), index with the battery-low flag in bit 7 (4), step start time or end code (5-8), step
 * number (9) and pulse (10-11).
 */
using System;
using prineRix;
using PumpDBManager;

namespace Action
{
    /// <summary>
    /// Seconds since 1970-01-01 UTC; a DateTime of unspecified kind is read as local time.
    /// </summary>
    public static class UnixEpochTime
    {
        public static long covertDateTimeToUxitEpoch(DateTime dt)
        {
            return new DateTimeOffset(dt).ToUnixTimeSeconds();
        }
    }

    public static class Calc
    {
        /// <summary>ログ終了コード</summary>
        public const uint LOG_END_CODE = 0xFFFFFFFF;
        /// <summary>ログ停止コード</summary>
        public const uint LOG_STOP_CODE = 0xFFFFFFFE;
        /// <summary>電池残量低下フラグ（Idx の bit 7）</summary>
        public const byte BATTERY_LOW_FLAG = 0x80;

        /// <summary>Minutes per time unit.</summary>
        private static decimal minutesOf(TimeUnitType unit)
        {
            switch (unit)
            {
                case TimeUnitType.min:  return 1M;
                case TimeUnitType.hr:   return 60M;
                case TimeUnitType.day:  return 1440M;
                case TimeUnitType.week: return 10080M;
                default:                return 1M;
            }
        }

        /// <summary>Micrograms per ml of each concentration unit.</summary>
        private static decimal microgramsOf(ConcentrationUnitType unit)
        {
            switch (unit)
            {
                case ConcentrationUnitType.ug_ml: return 1M;
                case ConcentrationUnitType.mg_ml: return 1000M;
                case ConcentrationUnitType.g_ml:  return 1000000M;
                default:                          return 1M;
            }
        }

        public static decimal convertTimeUnit(decimal value, TimeUnitType from, TimeUnitType to)
        {
            return value * minutesOf(from) / minutesOf(to);
        }

        public static decimal convertConcentrationUnit(decimal value, ConcentrationUnitType from, ConcentrationUnitType to)
        {
            return value * microgramsOf(from) / microgramsOf(to);
        }

        /// <summary>
        /// ul/hr to ug/kg/hr for a weight in g and a concentration in ug/ml: 50 ul/hr at 5000 ug/ml
        /// and 25 g gives 10000. A zero weight gives 0.
        /// </summary>
        public static decimal convertFlowRate2Dose(decimal flowrate, decimal weight, decimal concentration)
        {
            return (weight == 0) ? 0 : flowrate * concentration / weight;
        }

        /// <summary>ug/kg/hr to ul/hr, the inverse of convertFlowRate2Dose. A zero concentration gives 0.</summary>
        public static decimal convertDose2FlowRate(decimal dose, decimal weight, decimal concentration)
        {
            return (concentration == 0) ? 0 : dose * weight / concentration;
        }

        /// <summary>
        /// ul/hr to pump pulses per 1000 s: PumpPulsePerCycle pulses move PumpFlowPerCycle ul, so
        /// 10 ul/hr gives 37500 (MonitorForm reads it back as Pulse / 1000 * 3600 * 3.2 / 43200).
        /// </summary>
        public static decimal calcPulseFromFlowrate(decimal flowrate)
        {
            return flowrate * 1000M * UserDef.PumpPulsePerCycle / (3600M * UserDef.PumpFlowPerCycle);
        }

        /// <summary>
        /// One schedule step: [0] step, [1-2] pulse, [3-5] duration in seconds, [6] repeat, [7]
        /// program ID. Pulse and duration are rounded and kept within their fields, so the -1 of an
        /// unused step gives 0.
        /// </summary>
        public static byte[] calcSendBytesFromPulseDurationRepeatByte(byte step, decimal pulse, decimal duration, byte repeat, byte programid)
        {
            byte[] bytes = new byte[8];
            bytes[0] = step;
            putBigEndian(bytes, 1, 2, clamp(pulse, 0xFFFF));
            putBigEndian(bytes, 3, 3, clamp(duration, 0xFFFFFF));
            bytes[6] = repeat;
            bytes[7] = programid;
            return bytes;
        }

        /// <summary>
        /// The schedule header, group 0: [1-4] start time, [5] activation start in hours before
        /// the start (0 without activation), [6] flags (bit 0 reset log as in the stop schedule,
        /// bits 1-2 the other two flags, bit 3 activation), [7] wake-up interval selection.
        /// </summary>
        public static byte[] createPumpScheduleHeader(DateTime start, bool resetlog, bool flag2, bool flag3, bool useactivation, decimal activationstarttime, int wakeupintervalselect)
        {
            byte[] bytes = new byte[8];
            putBigEndian(bytes, 1, 4, UnixEpochTime.covertDateTimeToUxitEpoch(start) & 0xFFFFFFFFL);
            bytes[5] = useactivation ? (byte)clamp(activationstarttime, 0xFF) : (byte)0;
            bytes[6] = (byte)((resetlog ? 0x01 : 0) | (flag2 ? 0x02 : 0) | (flag3 ? 0x04 : 0) | (useactivation ? 0x08 : 0));
            bytes[7] = (byte)clamp(wakeupintervalselect, 0xFF);
            return bytes;
        }

        /// <summary>
        /// Decodes one 12-byte log record into hist, overwriting every field. isPumpStop is set to
        /// whether the record is an end code; isPumpStart is left as given. Missing bytes read as 0.
        /// The schedule's fixed first step (number 1) reads "Start" and protocol step j, sent as
        /// number j + 2, reads "Step j + 1", as the monitor counts them.
        /// </summary>
        public static void calcLog2PumpHistory(ref PumpHistory hist, byte[] log, int calibration, ref bool isPumpStop, ref bool isPumpStart)
        {
            byte[] rec = new byte[12];
            if (log != null)
            {
                Array.Copy(log, rec, Math.Min(log.Length, rec.Length));
            }
            long eventtime = getBigEndian(rec, 0, 4);
            uint starttime = (uint)getBigEndian(rec, 5, 4);

            hist.Idx = rec[4];
            hist.Starttime = starttime;
            hist.Duration = 0;
            hist.Pulse = (int)getBigEndian(rec, 10, 2);
            hist.Flowrate = hist.Pulse / 3750.0;
            hist.TimeStamp = DateTimeOffset.FromUnixTimeSeconds(eventtime).LocalDateTime.ToString("yyyy/MM/dd HH:mm:ss");

            isPumpStop = (starttime == LOG_END_CODE || starttime == LOG_STOP_CODE);
            if (starttime == LOG_END_CODE)
                hist.LogMessage = "End";
            else if (starttime == LOG_STOP_CODE)
                hist.LogMessage = "Stop";
            else if (rec[9] == 1)
                hist.LogMessage = "Start";
            else
                hist.LogMessage = string.Format("Step {0} {1:F2}ul/hr", rec[9] - 1, hist.Flowrate);
            if (hist.Idx >= BATTERY_LOW_FLAG)
                hist.LogMessage += " BatteryLow";
        }

        private static long clamp(decimal value, long max)
        {
            decimal rounded = Math.Round(value, 0, MidpointRounding.AwayFromZero);
            return (rounded < 0) ? 0 : (rounded > max) ? max : (long)rounded;
        }

        private static void putBigEndian(byte[] bytes, int offset, int length, long value)
        {
            for (int i = length - 1; i >= 0; i--, value >>= 8)
            {
                bytes[offset + i] = (byte)(value & 0xFF);
            }
        }

        private static long getBigEndian(byte[] bytes, int offset, int length)
        {
            long value = 0;
            for (int i = 0; i < length; i++)
            {
                value = (value << 8) | bytes[offset + i];
            }
            return value;
        }
    }
}
