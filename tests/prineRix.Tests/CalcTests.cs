using System;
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
            Assert.Equal(10000M, Calc.convertFlowRate2Dose(50M, 25M, Calc.convertConcentrationUnit(5M, ConcentrationUnitType.mg_ml, ConcentrationUnitType.ug_ml)));
        }
    }
}
