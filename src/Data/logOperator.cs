/*
 * Appends one line of local time, form, method, type and message to the same log file that Logger
 * writes.
 */
using System;
using System.IO;
using RalreMex.Common.Shared;

namespace RalreMex.Data.Model
{
    public class logOperator
    {
        public void DataErors(string message, string method, string type, string form)
        {
            File.AppendAllText(Logger.FileName, $"{DateTime.Now} {form} {method} {type} {message}{Environment.NewLine}");
        }
    }
}
