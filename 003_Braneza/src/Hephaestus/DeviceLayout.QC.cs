using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;

using Braneza.Hephaestus.Data;
using Braneza.Hephaestus.Misc;

namespace Hephaestus
{
    internal static partial class DeviceLayout
    {
        /// <summary>
        /// The columns of a QC record after its ID, in the order of the reader UpdateOptions
        /// (DeviceLayout.QCRecords): Date, the forty T/D pairs, QRCode, Expiration, FactoryID, NeuX, NeuY.
        /// </summary>
        static List<string> QCColumns(QC qc)
        {
            List<string> columns = new List<string> { qc.DbField(q => q.Date) };

            for (int index = 0; index < 40; index++)
            {
                columns.Add("T" + index.ToString());
                columns.Add("D" + index.ToString());
            }

            columns.Add(qc.DbField(q => q.QRCode));
            columns.Add(qc.DbField(q => q.Expiration));
            columns.Add(qc.DbField(q => q.FactoryID));
            columns.Add(qc.DbField(q => q.NeuX));
            columns.Add(qc.DbField(q => q.NeuY));

            return columns;
        }

        /// <summary>
        /// Adds the QC record's values as parameters named after the columns.
        /// </summary>
        static void AddQCParameters(SqlCeCommand command, QC qc, List<string> columns)
        {
            foreach (string column in columns)
            {
                if (column == qc.DbField(q => q.Date))
                    command.Parameters.Add(new SqlCeParameter("@" + column, SqlDbType.DateTime) { Value = qc.Date });
                else if (column == qc.DbField(q => q.Expiration))
                    command.Parameters.Add(new SqlCeParameter("@" + column, SqlDbType.DateTime) { Value = qc.Expiration });
                else if (column == qc.DbField(q => q.QRCode))
                    command.Parameters.Add(new SqlCeParameter("@" + column, SqlDbType.NVarChar) { Value = (object)qc.QRCode ?? DBNull.Value });
                else if (column == qc.DbField(q => q.FactoryID))
                    command.Parameters.Add(new SqlCeParameter("@" + column, SqlDbType.NVarChar) { Value = (object)qc.FactoryID ?? DBNull.Value });
                else if (column == qc.DbField(q => q.NeuX))
                    command.Parameters.Add(new SqlCeParameter("@" + column, SqlDbType.Int) { Value = qc.NeuX });
                else if (column == qc.DbField(q => q.NeuY))
                    command.Parameters.Add(new SqlCeParameter("@" + column, SqlDbType.Int) { Value = qc.NeuY });
                else
                    command.Parameters.Add(new SqlCeParameter("@" + column, SqlDbType.Real) { Value = (float)(double)typeof(QC).GetProperty(column).GetValue(qc, null) });
            }
        }

        /// <summary>
        /// Inserts the QC record into QCTable and returns it with its new ID. The insert of
        /// DeviceLayout.QCInsert ReduceXmlFile takes its statement and parameter names from about 90
        /// members of Resources that are not in the repository, so this one is written here
        /// (QCs.Save calls it).
        /// </summary>
        internal static QC InsertQC(QC qc)
        {
            if (qc == null)
                throw new Exception("The QC record must not be null.");

            List<string> columns = QCColumns(qc);

            qc.ID = OnConnection("Error inserting the QC record.", () => InsertRow("QCTable", columns, command => AddQCParameters(command, qc, columns)));

            return qc;
        }

        /// <summary>
        /// Updates the stored row of the QC record's ID in QCTable; true when a row was changed.
        /// No version of the code holds this update (QCs.Modify calls it).
        /// </summary>
        internal static bool UpdateQC(QC qc)
        {
            if (qc == null)
                throw new Exception("The QC record must not be null.");

            List<string> columns = QCColumns(qc);

            return OnConnection("Error updating the QC record.", () => UpdateRow("QCTable", columns, qc.DbField(q => q.ID), qc.ID, command => AddQCParameters(command, qc, columns)));
        }
    }
}
