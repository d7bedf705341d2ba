/*
 * Hands out per-query diagnostic objects, each stamped with a sequence number and caller-supplied
 * text. Numbering starts at the process id times 10000, so each process counts up from its own
 * block.
 */
using System;
using System.Diagnostics;
using Logger;
using StorageExplorerServer.Cmdlets;

namespace StorageExplorerServer.Diagnostics
{
   class SQLDiagnostics : IDisposable
   {
      /// <summary>
      /// For example, process 42 starts counting at 420000.
      /// </summary>
      private static ulong globalQueryNumber = (ulong)Process.GetCurrentProcess().Id * 10000;
      private static readonly ILogger Logger = EnvironmentSettings.ServerLogger;
      private string metaInformation;
      private ulong queryNumber;
      Stopwatch stopwatch;

      private SQLDiagnostics()
      {
      }


      public static SQLDiagnostics Start(string info)
      {
         // Takes the current shared value and then increments it, so successive calls get 420000,
         // 420001 and so on.
         ulong qnumber = globalQueryNumber++;

         SQLDiagnostics diag = new SQLDiagnostics()
         {
            queryNumber = qnumber, metaInformation = info
         };

         return diag;
      }

      public void Dispose()
      {
      }
   }
}
