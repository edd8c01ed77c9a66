using System;
using System.Linq;
using System.Linq.Expressions;
using Braneza.Hephaestus.Data;
using System.Data;
using Braneza.Hephaestus.Misc;
using Athena;
using HLog;
using System.Data.SqlServerCe;
using Hephaestus.Transaction;

namespace Hephaestus
{
    static partial class DeviceLayout
    {
        /// <summary>
        /// Inserts one QC record and returns the same instance. Its ID is set only when the insert
        /// reports at least one affected row; otherwise the instance comes back with its ID
        /// untouched.
        /// </summary>
        public static QC ReduceXmlFile(QC sessionInitialized)
        {
            // This check runs before the lock and outside the try block, so a null argument raises
            // a plain exception rather than a DatabaseException, and no database work is
            // attempted.
            if (sessionInitialized == null)
                throw new Exception(Resources.dr8);

            // Declared outside the try blocks so the finally clauses below can dispose the command
            // whichever way the inner block exits.
            var sqlCeFromFile = "";
            SqlCeCommand executeNonQualifiedStatement = null;

            // Everything below uses the shared childName connection under one lock. This keeps the
            // insert and the identity read from interleaving with another caller's statements. If
            // another insert ran on the connection between the two, the identity read back could
            // belong to that other row.
            lock (childName)
            {
                // This call runs while the lock is held and before the statement is built, so it
                // completes before the insert on every path.
                FreePciture();

                try
                {
                    // Stays false unless ExecuteNonQuery reports affected rows, which gates the
                    // identity read further down.
                    var queryLocation = false;

                    // Column list for the insert, in statement order. It holds 86 selectors: Date,
                    // T0 to T39, D0 to D39, then QRCode, Expiration, FactoryID, NeuX and NeuY. The
                    // parameters are added by name below, but the column order produced here must
                    // line up with the parameter placeholders in Resources.InsertQCEnd. Adding,
                    // removing or reordering a field means changing this array, that resource text
                    // and the matching parameter block together.
                    var insertStatementForClassExtensions = new Expression<Func<QC, object>>[]
                    {
                        //DBEntity fields
                        x => x.Date,

                        //QC fields
                        x => x.T0, x => x.T1, x => x.T2, x => x.T3, x => x.T4,
                        x => x.T5, x => x.T6, x => x.T7, x => x.T8, x => x.T9, x => x.T10,
                        x => x.T11, x => x.T12, x => x.T13, x => x.T14, x => x.T15, x => x.T16,
                        x => x.T17, x => x.T18, x => x.T19, x => x.T20, x => x.T21, x => x.T22,
                        x => x.T23, x => x.T24, x => x.T25, x => x.T26, x => x.T27, x => x.T28,
                        x => x.T29, x => x.T30, x => x.T31, x => x.T32, x => x.T33, x => x.T34,
                        x => x.T35, x => x.T36, x => x.T37, x => x.T38, x => x.T39,

                        x => x.D0, x => x.D1, x => x.D2, x => x.D3, x => x.D4, x => x.D5,
                        x => x.D6, x => x.D7, x => x.D8, x => x.D9, x => x.D10, x => x.D11,
                        x => x.D12, x => x.D13, x => x.D14, x => x.D15, x => x.D16, x => x.D17,
                        x => x.D18, x => x.D19, x => x.D20, x => x.D21, x => x.D22, x => x.D23,
                        x => x.D24, x => x.D25, x => x.D26, x => x.D27, x => x.D28, x => x.D29,
                        x => x.D30, x => x.D31, x => x.D32, x => x.D33, x => x.D34, x => x.D35,
                        x => x.D36, x => x.D37, x => x.D38, x => x.D39,

                        x => x.QRCode, x => x.Expiration, x => x.FactoryID,
                        x => x.NeuX, x => x.NeuY
                    };

                    // Builds the statement text from the resource prefix, the mapped column names
                    // and the resource suffix. DbField turns each selector into its database
                    // column name, and the names are joined with Resources.ColumnSeparator. With
                    // three fields and a separator of ", ", for example, the middle part would
                    // read "ColA, ColB, ColC". Only column names are put into the text. Every
                    // value goes in as a parameter.
                    sqlCeFromFile = Resources.InsertQCBegin
                        + string.Join(Resources.ColumnSeparator,
                            insertStatementForClassExtensions.Select(selector => sessionInitialized.DbField(selector)))
                        + Resources.InsertQCEnd;

                    // Bound to the connection guarded by the lock above, so it must be created and
                    // run inside that lock.
                    executeNonQualifiedStatement = new SqlCeCommand(sqlCeFromFile, childName);
                    try
                    {
                        // Date is the only parameter sent as DateTime. Every other field below is
                        // sent as NVarChar, so the T, D and trailing columns are written as text
                        // whatever their declared property types.
                        var parameter = new SqlCeParameter(Resources.paramDate, SqlDbType.DateTime)
                        {
                            Value = sessionInitialized.Date
                        };

                        // Parameters are added in the same order as the column list above. One
                        // parameter is needed for each placeholder in the statement text, so
                        // skipping any of these blocks leaves a placeholder without a value and
                        // the insert fails.
                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT0, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T0
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT1, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T1
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT2, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T2
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT3, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T3
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT4, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T4
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT5, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T5
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT6, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T6
                        };
                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT7, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T7
                        };
                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT8, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T8
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT9, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T9
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT10, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T10
                        };
                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT11, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T11
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT12, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T12
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT13, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T13
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT14, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T14
                        };
                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT15, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T15
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT16, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T16
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT17, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T17
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT18, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T18
                        };
                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT19, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T19
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT20, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T20
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT21, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T21
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT22, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T22
                        };
                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT23, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T23
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT24, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T24
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT25, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T25
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT26, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T26
                        };
                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT27, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T27
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT28, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T28
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT29, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T29
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT30, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T30
                        };
                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT31, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T31
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT32, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T32
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT33, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T33
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT34, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T34
                        };
                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT35, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T35
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT36, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T36
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT37, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T37
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT38, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T38
                        };
                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramT39, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.T39
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        // D0 to D39 follow the T block in the same order as in the column array.
                        parameter = new SqlCeParameter(Resources.paramD0, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D0
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD1, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D1
                        };
                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD2, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D2
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD3, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D3
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD4, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D4
                        };
                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD5, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D5
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD6, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D6
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD7, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D7
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD8, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D8
                        };
                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD9, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D9
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD10, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D10
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD11, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D11
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD12, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D12
                        };
                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD13, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D13
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD14, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D14
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD15, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D15
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD16, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D16
                        };
                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD17, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D17
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD18, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D18
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD19, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D19
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD20, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D20
                        };
                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD21, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D21
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD22, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D22
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD23, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D23
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD24, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D24
                        };
                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD25, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D25
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD26, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D26
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD27, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D27
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD28, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D28
                        };
                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD29, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D29
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD30, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D30
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD31, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D31
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD32, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D32
                        };
                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD33, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D33
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD34, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D34
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD35, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D35
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD36, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D36
                        };
                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD37, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D37
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD38, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D38
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramD39, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.D39
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        // The five trailing fields, including Expiration, are all bound as
                        // NVarChar, the same as the measured values.
                        parameter = new SqlCeParameter(Resources.paramQRCode, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.QRCode
                        };
                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramExpiration, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.Expiration
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramFactoryID, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.FactoryID
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramNeuX, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.NeuX
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        parameter = new SqlCeParameter(Resources.paramNeuY, SqlDbType.NVarChar)
                        {
                            Value = sessionInitialized.NeuY
                        };

                        executeNonQualifiedStatement.Parameters.Add(parameter);
                        // A result of zero rows is not treated as an error here. It only skips the
                        // identity read, and the record is still returned.
                        queryLocation = executeNonQualifiedStatement.ExecuteNonQuery() > 0;
                    }
                    finally
                    {
                        // The insert command is disposed before the variable is reused for the
                        // identity query. This frees it even when ExecuteNonQuery throws.
                        if (executeNonQualifiedStatement != null)
                            executeNonQualifiedStatement.Dispose();
                    }

                    // The identity is read only after a successful insert. Reading it without a
                    // preceding insert on this connection would not give this record's key.
                    if (queryLocation)
                    {
                        // This must run on the same connection and within the same lock as the
                        // insert, because the identity value depends on the last insert made on
                        // that connection.
                        executeNonQualifiedStatement = new SqlCeCommand(Resources.SelectLIDFromIdentity, childName);

                        try
                        {
                            // The scalar is converted to Int32. A null or DBNull result, or a
                            // value outside the Int32 range, makes Convert throw. The catch below
                            // then wraps that exception, and ID keeps its previous value.
                            sessionInitialized.ID = Convert.ToInt32(executeNonQualifiedStatement.ExecuteScalar());
                        }
                        finally
                        {
                            // Disposed on both success and failure of ExecuteScalar, before the
                            // method returns or the catch below runs.
                            if (executeNonQualifiedStatement != null)
                                executeNonQualifiedStatement.Dispose();
                        }
                    }

                    // The same instance that was passed in is returned, now carrying the new ID
                    // when the insert succeeded.
                    return sessionInitialized;
                }
                catch (Exception e)
                {
                    // Any failure inside the lock, whether from building the statement, from a
                    // parameter, from the insert or from the identity read, is rethrown as a
                    // DatabaseException with the original as its inner exception. Leaving the lock
                    // statement releases the lock on this path too. If the insert succeeded but
                    // the identity read failed, the row stays in the database even though the
                    // caller sees an error.
                    throw new DatabaseException(Resources.dr12, e);
                }
            }
        }
    }
}
