using System;
using System.Collections.Generic;
using System.Linq;

namespace Braneza.Charon.Pneumatics
{
    /// <summary>
    /// The Event Arguments for the Opto Sensor status updates
    /// </summary>
    public class OptoEventArgs : EventArgs, ICloneable
    {
        /// <summary>
        /// The list is kept by reference, so the caller's later changes to it show through
        /// OptoStates. The field initializer's empty list is always replaced.
        /// </summary>
        public OptoEventArgs(List<Optos> list, bool locked, bool isLast)
        {
            OptoStates = list;
            IsLast = isLast;
            IsLaserLocked = locked;
        }

        public List<Optos> OptoStates = new List<Optos>(); //collection containing all objects
        public bool IsLast { get; private set; }
        public bool IsLaserLocked { get; private set; }

        /// <summary>
        /// This is a shallow copy: the clone shares the same OptoStates list.
        /// </summary>
        public Object Clone()
        {
            return MemberwiseClone();
        }

    }

    /// <summary>
    /// Milestone Event Arguments
    /// </summary>
    public class MilestoneEventArgs : EventArgs
    {
        public DateTime Tick;
        public MilestoneEventArgs(FluidicsFunctions function, byte[] data, byte maxMilestone)
        {
            // When data equals Protocol.Success, Milestone stays 0. Otherwise it is the byte at
            // the offset read from the embedded table. A null data throws here.
            if (!data.SequenceEqual(Protocol.Success))
                Milestone = data[global::Charon.ComponentInfo.PublishConfig(12)];
            MaxMilestone = maxMilestone;
            Function = function;
            Tick = System.DateTime.Now;

            // Copied so that later reuse of the caller's buffer cannot change Source.
            Source = data.Clone() as byte[];
        }
        public static DateTime LogStart = DateTime.MinValue;
        public static Int32 LastMilestone { get; set; }
        public Int32 Milestone { get; private set; }
        public Int32 MaxMilestone { get; private set; }

        public byte[] Source { get; set; }
        public FluidicsFunctions Function { get; private set; }
    }

    /// <summary>
    /// Heater Event Arguments
    /// </summary>
    public class HeaterEventArgs : EventArgs
    {
        public DateTime Tick;
        public static List<float[]> TempList = new List<float[]>();
        public float Temp { get; private set; }

        public HeaterEventArgs(float temp, float tempHeatSink, float tempInside)
        {
            // TempList is static and shared by every instance. It is trimmed by a table-given
            // range once it reaches the table-given size, then the new reading is added.
            if (TempList.Count >= global::Charon.ComponentInfo.PublishConfig(16))
                TempList.RemoveRange(global::Charon.ComponentInfo.PublishConfig(20), global::Charon.ComponentInfo.PublishConfig(24));
            // The array length and the slot for each reading all come from the embedded table.
            float[] temps = new float[global::Charon.ComponentInfo.PublishConfig(28)];
            temps[global::Charon.ComponentInfo.PublishConfig(32)] = temp;
            temps[global::Charon.ComponentInfo.PublishConfig(36)] = tempHeatSink;
            temps[global::Charon.ComponentInfo.PublishConfig(40)] = tempInside;
            TempList.Add(temps);

            Temp = temp;
            Tick = System.DateTime.Now;
        }
    }
}
