// The device runner (stand-in of a phone): starts the app given as the first argument and reads one command
// a line from standard input; see Phone.Run for the commands.
using System;

namespace Device
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: Device.exe APP.dll   (then commands on standard input: screen, tap ID [N], type ID TEXT, item LISTID POS, back, dialog positive|negative|neutral, gps LAT LNG, marker TITLE, quit)");
                return 2;
            }
            var phone = Phone.Start(args[0]);
            Console.WriteLine(phone.TakeOutput());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim() == "quit")
                    break;
                Console.WriteLine(phone.Run(line));
            }
            return phone.Crash == null ? 0 : 1;
        }
    }
}
