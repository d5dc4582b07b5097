// Stand-in for Agilent's MassHunter data access library, which no registry serves.
// Its data file is a folder whose AcqData/scans.txt holds one scan a line, the scan's time in seconds first.
namespace Agilent.MassSpectrometry.DataAnalysis
{
    using System;
    using System.IO;
    using System.Linq;

    public interface IFileSplitter
    {
        bool OpenMultiInjectionFile(string path);
        double GetAcqEndTimeInSec();
        void GenerateSingleInjectionFile(double startInSec, double endInSec, string outputPath, string sampleInfoPath,
            double bufferInSec, bool flag, string instrumentHostName, bool extOutputFlag);
        void CloseMultiInjectionFile();
    }

    public class FileSplitter : IFileSplitter
    {
        private string[] scans;

        public static IFileSplitter GetSplitter(string path)
        {
            return new FileSplitter();
        }

        private static double Time(string scan)
        {
            return Convert.ToDouble(scan.Split(' ')[0]);
        }

        public bool OpenMultiInjectionFile(string path)
        {
            if (!Directory.Exists(path))
            {
                return false;
            }
            scans = File.ReadAllLines(Path.Combine(path, "AcqData", "scans.txt"));
            return true;
        }

        public double GetAcqEndTimeInSec()
        {
            return scans.Max(Time);
        }

        public void GenerateSingleInjectionFile(double startInSec, double endInSec, string outputPath, string sampleInfoPath,
            double bufferInSec, bool flag, string instrumentHostName, bool extOutputFlag)
        {
            string acqData = Path.Combine(outputPath, "AcqData");
            Directory.CreateDirectory(acqData);
            File.WriteAllLines(Path.Combine(acqData, "scans.txt"),
                scans.Where(scan => Time(scan) >= startInSec - bufferInSec && Time(scan) <= endInSec + bufferInSec));
            File.Copy(sampleInfoPath.Replace('\\', Path.DirectorySeparatorChar), Path.Combine(acqData, "sample_info.xml"), true);
        }

        public void CloseMultiInjectionFile()
        {
            scans = null;
        }
    }
}
