/*
 * Keeps an external executable running as the service's payload: Start launches it unless a
 * process of that name already exists, and Stop kills each instance still alive. Both look
 * processes up by the same name, so they also find copies started outside the service.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace SrvcSyncMobile
{
    public class MyService
    {
        public void Start()
        {
            // Opened in append mode, relative to the current working directory, so each start adds
            // one line.
            StreamWriter sw = new StreamWriter("log.txt", true);
            sw.WriteLine("Start SyncMobileTELDEVIA - " + DateTime.Now.ToString());
            try
            {
                // Launch only when no process named SyraRel, the launched program, is found.
                if (!VerificaExecSyncMobileTELDEVIA())
                {
                    Process.Start(@"SyraRel.exe");
                }
            }
            catch (Exception ex)
            {
                // A launch failure is only logged; Start returns normally, so Topshelf treats the
                // service as started.
                sw.WriteLine("Erro - " + ex.ToString());
            }

            sw.Close();

        }

        public void Stop()
        {
            FinalizaExecSyncMobileTELDEVIA();
        }

        public static Boolean FinalizaExecSyncMobileTELDEVIA()
        {
            //Encerra processo 
            try
            {
                Boolean ativo = false;
                foreach (var process in Process.GetProcessesByName("SyraRel"))
                {
                    if (!process.HasExited)
                    {
                        ativo = true;
                        process.Kill();
                        Console.WriteLine("SyncMobile TELDEVIA encerrado!");
                    }
                }
                if (!ativo)
                {
                    Console.WriteLine("SyncMobileTELDEVIA não estava em execução!");
                    Console.WriteLine("Serviço SyncMobileTELDEVIA encerrado!");
                }
                // True even when nothing was running; false only when listing or killing a process
                // throws.
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static Boolean VerificaExecSyncMobileTELDEVIA()
        {
            Process[] procs = Process.GetProcessesByName("SyraRel");
            // Any match counts, even one that has already exited, unlike the HasExited check used
            // when stopping.
            if (procs.Length < 1) return false;
            else return true;
        }

    }
}
