/*
 * Reads garlenia's PostgreSQL tables through Npgsql: the specs sorted by name, and the fill lines
 * of one fiche type in a date range, each row turned into the model classes. Spec maps the shared
 * leading columns of both queries, and Read runs each query on its own new connection. The
 * connection string is static and settable, and is read once from the config's garlenia entry.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using Npgsql;
using RalreMex.Data.Model.Model;

namespace RalreMex.Common
{
    public class garleniaRepository
    {
        /// <summary>
        /// Public and writable, so the whole process, tests included, can point every later query
        /// elsewhere; a missing garlenia entry throws when the class is initialized.
        /// </summary>
        public static string ConnectionString = ConfigurationManager.ConnectionStrings["garlenia"].ConnectionString;

        public List<MAINSTOCK_SPEC> GetMainStokSPEC()
        {
            var list = new List<MAINSTOCK_SPEC>();
            using (var r = Read("SELECT ID, SPEC, KINDID FROM MAINSTOCK_SPEC ORDER BY SPEC"))
                while (r.Read())
                    list.Add(Spec(r));
            return list;
        }

        /// <summary>
        /// The lines of the fiches of type trcode dated dt1 to dt2 (days, both included), of fis
        /// alone when it is set.
        /// </summary>
        public List<FICHELINES> GetFillReport(int trcode, DateTime dt1, DateTime dt2, FICHES fis)
        {
            var list = new List<FICHELINES>();
            // The parameters are cut to their day, so a dt1 of 10 Jan 12:00 still keeps a fiche of
            // 10 Jan; with fis null, @fis::int IS NULL lets every fiche pass, otherwise only that
            // ID. Rows come by fiche date, then by line ID.
            using (var r = Read("SELECT S.ID, S.SPEC, S.KINDID, B.BARCODE, F.DATE_ FROM FICHELINES L JOIN FICHES F ON F.ID = L.FICHEID " +
                "JOIN BARCODESTOCK B ON B.ID = L.STOCKID JOIN MAINSTOCK_SPEC S ON S.ID = B.SPECID " +
                "WHERE F.TRCODE = @trcode AND F.DATE_ BETWEEN @dt1::date AND @dt2::date AND (@fis::int IS NULL OR F.ID = @fis) ORDER BY F.DATE_, L.ID",
                new NpgsqlParameter("trcode", trcode), new NpgsqlParameter("dt1", dt1), new NpgsqlParameter("dt2", dt2),
                new NpgsqlParameter("fis", (object)fis?.ID ?? DBNull.Value)))
                while (r.Read())
                    list.Add(new FICHELINES { DATE_ = r.GetDateTime(4), BARCODESTOCK = new BARCODESTOCK { BARCODE = r.GetString(3), MAINSTOCK_SPEC = Spec(r) } });
            return list;
        }

        /// <summary>
        /// Reads columns 0 to 2 as ID, SPEC and KINDID, so every query using it must select these
        /// first, in that order; a NULL in any of them throws.
        /// </summary>
        private static MAINSTOCK_SPEC Spec(IDataRecord r)
        {
            return new MAINSTOCK_SPEC { ID = r.GetInt32(0), SPEC = r.GetString(1), KINDID = r.GetInt32(2) };
        }

        private static NpgsqlDataReader Read(string sql, params NpgsqlParameter[] parameters)
        {
            var con = new NpgsqlConnection(ConnectionString);
            con.Open();
            var cmd = new NpgsqlCommand(sql, con);
            cmd.Parameters.AddRange(parameters);
            // CloseConnection ties the connection to the reader, so callers must dispose the
            // reader, as both queries do with using, and read every row before that.
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }
    }
}
