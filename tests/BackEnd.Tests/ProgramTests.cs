/*
 * Tests ConsoleApplication1.Program by running its non-public static Main with redirected console
 * streams and comparing the printed lines. The other tests check its number, time, hex, BCD and
 * point-code helpers against worked values.
 */
using System;
using System.IO;
using System.Reflection;
using ConsoleApplication1;
using Xunit;

namespace BackEnd.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void MainPrintsTheBitLayoutAndWaitsForALine()
        {
            // The real streams are saved so that finally restores them even if Main throws, and
            // later tests do not write into this StringWriter.
            TextReader oldIn = Console.In;
            TextWriter oldOut = Console.Out;
            StringWriter output = new StringWriter();
            try
            {
                // One newline is enough input for Main's wait for a line to end, so the call
                // returns.
                Console.SetIn(new StringReader(Environment.NewLine));
                Console.SetOut(output);
                // Main is non-public, so it is reached by reflection with an empty argument array.
                typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Console.SetIn(oldIn);
                Console.SetOut(oldOut);
            }
            string dash = "--------------------------";
            string[] expected =
            {
                "1", "1", "0", "0", dash,
                "0", "0", "0", "0", "0", "0", "0", "1", dash,
                "10", dash, "0", dash
            };
            // RemoveEmptyEntries drops blank lines and the trailing newline, so only printed
            // values are compared.
            Assert.Equal(expected, output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
        }

        [Fact]
        public void DataTransferConvertsToTheFourBasesAndElseGivesError()
        {
            Program program = new Program();
            Assert.Equal("1010", program.DataTransfer(10, 2));
            Assert.Equal("12", program.DataTransfer(10, 8));
            Assert.Equal("10", program.DataTransfer(10, 10));
            Assert.Equal("a", program.DataTransfer(10, 16));
            // Negative input is expected as its 32-bit two's complement, so -1 gives ffffffff.
            Assert.Equal("ffffffff", program.DataTransfer(-1, 16));
            // Any base other than 2, 8, 10 or 16 is expected to give "Error".
            Assert.Equal("Error", program.DataTransfer(10, 3));
        }

        [Fact]
        public void DateDiffGivesRoundedSecondsWhicheverComesFirst()
        {
            DateTime start = new DateTime(2020, 1, 1, 0, 0, 0);
            // 12345670 ticks are 1.234567 seconds, expected rounded to 1.23; ToString keeps the
            // current culture's decimal separator.
            DateTime end = start.AddTicks(12345670);
            string expected = 1.23.ToString() + "秒";
            Assert.Equal(expected, Program.DateDiff(start, end));
            Assert.Equal(expected, Program.DateDiff(end, start));
        }

        [Fact]
        public void HexStrWritesBytesLastToFirstInLowercase()
        {
            // The bytes 0x12 and 0xAB are written last first, giving "ab12".
            Assert.Equal("ab12", Program.HexStr(new byte[] { 0x12, 0xAB }));
            Assert.Equal("", Program.HexStr(new byte[0]));
        }

        [Fact]
        public void DectobcdPutsTensInTheHighNibbleAndRefusesNegatives()
        {
            // For 45, the tens digit 4 goes in the high nibble and the units digit 5 in the low
            // nibble, giving 0x45.
            Assert.Equal(0x45, Program.dectobcd(45));
            Assert.Throws<OverflowException>(() => Program.dectobcd(-1));
        }

        [Fact]
        public void CalcFpsPointJoinsRateCodeAndPointCode()
        {
            // The last four bits are the point in binary, so point 2 gives 0010 and point 4 gives
            // 0100, and the first four bits depend on the rate.
            Assert.Equal("01100010", Program.CalcFpsPoint("9600", "2"));
            Assert.Equal("00100100", Program.CalcFpsPoint("1200", "4"));
            Assert.Throws<InvalidOperationException>(() => Program.CalcFpsPoint("300", "1"));
        }
    }
}
