// Stand-in devices for the two configurators. Not part of the programs.
using System;

namespace DeviceStandIn
{
    static class Program
    {
        /// <summary>
        /// DeviceStandIn a11013 &lt;device end of the pty pair&gt;
        /// </summary>
        static int Main(string[] args)
        {
            if (args.Length != 2 || args[0] != "a11013")
            {
                Console.Error.WriteLine("usage: DeviceStandIn a11013 <port>");
                return 2;
            }
            var device = new MotorControllerDevice(args[1]);
            Console.WriteLine("{0} stand-in on {1}", args[0], args[1]);
            device.Run();
            return 0;
        }
    }
}
