using System.Collections.Generic;
using System.Linq;

namespace Braneza.Hephaestus.Data.NCT_Interface
{
    /// <summary>
    /// LIS configuration parameters
    /// </summary>
    public class LIS_Conf
    {
        /// <summary>
        /// Priority that handle send requests from WACS
        /// </summary>
        public int NONE_PRIOR = 2;

        // HL7 에서만 사용하는 변수들
        /// <summary>
        /// Use for sending Patient ID to LIS
        /// </summary>
        public string L_PATIENT_ID = "";

        /// <summary>
        /// Used only when the XML loaded
        /// </summary>
        public static LIS_Conf CurrentConfig = new LIS_Conf();

        /// <summary>
        /// Asynchronous operation
        /// </summary>
        public bool ASYNC_FLAG = true;

        /// <summary>
        /// use routing
        /// </summary>
        public bool AUTO = true;

        /// <summary>
        /// Order complete on/off flag, "false" means using immediate result sending
        /// </summary>
        public bool COMPLETE_YN;

        /// <summary>
        /// Patient data send depends on patient number or middle number
        /// </summary>
        public string FS_LINE_CODE;

        /// <summary>
        /// Host connection flag
        /// </summary>
        public bool HOST_FLAG;

        /// <summary>
        /// Host IP address and port number of interfacing connection
        /// </summary>
        public Dictionary<int, NctCommunicationConfiguration> dtConfig;

        // Barcode Accession Number Search에서 LIS Bag Barcode 참조위치 접두사에 대한 설정
        /// <summary>
        /// Offset of LIS bag number in the barcode
        /// </summary>
        public string BCR_LIS_BAG_PREFIX;

        /// <summary>
        /// Station ID
        /// </summary>
        public string STATION_ID;

        /// <summary>
        /// The default is 0, set in the constructor.
        /// </summary>
        public int SENDER_CODE;

        /// <summary>
        /// Interface server type
        /// </summary>
        public LISServerTypes SERVER_TYPE;
        // ASTM만 사용하는 변수들

        /// <summary>
        /// TimeOut count for receiving order
        /// </summary>
        public int REQUEST_LOOP_COUNT;

        /// <summary>
        /// TimeOut interval [msec] for receiving order
        /// </summary>
        public int REQUEST_LOOP_INTERVAL_MSEC;

        /// <summary>
        /// T1, T2, T3, T4 timeout values [msec] for ASTM Communication Protocol
        /// </summary>
        public int[] TIMEOUT_T_1234 = new int[4];

        /// <summary>
        /// Flag for query patient by sample ID or barcode ID through LIS
        /// </summary>
        public LISMessageVersions MESSAGE_VERSION;
        // HL7만 사용하는 변수들

        /// <summary>
        /// Receiving ASTM data refresh interval for HL7 interface
        /// </summary>
        public int POLL_INTERVAL_MSEC;

        /// <summary>
        /// Wait time of polling thread if no data is received from HL7 interfacing server
        /// </summary>
        public int POLL_WAIT_MSEC;

        /// <summary>
        /// Backup file size for HL7 message
        /// </summary>
        public int QUEUE_FILE_SIZE;

        /// <summary>
        /// Creates a new instance of LIS_Conf
        /// </summary>
        public LIS_Conf()
        {
            // The constructor sets again every default that a field initializer already gave, so
            // the values set here are the defaults a new instance ends up with.
            NONE_PRIOR = 2;
            HOST_FLAG = false;
            // Entries are keyed by the integers 0 and 1. Code that looks up a connection by key
            // expects both keys to exist.
            dtConfig = new Dictionary<int, NctCommunicationConfiguration>()
                           {
                               {0, new NctCommunicationConfiguration("172.26.200.25", 9100)},
                               {1, new NctCommunicationConfiguration("0.0.0.1", 12001)}
                           };
            QUEUE_FILE_SIZE = 30;
            // Polling runs every 500 ms and waits 900 ms when no data arrives. The wait is longer
            // than the interval.
            POLL_INTERVAL_MSEC = 500;
            POLL_WAIT_MSEC = 900;
            ASYNC_FLAG = true;
            BCR_LIS_BAG_PREFIX = "LIS_Bag";
            STATION_ID = "Cubic";
            SENDER_CODE = 0;
            // The HL7 server type and the HL7 message version go together as the default pair.
            // Both have the value 0 in their enums.
            SERVER_TYPE = LISServerTypes.HL7;
            COMPLETE_YN = false;
            FS_LINE_CODE = "0";

            // ASTM
            REQUEST_LOOP_COUNT = 5;
            // With 5 tries at 1000 ms each, an order request gives up after about 5000 ms.
            REQUEST_LOOP_INTERVAL_MSEC = 1000;
            // This replaces the four-slot array from the field initializer. Slots 0 to 3 hold T1
            // to T4, so T1 and T2 are 15000 ms and T3 and T4 are 30000 ms.
            TIMEOUT_T_1234 = new[] {15000, 15000, 30000, 30000};

            // ORDER COMPLETE
            L_PATIENT_ID = "";

            // HL7
            AUTO = true;

            // ID query version setting
            MESSAGE_VERSION = LISMessageVersions.HL7_Version_1_0_30;
        }
    }
}
