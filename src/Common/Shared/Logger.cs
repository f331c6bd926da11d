/*
 * Appends an exception with the local time to log.txt in the application's base folder, a file
 * logOperator also writes.
 */
using System;
using System.IO;

namespace RalreMex.Common.Shared
{
    public static class Logger
    {
        public static readonly string FileName = AppDomain.CurrentDomain.BaseDirectory + "log.txt";

        public static void AddLog(Exception ex)
        {
            File.AppendAllText(FileName, DateTime.Now + " " + ex + Environment.NewLine);
        }
    }
}
