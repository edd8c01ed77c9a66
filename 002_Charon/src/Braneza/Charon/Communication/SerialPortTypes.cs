/*
 * Names the port roles: None is 0 and the four roles are 1 to 4.
 */
namespace Braneza.Charon.Communication
{
    public enum SerialPortTypes
    {
        None = 0,
        ControlRbc = 1,
        ControlWbc = 2,
        DataRbc = 3,
        DataWbc = 4,
    }
}
