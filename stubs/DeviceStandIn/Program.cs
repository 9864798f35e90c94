// Stand-in devices for the two configurators. Not part of the programs.
using System;

namespace DeviceStandIn
{
    static class Program
    {
        /// <summary>
        /// DeviceStandIn a11013|a1103 &lt;device end of the pty pair&gt;
        /// </summary>
        static int Main(string[] args)
        {
            if (args.Length != 2 || (args[0] != "a11013" && args[0] != "a1103"))
            {
                Console.Error.WriteLine("usage: DeviceStandIn a11013|a1103 <port>");
                return 2;
            }
            Action run = args[0] == "a11013" ? (Action)new MotorControllerDevice(args[1]).Run : new BmsDevice(args[1]).Run;
            // Printed once the port is open.
            Console.WriteLine("{0} stand-in on {1}", args[0], args[1]);
            run();
            return 0;
        }
    }
}
