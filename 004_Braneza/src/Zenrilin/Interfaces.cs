/*
 * Declares shared enums, callback delegate signatures that all return void, and two plain data
 * structs.
 */
namespace Braneza.Zenrilin
{
	public enum Addresses
	{
		Normal,
		Remote,
		Both
	}

	public delegate void ControlCallBackDelegate(string msg, string sender, string eventArgs);

	/// <summary>
	/// GID_BEGIN starts at 1 and later members count up from it, so GID_END is 2 and
	/// GID_DOUBLESELECT is 11.
	/// </summary>
	public enum GestureTypes
	{
		GID_BEGIN = 1,
		GID_END,
		GID_ZOOM,
		GID_PAN,
		GID_ROTATE,
		GID_TWOFINGERTAP,
		GID_PRESSANDTAP,
		GID_SCROLL,
		GID_HOLD,
		GID_SELECT,
		GID_DOUBLESELECT
	}

	/// <summary>
	/// Eight uint fields laid out in declaration order, because C# structs use sequential layout by
	/// default; reordering the fields changes the in-memory layout.
	/// </summary>
	public struct MEMORYSTATUS
	{
		public uint dwLength;
		public uint dwMemoryLoad;
		public uint dwTotalPhys;
		public uint dwAvailPhys;
		public uint dwTotalPageFile;
		public uint dwAvailPageFile;
		public uint dwTotalVirtual;
		public uint dwAvailVirtual;
	}
	public struct POINTS
	{
		public short x;
		public short y;
	}

	public delegate void ProgressDelegate(int progress);

	public delegate void ProgressEndlessDelegate(string header, string data);

	/// <summary>
	/// ARG_SCROLL_NONE is 0, so an unset ScrollTypes value reads as none.
	/// </summary>
	public enum ScrollTypes
	{
		ARG_SCROLL_NONE,
		ARG_SCROLL_DOWN,
		ARG_SCROLL_LEFT,
		ARG_SCROLL_UP,
		ARG_SCROLL_RIGHT
	}

	public delegate void SendSerialCallBackDelegate(int msg);

	public delegate void TouchCallBackDelegate(GESTUREINFO hgi);

	public delegate void WatchDogCallBackDelegate(string msg);

	public delegate void WheelCallBackDelegate(string msg);
}
