/*
 * Takes a port, a cell number and a millivolt delta, calls CalibrateCell and SetLastModule on a
 * calibration service, then listens on the same port with a monitoring service until that cell
 * raises CellStateChanged. Exit code 2 means wrong arguments, 0 a report within ten seconds, 1
 * none.
 */
using System;
using System.Threading;
using MelviDor.A1103.Engine;

namespace CellCalibration
{
    /// <summary>
    /// Example: shifts one cell's reading by a delta, marks this module as the last one, then
    /// shows the cell's next report.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: CellCalibration <port> <cell number from 0> <delta, mV>");
                return 2;
            }
            byte cellNo = byte.Parse(args[1]);
            short delta = short.Parse(args[2]);

            // The calibration service is disposed before the monitor is created on the same port
            // name.
            using (var calibration = new CellCalibrationService(args[0]))
            {
                calibration.CalibrateCell(cellNo, delta);
                calibration.SetLastModule();
            }
            Console.WriteLine("Cell {0} shifted by {1} mV, module marked as the last one.", cellNo, delta);

            var reported = new ManualResetEventSlim();
            var monitor = new BatteryBallansingSystemService(args[0]);
            monitor.CellStateChanged += cell =>
            {
                // IsSet keeps later reports of the same cell from printing again.
                if (cell.No == cellNo && !reported.IsSet)
                {
                    Console.WriteLine("Cell {0} now reads {1} mV.", cell.No, cell.Voltage);
                    reported.Set();
                }
            };
            return reported.Wait(TimeSpan.FromSeconds(10)) ? 0 : 1;
        }
    }
}
