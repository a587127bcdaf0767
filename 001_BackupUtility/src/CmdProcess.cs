/*
 * Runs a command through the interpreter named by the ComSpec environment variable, with no window
 * and output redirected, and returns true once it has started without an exception.
 */
using System;
using System.Diagnostics;   // needed for Process class

namespace BackupUtility
{
    public class CmdProcess
    {
        public bool RunProcess(string Arguments, bool useWaitForExit)
        {
            bool result = false;

            try 
            {
            using (Process p = new Process())
            {
                p.StartInfo.FileName = Environment.GetEnvironmentVariable("ComSpec");
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardInput = false;
                p.StartInfo.CreateNoWindow = true;

                p.StartInfo.Arguments = Arguments;
                p.Start();

                if (useWaitForExit == true)
                {
                    // Output is read to the end before waiting, so the child cannot stall on a
                    // full pipe. The exit code is never checked, so true does not mean the command
                    // succeeded.
                    p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                }
                p.Close();
                result = true;
            }
            }
            catch (System.ComponentModel.Win32Exception) 
            {
                result = false;
            }
            catch (System.Exception) 
            {
                result = false; 
            }
        return result;
        }
    }
}
