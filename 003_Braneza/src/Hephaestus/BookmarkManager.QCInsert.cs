using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing.Imaging;
using System.Linq;
using Braneza.Hephaestus.Misc;
using Braneza.Hephaestus.Data;
using Braneza.Hephaestus.Types;
using Braneza.Hephaestus.Data.OldData;
using System.Security.Cryptography;
using System.Linq.Expressions;

namespace Hephaestus {
    internal static partial class BookmarkManager {
        /// <summary>
        /// Inserts the record held in sessionHeader through nodeSet. When the insert affects a row,
        /// it fills ID from the database and returns the same instance. Throws when sessionHeader
        /// compares equal, by the == operator, to TreeNodeStack.sessionHeader.
        /// </summary>
        public static QC ConnectGroup(QC sessionHeader) {
            // This check runs before the lock and outside the try. It therefore throws a plain
            // Exception rather than DatabaseException, and it fails without waiting on nodeSet.
            if(sessionHeader == TreeNodeStack.sessionHeader) throw new Exception(QueueType.ResolvePane(21872));

            // Every command below uses nodeSet while holding a lock on that same object.
            // Concurrent calls to this method therefore run one at a time, and so does any other
            // code that locks nodeSet.
            lock(nodeSet) {
                // CloseDirectory runs inside the lock but before the try, so an exception from it
                // is not wrapped in DatabaseException.
                CloseDirectory();
                try {
                    bool inserted;
                    // The statement text is built from this array. It holds one leading piece,
                    // then 86 fields: Date, T0 to T39, D0 to D39, QRCode, Expiration, FactoryID,
                    // NeuX and NeuY. The piece resolved from 10160 sits between each pair of
                    // fields, and one closing piece ends the list. That gives 1 + 86 + 85 + 1 =
                    // 173 strings. Adding or removing a field means adding or removing both the
                    // field and one 10160 piece, plus the matching parameter below.
                    var columns = new[] { QueueType.ResolvePane(21911),
                        sessionHeader.DbField(x => x.Date),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T0),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T1),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T2),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T3),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T4),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T5),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T6),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T7),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T8),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T9),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T10),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T11),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T12),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T13),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T14),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T15),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T16),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T17),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T18),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T19),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T20),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T21),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T22),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T23),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T24),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T25),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T26),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T27),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T28),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T29),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T30),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T31),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T32),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T33),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T34),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T35),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T36),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T37),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T38),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.T39),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D0),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D1),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D2),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D3),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D4),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D5),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D6),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D7),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D8),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D9),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D10),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D11),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D12),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D13),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D14),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D15),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D16),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D17),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D18),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D19),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D20),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D21),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D22),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D23),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D24),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D25),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D26),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D27),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D28),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D29),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D30),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D31),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D32),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D33),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D34),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D35),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D36),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D37),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D38),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.D39),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.QRCode),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.Expiration),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.FactoryID),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.NeuX),
                        QueueType.ResolvePane(10160), sessionHeader.DbField(x => x.NeuY),
                        QueueType.ResolvePane(21949) };
                    // string.Concat adds nothing between the pieces. Any text needed between a
                    // field and the next piece must already be part of the resolved strings.
                    var sql = string.Concat(columns);

                    // One parameter is added per field, in the same order as the field list above,
                    // 86 in all. Keep the two lists in step when a field changes. Date and
                    // Expiration are sent as DateTime. Every other value, including NeuX and NeuY,
                    // is sent as NText.
                    using(var command = new SqlCeCommand(sql, nodeSet)) {
                        // The Date value is the first parameter, matching the first field in the
                        // list above.
                        var parameter = new SqlCeParameter(QueueType.ResolvePane(10272), SqlDbType.DateTime) { Value = sessionHeader.Date };
                        var parameter1 = command.Parameters.Add(parameter);
                        
                        parameter = new SqlCeParameter(QueueType.ResolvePane(22829), SqlDbType.NText) { Value = sessionHeader.T0 };
                        var parameter2 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(22836), SqlDbType.NText) { Value = sessionHeader.T1 };
                        var parameter3 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(22843), SqlDbType.NText) { Value = sessionHeader.T2 };
                        command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(22850), SqlDbType.NText) { Value = sessionHeader.T3 };
                        var parameter4 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(22857), SqlDbType.NText) { Value = sessionHeader.T4 };
                        var parameter5 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(22864), SqlDbType.NText) { Value = sessionHeader.T5 };
                        var parameter6 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(22871), SqlDbType.NText) { Value = sessionHeader.T6 };
                        var parameter7 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(22878), SqlDbType.NText) { Value = sessionHeader.T7 };
                        var parameter8 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(22885), SqlDbType.NText) { Value = sessionHeader.T8 };
                        var parameter9 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(22892), SqlDbType.NText) { Value = sessionHeader.T9 };
                        var parameter10 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(22899), SqlDbType.NText) { Value = sessionHeader.T10 };
                        var parameter11 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(22908), SqlDbType.NText) { Value = sessionHeader.T11 };
                        var parameter12 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(22917), SqlDbType.NText) { Value = sessionHeader.T12 };
                        var parameter13 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(22926), SqlDbType.NText) { Value = sessionHeader.T13 };
                        command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(22935), SqlDbType.NText) { Value = sessionHeader.T14 };
                        var parameter14 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(22944), SqlDbType.NText) { Value = sessionHeader.T15 };
                        command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(22953), SqlDbType.NText) { Value = sessionHeader.T16 };
                        command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(22962), SqlDbType.NText) { Value = sessionHeader.T17 };
                        var parameter16 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(22971), SqlDbType.NText) { Value = sessionHeader.T18 };
                        command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(22980), SqlDbType.NText) { Value = sessionHeader.T19 };
                        command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(22989), SqlDbType.NText) { Value = sessionHeader.T20 };
                        var parameter17 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(22998), SqlDbType.NText) { Value = sessionHeader.T21 };
                        var parameter18 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23007), SqlDbType.NText) { Value = sessionHeader.T22 };
                        var parameter19 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23016), SqlDbType.NText) { Value = sessionHeader.T23 };
                        var parameter20 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23025), SqlDbType.NText) { Value = sessionHeader.T24 };
                        var parameter21 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23034), SqlDbType.NText) { Value = sessionHeader.T25 };
                        var parameter22 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23043), SqlDbType.NText) { Value = sessionHeader.T26 };
                        var parameter23 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23052), SqlDbType.NText) { Value = sessionHeader.T27 };
                        command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23061), SqlDbType.NText) { Value = sessionHeader.T28 };
                        var parameter24 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23070), SqlDbType.NText) { Value = sessionHeader.T29 };
                        command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23079), SqlDbType.NText) { Value = sessionHeader.T30 };
                        var parameter25 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23088), SqlDbType.NText) { Value = sessionHeader.T31 };
                        var parameter26 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23097), SqlDbType.NText) { Value = sessionHeader.T32 };
                        var parameter27 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23106), SqlDbType.NText) { Value = sessionHeader.T33 };
                        var parameter28 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23115), SqlDbType.NText) { Value = sessionHeader.T34 };
                        command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23124), SqlDbType.NText) { Value = sessionHeader.T35 };
                        command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23133), SqlDbType.NText) { Value = sessionHeader.T36 };
                        command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23142), SqlDbType.NText) { Value = sessionHeader.T37 };
                        command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23151), SqlDbType.NText) { Value = sessionHeader.T38 };
                        var parameter38 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23160), SqlDbType.NText) { Value = sessionHeader.T39 };
                        var parameter39 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23169), SqlDbType.NText) { Value = sessionHeader.D0 };
                        command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23176), SqlDbType.NText) { Value = sessionHeader.D1 };
                        var parameter40 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23183), SqlDbType.NText) { Value = sessionHeader.D2 };
                        var parameter41 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23190), SqlDbType.NText) { Value = sessionHeader.D3 };
                        var parameter42 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23197), SqlDbType.NText) { Value = sessionHeader.D4 };
                        var parameter43 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23204), SqlDbType.NText) { Value = sessionHeader.D5 };
                        var parameter44 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23211), SqlDbType.NText) { Value = sessionHeader.D6 };
                        var parameter45 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23218), SqlDbType.NText) { Value = sessionHeader.D7 };
                        var parameter46 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23225), SqlDbType.NText) { Value = sessionHeader.D8 };
                        var parameter47 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23232), SqlDbType.NText) { Value = sessionHeader.D9 };
                        var parameter48 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23239), SqlDbType.NText) { Value = sessionHeader.D10 };
                        var parameter49 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23248), SqlDbType.NText) { Value = sessionHeader.D11 };
                        command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23257), SqlDbType.NText) { Value = sessionHeader.D12 };
                        var parameter50 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23266), SqlDbType.NText) { Value = sessionHeader.D13 };
                        var parameter51 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23275), SqlDbType.NText) { Value = sessionHeader.D14 };
                        var parameter52 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23284), SqlDbType.NText) { Value = sessionHeader.D15 };
                        command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23293), SqlDbType.NText) { Value = sessionHeader.D16 };
                        var parameter53 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23302), SqlDbType.NText) { Value = sessionHeader.D17 };
                        var parameter54 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23311), SqlDbType.NText) { Value = sessionHeader.D18 };
                        var parameter55 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23320), SqlDbType.NText) { Value = sessionHeader.D19 };
                        var parameter56 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23329), SqlDbType.NText) { Value = sessionHeader.D20 };
                        var parameter57 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23338), SqlDbType.NText) { Value = sessionHeader.D21 };
                        var parameter58 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23347), SqlDbType.NText) { Value = sessionHeader.D22 };
                        var parameter59 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23356), SqlDbType.NText) { Value = sessionHeader.D23 };
                        var parameter60 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23365), SqlDbType.NText) { Value = sessionHeader.D24 };
                        var parameter61 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23374), SqlDbType.NText) { Value = sessionHeader.D25 };
                        var parameter62 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23383), SqlDbType.NText) { Value = sessionHeader.D26 };
                        var parameter63 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23392), SqlDbType.NText) { Value = sessionHeader.D27 };
                        command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23401), SqlDbType.NText) { Value = sessionHeader.D28 };
                        var parameter64 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23410), SqlDbType.NText) { Value = sessionHeader.D29 };
                        command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23419), SqlDbType.NText) { Value = sessionHeader.D30 };
                        var parameter65 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23428), SqlDbType.NText) { Value = sessionHeader.D31 };
                        command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23437), SqlDbType.NText) { Value = sessionHeader.D32 };
                        command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23446), SqlDbType.NText) { Value = sessionHeader.D33 };
                        command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23455), SqlDbType.NText) { Value = sessionHeader.D34 };
                        command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23464), SqlDbType.NText) { Value = sessionHeader.D35 };
                        var parameter66 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23473), SqlDbType.NText) { Value = sessionHeader.D36 };
                        command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23482), SqlDbType.NText) { Value = sessionHeader.D37 };
                        command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23491), SqlDbType.NText) { Value = sessionHeader.D38 };
                        command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23500), SqlDbType.NText) { Value = sessionHeader.D39 };
                        var parameter67 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23509), SqlDbType.NText) { Value = sessionHeader.QRCode };
                        var parameter68 = command.Parameters.Add(parameter);

                        // Expiration is the only DateTime value besides Date. A change to its type
                        // has to match how the column list and the table treat it.
                        parameter = new SqlCeParameter(QueueType.ResolvePane(23524), SqlDbType.DateTime) { Value = sessionHeader.Expiration };
                        var parameter69 = command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23547), SqlDbType.NText) { Value = sessionHeader.FactoryID };
                        var parameter70 = command.Parameters.Add(parameter);

                        // NeuX and NeuY are passed as NText, the same as the text values, not as a
                        // numeric type.
                        parameter = new SqlCeParameter(QueueType.ResolvePane(23568), SqlDbType.NText) { Value = sessionHeader.NeuX };
                        command.Parameters.Add(parameter);

                        parameter = new SqlCeParameter(QueueType.ResolvePane(23579), SqlDbType.NText) { Value = sessionHeader.NeuY };
                        command.Parameters.Add(parameter);

                        // inserted is declared outside the using block so that the result outlives
                        // disposal of the insert command. A count of zero skips the read-back
                        // entirely.
                        inserted = command.ExecuteNonQuery() > 0;
                    }

                    // The read-back runs on the same connection and still inside the lock on
                    // nodeSet, so no other caller that locks nodeSet can run a command between the
                    // insert and this query. It runs only when the insert reported at least one
                    // affected row. Otherwise ID keeps whatever value it had, and the record is
                    // returned without a new number and without an error. Convert.ToInt32 turns a
                    // null scalar (an empty result) into 0 and throws on DBNull. That throw is
                    // caught below and surfaces as DatabaseException.
                    if(inserted)
                        using(var command = new SqlCeCommand(QueueType.ResolvePane(10978), nodeSet))
                            sessionHeader.ID = Convert.ToInt32(command.ExecuteScalar());

                    // This is the instance passed in, not a copy. ID has been set on it in place,
                    // so the caller's reference sees the new number too.
                    return sessionHeader;
                } catch(Exception e) {
                    // Any failure from building the statement, adding parameters, the insert or
                    // the read-back reaches the caller as DatabaseException. The original
                    // exception is kept as the inner exception.
                    throw new DatabaseException(QueueType.ResolvePane(23590), e);
                
                }
            }

        }
    }
}
