// Stand-in for PANDAcmd.exe, the PANDA quantification engine, which is not in this source.
// It reads the config file that PANDA writes, prints the modes and experiments it was given and a
// progress line after each experiment, waiting about a second for each; it quantifies nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace PANDAcmd
{
    static class Program
    {
        static int Main(string[] args)
        {
            List<string[]> experiments = new List<string[]>();
            try
            {
                bool isExperimentLine = false;
                foreach (string line in File.ReadAllLines(args[0]))
                {
                    if (isExperimentLine && line.Length > 0)
                    {
                        experiments.Add(line.Split('\t'));
                    }
                    else if (line == "---Experiment ID---")
                    {
                        isExperimentLine = true;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Cannot read the config file: " + e.Message);
                return 1;
            }

            Console.WriteLine("Label mode: " + (args[1] == "-f" ? "label free" : "labeled"));
            Console.WriteLine("Thread mode: " + (args[2] == "-s" ? "serial" : "parallel"));
            foreach (string[] experiment in experiments)
            {
                Console.WriteLine(string.Format("Experiment {0}: raw file {1}, peptide list {2}", experiment[0], experiment[1], experiment[2]));
            }
            for (int i = 0; i < experiments.Count; i++)
            {
                Thread.Sleep(1000);
                Console.WriteLine(string.Format("{0}/{1}", i + 1, experiments.Count));
            }
            return 0;
        }
    }
}
