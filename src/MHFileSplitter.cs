/*
 * Given one argument, prints the acquisition end time in seconds of a multi-injection data file;
 * given seven, writes a time window of that file to a single-injection output.
 */
namespace MHFileSplitter
{
    using System;
    using Agilent.MassSpectrometry.DataAnalysis;

    internal class Program
    {
        private static void Main(string[] args)
        {
            IFileSplitter mHFileSplitter = FileSplitter.GetSplitter(args[0]);
            // Any argument count other than one or seven does nothing and prints nothing.
            if (args.Length == 1)
            {
                try
                {
                    if (!mHFileSplitter.OpenMultiInjectionFile(args[0]))
                    {
                        Console.WriteLine("MHFileSplitter.exe: error opening " + args[0]);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("MHFileSplitter.exe: " + ex.Message);
                    return;
                }
                Console.WriteLine(mHFileSplitter.GetAcqEndTimeInSec().ToString());
                mHFileSplitter.CloseMultiInjectionFile();
            }
            else if (args.Length == 7)
            {
                string sampleInfoPath = args[0] + "\\AcqData\\sample_info.xml";
                string outputPath = args[1];
                double startInSec = Convert.ToDouble(args[2]);
                double endInSec = Convert.ToDouble(args[3]);
                double bufferInSec = Convert.ToDouble(args[4]);
                // Any value except the exact string "0" sets the flag, including "false".
                bool flag = args[5] != "0";
                string instrumentHostName = args[6];
                bool extOutputFlag = false;
                try
                {
                    if (!mHFileSplitter.OpenMultiInjectionFile(args[0]))
                    {
                        Console.WriteLine("MHFileSplitter.exe: error opening " + args[0]);
                        return;
                    }
                    mHFileSplitter.GenerateSingleInjectionFile(startInSec, endInSec, outputPath, sampleInfoPath,
                        bufferInSec, flag, instrumentHostName, extOutputFlag);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("MHFileSplitter.exe: " + ex.Message);
                }
                // Close runs even after a failed generate call because this catch does not return;
                // a failed open returns early instead.
                mHFileSplitter.CloseMultiInjectionFile();
            }
        }
    }
}
