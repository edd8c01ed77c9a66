using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;

using Braneza.Hephaestus.Data;
using Braneza.Hephaestus.Misc;

namespace Hephaestus
{
    internal static partial class DeviceLayout
    {
        /// <summary>
        /// Reads every reagent (the operation of MenuItemQueue.EditEditor). Its statement is the
        /// hidden value AssemblyFactory.ExtractIcon(29907), and its column positions are hidden
        /// values of MethodScope.CloneGroup; BookmarkManager.UncheckXmlFile reads from
        /// ScreenRange.LOAD_QC, which is not in the repository. So it throws.
        /// </summary>
        internal static List<Reagent> EditEditor()
        {
            throw new NotSupportedException("The reagent read is a hidden statement (MenuItemQueue.EditEditor, AssemblyFactory.ExtractIcon(29907)).");
        }

        /// <summary>
        /// Deletes the reagents (the operation of MenuItemQueue.DeployControl). Its statement is
        /// the hidden value AssemblyFactory.ExtractIcon(29683), joined from fragments of the
        /// missing EditAction and FormatLine; no other version holds it. So it throws.
        /// </summary>
        internal static bool DeployControl(List<Reagent> activeVariable)
        {
            throw new NotSupportedException("The reagent delete is a hidden statement (MenuItemQueue.DeployControl, AssemblyFactory.ExtractIcon(29683)).");
        }

        /// <summary>
        /// The columns of a reagent after its ID, in the order BookmarkManager.UncheckXmlFile
        /// reads them, as parameters named after the columns with the reagent's values.
        /// </summary>
        static List<SqlCeParameter> ReagentParameters(Reagent reagent)
        {
            return new List<SqlCeParameter>
            {
                new SqlCeParameter("@" + reagent.DbField(r => r.Date), SqlDbType.DateTime) { Value = reagent.Date },
                new SqlCeParameter("@" + reagent.DbField(r => r.Header), SqlDbType.NVarChar) { Value = reagent.Header },
                new SqlCeParameter("@" + reagent.DbField(r => r.Lot), SqlDbType.NVarChar) { Value = reagent.Lot },
                new SqlCeParameter("@" + reagent.DbField(r => r.ManufacturingDate), SqlDbType.DateTime) { Value = reagent.ManufacturingDate },
                new SqlCeParameter("@" + reagent.DbField(r => r.ExpirationDate), SqlDbType.DateTime) { Value = reagent.ExpirationDate },
                new SqlCeParameter("@" + reagent.DbField(r => r.OEMCode), SqlDbType.NVarChar) { Value = reagent.OEMCode },
                new SqlCeParameter("@" + reagent.DbField(r => r.SerialNumber), SqlDbType.NVarChar) { Value = reagent.SerialNumber },
                new SqlCeParameter("@" + reagent.DbField(r => r.QCID), SqlDbType.NVarChar) { Value = reagent.QCID },
                new SqlCeParameter("@" + reagent.DbField(r => r.Active), SqlDbType.Bit) { Value = reagent.Active },
                new SqlCeParameter("@" + reagent.DbField(r => r.Volume), SqlDbType.Int) { Value = reagent.Volume },
                new SqlCeParameter("@" + reagent.DbField(r => r.UsedVolume), SqlDbType.Int) { Value = reagent.UsedVolume },
                new SqlCeParameter("@" + reagent.DbField(r => r.Pack), SqlDbType.Bit) { Value = reagent.Pack },
                new SqlCeParameter("@" + reagent.DbField(r => r.ContainerType), SqlDbType.TinyInt) { Value = (byte)reagent.ContainerType },
                new SqlCeParameter("@" + reagent.DbField(r => r.Browsable), SqlDbType.Bit) { Value = reagent.Browsable },
                new SqlCeParameter("@" + reagent.DbField(r => r.OpenStability), SqlDbType.Int) { Value = reagent.OpenStability },
                new SqlCeParameter("@" + reagent.DbField(r => r.MeasCountFastBlank), SqlDbType.Int) { Value = reagent.MeasCountFastBlank },
                new SqlCeParameter("@" + reagent.DbField(r => r.MeasCountCalibration), SqlDbType.Int) { Value = reagent.MeasCountCalibration },
                new SqlCeParameter("@" + reagent.DbField(r => r.MeasCountQC), SqlDbType.Int) { Value = reagent.MeasCountQC },
                new SqlCeParameter("@" + reagent.DbField(r => r.MeasCountVet), SqlDbType.Int) { Value = reagent.MeasCountVet },
                new SqlCeParameter("@" + reagent.DbField(r => r.MeasCountStress), SqlDbType.Int) { Value = reagent.MeasCountStress },
            };
        }

        /// <summary>
        /// Inserts the reagent into the Reagent table and gives it its new ID. No version of the
        /// code holds this insert (Reagents.Save calls it).
        /// </summary>
        internal static Reagent InsertReagent(Reagent reagent)
        {
            if (reagent == null)
                throw new Exception("The reagent must not be null.");

            List<SqlCeParameter> parameters = ReagentParameters(reagent);

            reagent.ID = OnConnection("Error inserting the reagent.", () => InsertRow("Reagent", parameters.Select(p => p.ParameterName.Substring(1)).ToList(), command =>
            {
                foreach (SqlCeParameter parameter in parameters)
                    command.Parameters.Add(parameter);
            }));

            return reagent;
        }

        /// <summary>
        /// Updates the stored row of the reagent's ID in the Reagent table; true when a row was
        /// changed. No version of the code holds this update (Reagents.Modify calls it).
        /// </summary>
        internal static bool UpdateReagent(Reagent reagent)
        {
            if (reagent == null)
                throw new Exception("The reagent must not be null.");

            List<SqlCeParameter> parameters = ReagentParameters(reagent);

            return OnConnection("Error updating the reagent.", () => UpdateRow("Reagent", parameters.Select(p => p.ParameterName.Substring(1)).ToList(), reagent.DbField(r => r.ID), reagent.ID, command =>
            {
                foreach (SqlCeParameter parameter in parameters)
                    command.Parameters.Add(parameter);
            }));
        }
    }
}
