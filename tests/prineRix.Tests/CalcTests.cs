/*
 * Checks the Calc unit and pump conversions against fixed numbers. It also checks the 144-byte
 * pump schedule that StudyStartControl builds for a two-step protocol, and how calcLog2PumpHistory
 * decodes 12-byte pump log records into a PumpHistory. The schedule comes from the control's
 * private createScheduleData, called through Harness.Call. It is then read back record by record:
 * an 8-byte header, a fixed lead-in step, fifteen 8-byte step records and zero padding.
 */
using System;
using System.Linq;
using Action;
using PumpDBManager;
using Xunit;

namespace prineRix.Tests
{
    public class CalcTests
    {
        [Fact]
        public void ConversionsMatchTheWorkedExamples()
        {
            decimal conc = Calc.convertConcentrationUnit(5M, ConcentrationUnitType.mg_ml, ConcentrationUnitType.ug_ml);
            Assert.Equal(5000M, conc);
            // With 25 and 5000 ug/ml, 50 ul/hr gives 50 × 5000 / 25 = 10000, and
            // convertDose2FlowRate turns that dose back into 50.
            Assert.Equal(10000M, Calc.convertFlowRate2Dose(50M, 25M, conc));
            Assert.Equal(50M, Calc.convertDose2FlowRate(10000M, 25M, conc));
            Assert.Equal(1.5M, Calc.convertTimeUnit(90M, TimeUnitType.min, TimeUnitType.hr));
            Assert.Equal(168M, Calc.convertTimeUnit(1M, TimeUnitType.week, TimeUnitType.hr));
            Assert.Equal(37500M, Calc.calcPulseFromFlowrate(10.0M));
            // Runs the 37500 pulses back through the UserDef per-cycle constants to 10 ul/hr, so
            // the pulse formula and those constants must agree.
            Assert.Equal(10.0M, 37500M / 1000 * 3600 * UserDef.PumpFlowPerCycle / UserDef.PumpPulsePerCycle);
        }

        [Fact]
        public void StudyStartBuildsTheScheduleOfATwoStepProtocol()
        {
            AnimalInformation animal = new AnimalInformation();
            animal.PumpStartTime = "2024/01/01 09:00";
            animal.UseActivation = false;
            InfusionProtocol protocol = animal.m_InfusionProtocol;
            protocol.TUnit = TimeUnitType.min;
            protocol.UseSteps = 2;
            protocol.InfusionAmount[0] = 1.0M;  protocol.Duration[0] = 30M;  protocol.RepeatTimes[0] = 2;
            protocol.InfusionAmount[1] = 2.5M;  protocol.Duration[1] = 1.5M; protocol.RepeatTimes[1] = 255;

            // 8 header bytes, 8 for the lead-in step and 15 × 8 for the steps make 136; the last 8
            // bytes stay zero.
            byte[] schedule = new byte[144];
            object[] args = { schedule, animal };
            // The schedule is a ref parameter, so Invoke writes the filled array back into
            // args[0], which is why it is read from there next.
            Assert.True((bool)Harness.Call(new StudyStartControl(null), "createScheduleData", args));
            schedule = (byte[])args[0];

            long start = UnixEpochTime.covertDateTimeToUxitEpoch(new DateTime(2024, 1, 1, 9, 0, 0));
            // Header: a zero, the start time as a big-endian 32-bit epoch, then 0, 0, 1.
            Assert.Equal(new byte[] { 0, (byte)(start >> 24), (byte)(start >> 16), (byte)(start >> 8), (byte)start, 0, 0, 1 }, schedule.Take(8));
            // Lead-in record: step 1, pulse 0xFFFF, a duration of one second and no repeat.
            Assert.Equal(new byte[] { 1, 0xFF, 0xFF, 0, 0, 1, 0, 0 }, schedule.Skip(8).Take(8));
            // 1 ul/hr = 3750 = 0x0EA6 for 1800 s = 0x000708, repeated twice; 2.5 ul/hr = 9375 = 0x249F for 90 s.
            Assert.Equal(new byte[] { 2, 0x0E, 0xA6, 0x00, 0x07, 0x08, 2, 0xFF }, schedule.Skip(16).Take(8));
            Assert.Equal(new byte[] { 3, 0x24, 0x9F, 0x00, 0x00, 0x5A, 255, 0xFF }, schedule.Skip(24).Take(8));
            // Unused steps carry -1 values, which come out as zero pulse and duration.
            Assert.Equal(new byte[] { 16, 0, 0, 0, 0, 0, 0, 0xFF }, schedule.Skip(128).Take(8));
            Assert.All(schedule.Skip(136), b => Assert.Equal(0, b));
        }

        [Fact]
        public void LogRecordsDecodeStepsEndCodesAndTheBatteryFlag()
        {
            long t = UnixEpochTime.covertDateTimeToUxitEpoch(new DateTime(2024, 1, 1, 9, 0, 5));
            // Epoch time in bytes 0-3, an index byte, a four-byte start time, the step number and
            // a two-byte pulse (0x0EA6 = 3750).
            byte[] step = { (byte)(t >> 24), (byte)(t >> 16), (byte)(t >> 8), (byte)t, 0x85, 0xFF, 0x00, 0x00, 0x10, 2, 0x0E, 0xA6 };
            PumpHistory hist = new PumpHistory();
            bool stop = true, start = true;
            // stop and start come in true; a step record clears stop and leaves start set.
            Calc.calcLog2PumpHistory(ref hist, step, 1000, ref stop, ref start);
            Assert.False(stop);
            Assert.True(start);
            Assert.Equal(0xFF000010L, hist.Starttime);
            Assert.Equal(0x85, hist.Idx);
            Assert.Equal(3750, hist.Pulse);
            Assert.Equal(new DateTime(2024, 1, 1, 9, 0, 5), DateTime.Parse(hist.TimeStamp));
            // Neither text may hold a comma, since both end up in cells of the comma-separated
            // report.
            Assert.DoesNotContain(",", hist.TimeStamp + hist.LogMessage);
            Assert.Equal("Step 1 1.00ul/hr BatteryLow", hist.LogMessage);   // protocol step 1 is sent as step 2

            byte[] end = (byte[])step.Clone();
            // An index of 6 with all four start-time bytes at 0xFF is the end code. It sets stop,
            // and the message loses the BatteryLow that index 0x85 brought.
            end[4] = 0x06; end[5] = end[6] = end[7] = end[8] = 0xFF;
            Calc.calcLog2PumpHistory(ref hist, end, 1000, ref stop, ref start);
            Assert.True(stop);
            Assert.Equal(0xFFFFFFFFL, hist.Starttime);
            Assert.Equal(6, hist.Idx);
            Assert.DoesNotContain("BatteryLow", hist.LogMessage);

            step[4] = 0x07; step[9] = 1;                                       // the fixed lead-in step
            Calc.calcLog2PumpHistory(ref hist, step, 1000, ref stop, ref start);
            Assert.Equal("Start", hist.LogMessage);
        }
    }
}
