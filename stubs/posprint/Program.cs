// Stand-in for posprint.exe, the receipt-printer program that cannot be had here. CUSTPOS writes the
// order to print.ini and starts posprint.exe in its own folder; this stand-in reads print.ini from
// its working directory and prints the receipt as text on standard output instead of a printer.
// print.ini lines: date, item names "A^B^", food amount, [pay: 현금/카드/선결제, may be missing],
// phone, address, memo, store name, item amounts "5000^3000^".
using System;
using System.IO;
using System.Text;

namespace posprint
{
    public static class Program
    {
        public static int Main()
        {
            if (!File.Exists("print.ini"))
            {
                Console.Error.WriteLine("print.ini not found");
                return 1;
            }
            string[] lines = File.ReadAllLines("print.ini", Encoding.Default);
            // Without a pay line the file has 8 lines and every line after the amount moves up.
            int p = lines.Length >= 9 ? 1 : 0;
            string[] names = lines[1].Split('^');
            string[] amounts = lines[7 + p].Split('^');
            Console.WriteLine(lines[6 + p]);
            Console.WriteLine(lines[0]);
            Console.WriteLine("------------------------------------------");
            for (int i = 0; i < names.Length; i++)
            {
                if (names[i] != "")
                {
                    Console.WriteLine(names[i].PadRight(30) + (i < amounts.Length ? amounts[i] : ""));
                }
            }
            Console.WriteLine("------------------------------------------");
            Console.WriteLine("합계".PadRight(30) + lines[2]);
            if (p == 1)
            {
                Console.WriteLine("결제".PadRight(30) + lines[3]);
            }
            Console.WriteLine("전화 " + lines[3 + p]);
            Console.WriteLine("주소 " + lines[4 + p]);
            Console.WriteLine("요청 " + lines[5 + p]);
            return 0;
        }
    }
}
