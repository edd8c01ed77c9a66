using System.Collections.Generic;
using Braneza.Charon.Communication;
using theFramework;
using Braneza.Thalia.Globalization;
using Braneza.Hephaestus.Data;
using Braneza.Charon;

namespace Braneza.Charon.Pneumatics
{
    #region event and delegate for charon

    /// <summary>
    /// Raw data ready event(get fired when the DEnd command of the D-Cent done).
    /// </summary>
    /// <param name="outParam">D-Cent out parameter.</param>
    /// <param name="modes">sampling mode.</param>
    /// <param name="e">Results5.</param>
    public delegate void RawDataReadyEventHandler(
        FluidicsOutParameter outParam,
        SamplingModes modes,
        out Results5 e);

    /// <summary>
    /// rbc_threshold and wbc_threshold(get fired after the DEND of D-Cent for WHOLEBLOOD/CAPILLARY measurements).
    /// </summary>
    /// <param name="value">rbc_threshold and wbc_threshold</param>
    public delegate void HGBTestEventHandler(List<int> value);

    /// <summary>
    /// Opto event(get fired after opto packages in normal resolution)
    /// </summary>
    /// <param name="sender">D-Cent.</param>
    /// <param name="e">Opto signals.</param>
    public delegate void OptoEventHandler(object sender, OptoEventArgs e);

    /// <summary>
    /// Heater channel data
    /// </summary>
    /// <param name="sender">D-Cent</param>
    /// <param name="e">Heater channel low/high data</param>
    public delegate void HeaterEventHandler(object sender, HeaterEventArgs e);

    /// <summary>
    /// Milestone event
    /// </summary>
    /// <param name="sender">D-Cent</param>
    /// <param name="e">Milestone data</param>
    public delegate void MilestoneEventHandler(object sender, MilestoneEventArgs e);

    /// <summary>
    /// Open measurement finished delegate (Fire when the D-Cent do the open mode measurement).
    /// </summary>
    /// <param name="inParam">D-Cent measurement in parameter</param>
    /// <param name="outParam">D-Cent measurement out parameter</param>
    public delegate void OpenMeasurementDelegate(FluidicsInParameter inParam, out FluidicsOutParameter outParam);

    #endregion
}
