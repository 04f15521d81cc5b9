/*
 * Tries out number formatting in a console program. Main prints the bytes 1 and 0, then writes the
 * value 1 as eight zero-padded binary digits and prints its lowest bits. The static helpers handle
 * other conversions: binary digits, text in base 2, 8, 10 or 16, elapsed seconds between two
 * times, bytes as reversed hex, a decimal packed into BCD, and an eight-digit code built from a
 * baud rate and a point count. Main calls none of them, and they keep no shared state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.IO.Ports;

namespace ConsoleApplication1
{
    class Program
    {
        /// <summary>
        /// Pairs a socket with a fixed 256-byte array and a StringBuilder.
        /// </summary>
        public class StateObject
        {
            public const int BufferSize = 256;

            public Socket workSocket = null;
            public byte[] buffer = new byte[BufferSize];
            public StringBuilder sb = new StringBuilder();
        }
        enum Mtype
        {
            Close = 0,
            Open = 1,
            Error = -1,
            None = 2
        }
        static void Main(string[] args)
        {
            byte a = 1;
            byte b = 0;

           
            Console.WriteLine(a);

            Console.WriteLine(a.ToString());
            Console.WriteLine(b);
            Console.WriteLine(b.ToString());
            Console.WriteLine("--------------------------");
    
            // Convert.ToString(1, 2) yields the single digit "1".
            char[] bits = Convert.ToString(1, 2).ToCharArray();

            // Both branches evaluate to 8, so the width is 8 whatever the digit count.
            int width = bits.Length != 8 ? 8 : bits.Length;
            char[] padded = new char[width];
            // Copying to index width minus length right-aligns the digits. The slots to their left
            // stay '\0', and the loop turns them into '0', so "00000001" is printed one character
            // per line.
            bits.CopyTo(padded, padded.Length - bits.Length);
            for (int u = 0; u < padded.Length; u++)
            {

                if (padded[u].Equals('\0'))
                {
                    padded[u] = Convert.ToChar("0");
                }
                Console.WriteLine(padded[u]);
            }
            if (padded.Length > 0)
            {  
                string bit0 = string.Empty;
                string bit1 = string.Empty;
                string bit2 = string.Empty;
                // Digits are read from the right, least significant bit first. Three reads need at
                // least three slots, which the fixed width of 8 provides.
                bit0 = padded[padded.Length - 1].ToString();
                bit1 = padded[padded.Length - 2].ToString();
                bit2 = padded[padded.Length - 3].ToString();
                Console.WriteLine("--------------------------");
                // With "00000001", bit0 is "1" and bit1 is "0", so this prints "10", lowest bit
                // first, and bit2 then prints "0".
                Console.WriteLine(bit0 + bit1);
                Console.WriteLine("--------------------------");
                Console.WriteLine(bit2);
                Console.WriteLine("--------------------------");
            }
            Console.ReadLine();
        }
        public static string Int32ToString(int value, int toBase)
        {
            string retVal = string.Empty;
            ArrayList dit = new ArrayList();
            do
            {
                
                // Each pass records the lowest bit and halves value, so digits collect least
                // significant first. For example, 6 gives "0", "1", "1", and the do-while gives 0
                // the single digit "0".
                if (value % 2 == 0)
                {
                    dit.Add("0");
                    value /= 2;
                }
                else
                {
                    dit.Add("1");
                    value /= 2;
                }
            } while (value > 0);
            // This adds just one "0" when there are fewer than nine digits; it does not pad to a
            // fixed count.
            if (dit.Count < 9)
            {
                dit.Add("0");
            }
            
            return retVal;
        }
        /// <summary> 这是进制转换通用方法 </summary>
        /// <param name="number">要转换的数</param>
        /// <param name="toBase">要转换的进制</param>
        /// <returns></returns>
        public string DataTransfer(int number, int toBase)
        {
            string retVal = string.Empty;
            // Convert.ToString gives lowercase hex, and for negative numbers in bases 2, 8 and 16
            // it gives two's complement digits. For example, (255, 16) gives "ff" and (-1, 16)
            // gives "ffffffff". Any other base yields the text "Error".
            switch (toBase)
            {
                case 2:
                    retVal = Convert.ToString(number, 2);//二进制
                    break;
                case 8:
                    retVal = Convert.ToString(number, 8);//八进制
                    break;
                case 10:
                    retVal = Convert.ToString(number, 10);//十进制
                    break;
                case 16:
                    retVal = Convert.ToString(number, 16);  //十六进制
                    break;
                default:
                    retVal = "Error";
                    break;
            }
            return retVal;
        }

        public static string DateDiff(DateTime starttime, DateTime endtime)
        {
            //只需要使用ticks属性就行
            TimeSpan start = new TimeSpan(starttime.Ticks);
            TimeSpan end = new TimeSpan(endtime.Ticks);
            // Duration makes the span non-negative, so the argument order does not matter. A gap
            // of 90.456 seconds becomes "90.46秒", formatted with the current culture's decimal
            // separator.
            TimeSpan diff = start.Subtract(end).Duration();
            return Math.Round(diff.TotalSeconds, 2).ToString() + "秒";
        }
        public static string HexStr(byte[] data)
        {
            StringBuilder sb = new StringBuilder();
            if (data.Length > 0)
            {
                // Walking from the last byte to the first reverses the byte order, so {0x01, 0xAB}
                // gives "ab01", two lowercase hex digits per byte. An empty array gives "".
                for (int i = data.Length - 1; i >= 0; i--)
                {
                    sb.AppendFormat("{0:x2}", data[i]);
                }
            }
            return sb.ToString();
        }
        public static byte dectobcd(int dec)
        {
            byte bcd = 0;
            // Repeated subtraction counts the tens into bcd and leaves the units in dec, and the
            // shift then puts the tens in the high nibble. For example, 42 gives 0x42. A negative
            // input skips the loop, and Convert.ToByte then throws OverflowException.
            while (dec >= 10)
            {
                dec = dec - 10;
                bcd += 1;
            }
            bcd = (byte)(bcd << 4);
            bcd |= Convert.ToByte(dec);
            return bcd;
        }

        public static string CalcFpsPoint(string bps, string cpoint)
        {
            string tcgr, bbitstr, ebitstr;
            tcgr = bbitstr = ebitstr = string.Empty;
            // Maps baud-rate text to a four-bit code string.
            Dictionary<string, string> m300ljbbUint = new Dictionary<string, string>();
            m300ljbbUint.Add("600", "0001");
            m300ljbbUint.Add("1200", "0010");
            m300ljbbUint.Add("2400", "0011");
            m300ljbbUint.Add("4800", "0100");
            m300ljbbUint.Add("7200", "0101");
            m300ljbbUint.Add("9600", "0110");
            m300ljbbUint.Add("19200", "0111");
            // First throws InvalidOperationException when bps or cpoint is not one of the listed codes.
            bbitstr = m300ljbbUint.First(m => m.Key == bps).Value == null ? "" : m300ljbbUint.First(m => m.Key == bps).Value;
            // Maps point counts "1" to "4" to their four-bit binary form.
            Dictionary<string, string> m300ljbbzhiUint = new Dictionary<string, string>();
            m300ljbbzhiUint.Add("1", "0001");
            m300ljbbzhiUint.Add("2", "0010");
            m300ljbbzhiUint.Add("3", "0011");
            m300ljbbzhiUint.Add("4", "0100");
            ebitstr = m300ljbbzhiUint.First(m => m.Key == cpoint).Value == null ? "" : m300ljbbzhiUint.First(m => m.Key == cpoint).Value;
            // The rate code is followed by the point code, e.g. "9600" and "2" give "01100010".
            tcgr = bbitstr + ebitstr;
            return tcgr;
        }
    }
}
