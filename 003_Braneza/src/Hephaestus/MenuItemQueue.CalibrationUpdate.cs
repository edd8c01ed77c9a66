namespace Hephaestus {
  using Braneza.Hephaestus.Data;
  using Braneza.Hephaestus.Misc;
  using System;
  using System.Data;
  using System.Data.SqlServerCe;
  using System.Linq.Expressions;
  internal static partial class MenuItemQueue {
    /// <summary>
    /// Saves every field of the calibration record being edited and returns true when the update
    /// touched at least one row; it never inserts a row.
    /// </summary>
    public static bool EnableSelection(Braneza.Hephaestus.Data.Calibration activeVariable) {
      bool flag = false;
      // This compares references, so only the very object held in PackageLayout.activeVariable is
      // accepted; a separate copy with identical values still throws. The check runs before the
      // lock, so a rejected call never touches the database.
      if (activeVariable != PackageLayout.activeVariable) {
        throw new Exception("UpdateCalibration: Argument does not equal the object currently being updated");
      }
      // Every use of the shared connection is serialized on currentSession, so ReduceDisk, the
      // transaction and the command all run while no other thread can use it.
      lock (currentSession) {
        // ReduceDisk is called under the lock and before the transaction starts, so it is not part
        // of the update's commit or rollback.
        ReduceDisk();
        using (SqlCeTransaction transaction = currentSession.BeginTransaction(System.Data.IsolationLevel.ReadCommitted)) {
          try {
            // Placeholder numbers are offset by one from coefficient numbers: @Value0 is Date and
            // @ValueN is C(N-1), so C14 binds to @Value15 and C39 to @Value40, giving 41
            // parameters in all. Column names come from DbField on each property, so the SQL
            // follows whatever column each property maps to. The row is picked by the record's own
            // ID written into the text.
            string[] textArray1 = new string[] { "UPDATE Calibration SET ", activeVariable.DbField<Calibration>(t => t.Date), "=@Value0, ", activeVariable.DbField<Calibration>(t => t.C0), "=@Value1, ", activeVariable.DbField<Calibration>(t => t.C1), "=@Value2, ", activeVariable.DbField<Calibration>(t => t.C2), "=@Value3, ", activeVariable.DbField<Calibration>(t => t.C3), "=@Value4, ", activeVariable.DbField<Calibration>(t => t.C4), "=@Value5, ", activeVariable.DbField<Calibration>(t => t.C5), "=@Value6, ", activeVariable.DbField<Calibration>(t => t.C6), "=@Value7, ",
                activeVariable.DbField<Calibration>(t => t.C7), "=@Value8, ", activeVariable.DbField<Calibration>(t => t.C8), "=@Value9, ", activeVariable.DbField<Calibration>(t => t.C9), "=@Value10, ", activeVariable.DbField<Calibration>(t => t.C10), "=@Value11, ", activeVariable.DbField<Calibration>(t => t.C11), "=@Value12, ", activeVariable.DbField<Calibration>(t => t.C12), "=@Value13, ", activeVariable.DbField<Calibration>(t => t.C13), "=@Value14, ", activeVariable.DbField<Calibration>(t => t.C14), "=@Value15, ",
                activeVariable.DbField<Calibration>(t => t.C15), "=@Value16, ", activeVariable.DbField<Calibration>(t => t.C16), "=@Value17, ", activeVariable.DbField<Calibration>(t => t.C17), "=@Value18, ", activeVariable.DbField<Calibration>(t => t.C18), "=@Value19, ", activeVariable.DbField<Calibration>(t => t.C19), "=@Value20, ", activeVariable.DbField<Calibration>(t => t.C20), "=@Value21, ", activeVariable.DbField<Calibration>(t => t.C21), "=@Value22, ", activeVariable.DbField<Calibration>(t => t.C22), "=@Value23, ",
                activeVariable.DbField<Calibration>(t => t.C23), "=@Value24, ", activeVariable.DbField<Calibration>(t => t.C24), "=@Value25, ", activeVariable.DbField<Calibration>(t => t.C25), "=@Value26, ", activeVariable.DbField<Calibration>(t => t.C26), "=@Value27, ", activeVariable.DbField<Calibration>(t => t.C27), "=@Value28, ", activeVariable.DbField<Calibration>(t => t.C28), "=@Value29, ", activeVariable.DbField<Calibration>(t => t.C29), "=@Value30, ", activeVariable.DbField<Calibration>(t => t.C30), "=@Value31, ",
                activeVariable.DbField<Calibration>(t => t.C31), "=@Value32, ", activeVariable.DbField<Calibration>(t => t.C32), "=@Value33, ", activeVariable.DbField<Calibration>(t => t.C33), "=@Value34, ", activeVariable.DbField<Calibration>(t => t.C34), "=@Value35, ", activeVariable.DbField<Calibration>(t => t.C35), "=@Value36, ", activeVariable.DbField<Calibration>(t => t.C36), "=@Value37, ", activeVariable.DbField<Calibration>(t => t.C37), "=@Value38, ", activeVariable.DbField<Calibration>(t => t.C38), "=@Value39, ",
                activeVariable.DbField<Calibration>(t => t.C39), "=@Value40 WHERE ", activeVariable.DbField<Calibration>(t => t.ID), "=", activeVariable.ID.ToString() };
            // The pieces alternate column name and placeholder text, so adding a coefficient means
            // adding both a pair here and a matching parameter below.
            string cmdText = string.Concat(textArray1);
            using (SqlCeCommand command = new SqlCeCommand(cmdText, currentSession)) {
              // The command has to be enlisted in the open transaction; the update then commits or
              // rolls back together with it.
              command.Transaction = transaction;
              // Each parameter name must match its placeholder in the SQL text exactly, and each
              // value comes from the property that the placeholder's column was built from.
              SqlCeParameter parameter3 = new SqlCeParameter("@Value0", SqlDbType.DateTime);
              parameter3.Value = activeVariable.Date;
              SqlCeParameter parameter = command.Parameters.Add(parameter3);
              // From here on, the parameter number is one more than the coefficient number it
              // carries.
              parameter3 = new SqlCeParameter("@Value1", SqlDbType.Float);
              parameter3.Value = activeVariable.C0;
              SqlCeParameter parameter2 = command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value2", SqlDbType.Float);
              parameter3.Value = activeVariable.C1;
              command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value3", SqlDbType.Float);
              parameter3.Value = activeVariable.C2;
              command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value4", SqlDbType.Float);
              parameter3.Value = activeVariable.C3;
              SqlCeParameter item = command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value5", SqlDbType.Float);
              parameter3.Value = activeVariable.C4;
              SqlCeParameter parameter5 = command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value6", SqlDbType.Float);
              parameter3.Value = activeVariable.C5;
              SqlCeParameter parameter6 = command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value7", SqlDbType.Float);
              parameter3.Value = activeVariable.C6;
              SqlCeParameter parameter7 = command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value8", SqlDbType.Float);
              parameter3.Value = activeVariable.C7;
              SqlCeParameter parameter8 = command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value9", SqlDbType.Float);
              parameter3.Value = activeVariable.C8;
              SqlCeParameter parameter9 = command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value10", SqlDbType.Float);
              parameter3.Value = activeVariable.C9;
              SqlCeParameter parameter10 = command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value11", SqlDbType.Float);
              parameter3.Value = activeVariable.C10;
              SqlCeParameter parameter11 = command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value12", SqlDbType.Float);
              parameter3.Value = activeVariable.C11;
              SqlCeParameter parameter12 = command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value13", SqlDbType.Float);
              parameter3.Value = activeVariable.C12;
              command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value14", SqlDbType.Float);
              parameter3.Value = activeVariable.C13;
              command.Parameters.Add(parameter3);
              // The declared type of this parameter differs from the neighbouring coefficients;
              // any change here must agree with the column type in the table.
              parameter3 = new SqlCeParameter("@Value15", SqlDbType.NVarChar);
              parameter3.Value = activeVariable.C14;
              SqlCeParameter parameter13 = command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value16", SqlDbType.Float);
              parameter3.Value = activeVariable.C15;
              SqlCeParameter parameter14 = command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value17", SqlDbType.Float);
              parameter3.Value = activeVariable.C16;
              SqlCeParameter parameter15 = command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value18", SqlDbType.Float);
              parameter3.Value = activeVariable.C17;
              SqlCeParameter parameter16 = command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value19", SqlDbType.Float);
              parameter3.Value = activeVariable.C18;
              SqlCeParameter parameter17 = command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value20", SqlDbType.Float);
              parameter3.Value = activeVariable.C19;
              SqlCeParameter parameter18 = command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value21", SqlDbType.Float);
              parameter3.Value = activeVariable.C20;
              SqlCeParameter parameter19 = command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value22", SqlDbType.Float);
              parameter3.Value = activeVariable.C21;
              SqlCeParameter parameter20 = command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value23", SqlDbType.Float);
              parameter3.Value = activeVariable.C22;
              SqlCeParameter parameter21 = command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value24", SqlDbType.Float);
              parameter3.Value = activeVariable.C23;
              SqlCeParameter parameter22 = command.Parameters.Add(parameter3);
              // This parameter is declared with the same type as @Value15, unlike its neighbours.
              parameter3 = new SqlCeParameter("@Value25", SqlDbType.NVarChar);
              parameter3.Value = activeVariable.C24;
              SqlCeParameter parameter23 = command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value26", SqlDbType.Float);
              parameter3.Value = activeVariable.C25;
              SqlCeParameter parameter24 = command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value27", SqlDbType.Float);
              parameter3.Value = activeVariable.C26;
              SqlCeParameter parameter25 = command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value28", SqlDbType.Float);
              parameter3.Value = activeVariable.C27;
              SqlCeParameter parameter26 = command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value29", SqlDbType.Float);
              parameter3.Value = activeVariable.C28;
              SqlCeParameter parameter27 = command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value30", SqlDbType.Float);
              parameter3.Value = activeVariable.C29;
              SqlCeParameter parameter28 = command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value31", SqlDbType.Float);
              parameter3.Value = activeVariable.C30;
              SqlCeParameter parameter29 = command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value32", SqlDbType.Float);
              parameter3.Value = activeVariable.C31;
              SqlCeParameter parameter30 = command.Parameters.Add(parameter3);
              // This parameter is declared with the same type as @Value15 and @Value25, unlike its
              // neighbours.
              parameter3 = new SqlCeParameter("@Value33", SqlDbType.NVarChar);
              parameter3.Value = activeVariable.C32;
              SqlCeParameter parameter31 = command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value34", SqlDbType.Float);
              parameter3.Value = activeVariable.C33;
              SqlCeParameter parameter32 = command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value35", SqlDbType.Float);
              parameter3.Value = activeVariable.C34;
              SqlCeParameter parameter33 = command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value36", SqlDbType.Float);
              parameter3.Value = activeVariable.C35;
              SqlCeParameter parameter34 = command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value37", SqlDbType.Float);
              parameter3.Value = activeVariable.C36;
              SqlCeParameter parameter35 = command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value38", SqlDbType.Float);
              parameter3.Value = activeVariable.C37;
              SqlCeParameter parameter36 = command.Parameters.Add(parameter3);
              parameter3 = new SqlCeParameter("@Value39", SqlDbType.Float);
              parameter3.Value = activeVariable.C38;
              SqlCeParameter parameter37 = command.Parameters.Add(parameter3);
              // The last placeholder, with no comma after it in the SQL text; a coefficient added
              // after this one needs the separator moved.
              parameter3 = new SqlCeParameter("@Value40", SqlDbType.Float);
              parameter3.Value = activeVariable.C39;
              SqlCeParameter parameter38 = command.Parameters.Add(parameter3);
              // When no row has this ID the count is zero, the result is false and no error is
              // raised; the commit below still runs.
              flag = command.ExecuteNonQuery() > 0;
              // Immediate mode writes the change to the database file before Commit returns, so
              // the data is on disk once the method reports success.
              transaction.Commit(System.Data.SqlServerCe.CommitMode.Immediate);
            }
          } catch (Exception exception) {
            // Any failure while building, running or committing is wrapped with this message and
            // the original as inner exception. The transaction is disposed without a commit, so
            // nothing from this call stays applied, and no result is returned.
            throw new DatabaseException("Update Calibration failed.", exception);
          }
        }
      }
      // False here means the statement ran but matched no row, which is different from a failure,
      // since failures always throw.
      return flag;
    }
  }
}
