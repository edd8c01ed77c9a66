/*
 * Declares the state of Results5: a RawFile in data, a LimitTypes profile, four Populations5
 * channel fields, a two-dimensional double grid in KDE, a two-dimensional Kernel grid, and many
 * private scalar, string, array, geometry and delegate fields. Because the class is partial, every
 * part of Results5 compiled into the same assembly reads and writes this one set of fields.
 * Instance fields hold their type defaults until assigned: zero for numbers, null for arrays,
 * strings, dictionaries and delegates, and an empty value for Point and Rectangle. Static fields
 * are held once and shared by all Results5 instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Reflection;

namespace theFramework
{
    public partial class Results5
    {

        private Results5.Disable uriDisposed;

        /// <summary>
        /// Public and mutable, so any caller can replace the RawFile reference. Code that reads it
        /// must allow for null, which is its value until something assigns it.
        /// </summary>
        public RawFile data;

        /// <summary>
        /// As a struct, DateTime is never null; until assigned it holds default(DateTime), which
        /// equals DateTime.MinValue.
        /// </summary>
        private DateTime sessionInitialized;

        public LimitTypes profile;

        /// <summary>
        /// Channel0 through Channel3 are four separate public fields rather than an array, so code
        /// that treats them alike has to name each one; each stays null until assigned.
        /// </summary>
        public Populations5 Channel0;

        public Populations5 Channel1;

        public Populations5 Channel2;

        public Populations5 Channel3;

        /// <summary>
        /// A rectangular array, so every row has the same length; GetLength(0) and GetLength(1)
        /// give its two sizes, and any index outside them throws IndexOutOfRangeException.
        /// </summary>
        public double[,] KDE;

        private LogEventHandler5 captionCount;

        /// <summary>
        /// Also rectangular like KDE, but holding Kernel references, so each cell is null until
        /// filled, even after the array itself is created.
        /// </summary>
        public Kernel[,] kernels;

        /// <summary>
        /// Being readonly, nodeToken can be set only in its declaration or in a constructor of
        /// Results5; after construction it keeps that value.
        /// </summary>
        private readonly int nodeToken;

        /// <summary>
        /// These two public int fields start at zero, so zero can't be told apart from an unset
        /// value unless other code sets them first.
        /// </summary>
        public int ImproperDC_LA_RefBase;

        public int ImproperDC_HA_RefBase;

        /// <summary>
        /// Point is a value type, so copying centerTotti into a local copies the coordinates, and
        /// changing that local copy leaves the field unchanged; its default is (0, 0).
        /// </summary>
        public Point centerTotti;

        /// <summary>
        /// Static, so a single value is shared by all instances, and a write through one Results5
        /// object is seen by every other.
        /// </summary>
        private static int addressList;

        private string windowCount;

        private string syncObjectEnabled;

        private double valuesID;

        private double logMap;

        private double lastWrapper;

        private double logAvailable;

        private double captionID;

        private double dataHandle;

        private double lineInitialized;

        private double activeKeywords;

        private double valuesToken;

        private double rootPath;

        private double colorCollection;

        private double windowHeader;

        private int[] namesMap;

        private int[] lastLog;

        private int[] urlID;

        private int[] rootId;

        private int managerID;

        private int[] uri;

        private int pathEnabled;

        private int handler;

        private int firstSession;

        private int propStoreToken;

        private int pathCollection;

        private int logHandle;

        private int firstMessage;

        private int firstCaption;

        private int outputCount;

        private int lastLine;

        private int versionList;

        private int currentAddress;

        private int fontPosition;

        private double cancelCollection;

        private double rootUrl;

        private int dataToken;

        private int previousOptions;

        private int firstFont;

        private int colorHandle;

        private int nextNames;

        private int cancelList;

        private int captionAvailable;

        private int captionEnabled;

        private int firstContainer;

        private int syncObjectAvailable;

        private int uriCount;

        private int currentPath;

        private int lastTimer;

        private int messageCollection;

        private int queryCache;

        private int cancelMap;

        private int childSyncObject;

        private int pathHandle;

        private int rootVersion;

        private int parentId;

        private static int previousLock;

        private int nameDisposed;

        private int color;

        private int previousOutput;

        private int lastCaption;

        private static int childAddress;

        private int nextManager;

        private int categoryToken;

        private int syncObjectPosition;

        private int idList;

        private static int handlerCount;

        private int versionLength;

        private int lockSet;

        private static int names;

        private int rootHandler;

        private int firstKeywords;

        private int pathDisposed;

        private int lineSet;

        private int optionsEnabled;

        private int nextUserData;

        private int rootCategory;

        private int userDataSet;

        private int queryLength;

        private int activeAddress;

        private int fontDisposed;

        private int colorPosition;

        private int filterCollection;

        private int parentPropStore;

        private static int managerCache;

        private static int dataInitialized;

        private int managerToken;

        private int managerEnabled;

        private int lockHandle;

        private int nextTimer;

        private int lastPath;

        private int activeData;

        private int handlerCache;

        private int versionPosition;

        private int previousCaption;

        private int fontToken;

        private double nextCategory;

        private double dataID;

        private int rootQuery;

        private int lastUrl;

        private int parentNode;

        private int handlerInstance;

        private int keywordsToken;

        private DateTime urlCache;

        private double firstReason;

        private double addressCache;

        private double userDataHeader;

        private double captionDisposed;

        private double sessionCollection;

        private double lastId;

        private double wrapperLength;

        private double nextCaption;

        private double variableCache;

        private double parentValues;

        private double lineMap;

        private double optionsAvailable;

        private double currentVersion;
        private double fontLength;
        private double wrapperEnabled;
        private double keywordsCollection;
        private double reasonAvailable;
        private double userDataPosition;
        private double currentContainer;
        private double filterInitialized;
        private int lastSyncObject;
        private int filterLength;
        private int uriID;
        private int cancelAvailable;
        private int lineCache;
        private int userDataID;
        private double dataCollection;
        private double namesPosition;
        private double wrapperHeader;
        private double nameList;
        private double colorInitialized;
        private double variableInstance;
        private double userDataAvailable;
        private double nameEnabled;
        private double cancelHandle;
        private double rootFilter;
        private double userDataCount;
        private double nameSet;
        private double dataDisposed;
        private double lineHandle;
        private double currentMessage;
        private double addressInstance;
        private double currentData;
        private double colorHeader;
        private double firstUserData;
        private string managerAvailable;
        private string activeSession;
        private string nextAddress;
        private string keywordsEnabled;
        private double uriSet;
        private double activeWindow;
        private double lineID;
        private int categoryCache;
        private int versionInstance;
        private int[] nextLock;
        /// <summary>
        /// Rectangle fields such as logEnabled, nodeLength and reasonPosition are structs, so they
        /// default to an all-zero rectangle and never hold null.
        /// </summary>
        private Rectangle logEnabled;
        private int currentColor;
        private int addressHandle;
        private int parentFont;
        private int dataHeader;
        private int optionsHandle;
        private int currentName;
        /// <summary>
        /// Byte arrays here and below stay null until created, and each element of a new array
        /// starts at zero.
        /// </summary>
        private byte[] keywordsHandle;
        private byte[] addressID;
        private byte[] outputMap;
        private byte[] sessionHandle;
        private byte[] pathSet;
        private byte[] propStoreHandle;
        private byte[] rootNode;
        private int[] syncObjectSet;
        private int[] userDataLength;
        private int[] categoryDisposed;
        private int[] handlerToken;
        private int[] userDataEnabled;
        private int[] cancelInstance;
        private int[] propStoreSet;
        private byte[] keywordsAvailable;
        private byte[] firstValues;
        private Rectangle nodeLength;
        private Rectangle reasonPosition;
        private double generator;
        private double versionSet;
        private int currentFilter;
        private double childUri;
        private double addressCount;
        private int lastContainer;
        private static int fontHandle;
        private static int filterCache;
        private int[] outputInstance;
        private int[] captionPosition;
        private double[] nameCollection;
        private byte[] lockPosition;
        private byte[] pathHeader;
        /// <summary>
        /// A Dictionary&lt;char, int&gt; with each char appearing at most once as a key; adding a
        /// char that is already a key with Add throws ArgumentException, while the indexer
        /// overwrites it. Enumerating it yields KeyValuePair&lt;char, int&gt;, the input type of
        /// several static delegates below.
        /// </summary>
        private Dictionary<char, int> variablePosition;
        private double variableAvailable;
        private Point userDataInitialized;
        private Point nextOutput;
        private Point parentQuery;
        private double dataAvailable;
        private double sessionID;
        private double idEnabled;
        private int activeValues;
        private int lockAvailable;
        private int namePosition;
        private double valuesAvailable;
        private double userDataCache;
        private double lockLength;
        private double idSet;
        private int currentUrl;
        private double urlSet;
        private double outputHeader;
        private double managerInstance;
        private static int lockID;
        private static int lockInitialized;
        private double lastSession;
        private double childLine;
        private double uriMap;
        private double propStoreAvailable;
        private double[] sessionCache;
        private double[] parentData;
        private double activeManager;
        /// <summary>
        /// Static delegate fields are null until assigned; invoking one while it is null throws
        /// NullReferenceException. Their types show what they accept, with Attribute and
        /// PropertyInfo being System.Reflection inputs.
        /// </summary>
        private static Func<Attribute, bool> dataPosition;
        private static Func<Attribute, bool> previousPath;
        /// <summary>
        /// These three delegates take KeyValuePair&lt;char, int&gt;, the element type of a
        /// Dictionary&lt;char, int&gt; like variablePosition, and return a char, a bool and a
        /// string, the shapes of a projection, a filter and a formatter over its entries.
        /// </summary>
        private static Func<KeyValuePair<char, int>, char> lastHandler;
        private static Func<KeyValuePair<char, int>, bool> colorID;
        private static Func<KeyValuePair<char, int>, string> parentUrl;
        private static Func<PropertyInfo, bool> captionSet;
        private static Func<int, int> containerEnabled;
        private static Func<bool, bool> lineEnabled;
        private static Func<int, bool> address;
        private static Func<int, bool> fontSet;
        private static Func<int, int> rootData;
        private static Func<int, Pulse> valuesInstance;
        private static Func<int, Pulse> messageMap;
        /// <summary>
        /// These return double?, so each result may be null as well as a number; Sum and Average
        /// over nullable values in LINQ skip the null entries.
        /// </summary>
        private static Func<Pulse, double?> nextValues;
        private static Func<Pulse, double?> childOptions;
        private static Func<Pulse, double?> childCaption;
        private static Func<Pulse, double?> lockMap;
        private static Func<Pulse, int> uriCache;
        private static Func<Pulse, int> rootGenerator;
        private static Func<Pulse, Pulse> urlList;
        private static Func<Pulse, Pulse> generatorCache;
        private static Func<Pulse, bool> versionAvailable;
        private static Func<Athene.ActivityEventArgs<int, int>, int> namesLength;
        private static Func<Pulse, bool> captionInitialized;
        private static Func<Pulse, Athene.OptionsToken<int, int>> nameCache;
        private static Func<int, int> optionsCount;
        private static Func<Athene.OptionsToken<int, int>, int> childValues;
        /// <summary>
        /// A Func&lt;int, IEnumerable&lt;T&gt;, int&gt; has the shape of the result selector in the
        /// GroupBy overload that takes a key and the group's elements; keywordsHeader below has the
        /// same shape.
        /// </summary>
        private static Func<int, IEnumerable<Athene.OptionsToken<int, int>>, int> colorEnabled;
        private static Func<Pulse, bool> keywordsMap;
        private static Func<Pulse, Athene.OptionsToken<int, int>> captionCollection;
        private static Func<int, int> nextData;
        private static Func<Athene.OptionsToken<int, int>, int> syncObjectMap;
        private static Func<int, IEnumerable<Athene.OptionsToken<int, int>>, int> keywordsHeader;
        private static Func<Athene.OptionsToken<int, int>, int> optionsHeader;
        private static Func<Athene.OptionsToken<int, int>, int> wrapperCache;
        /// <summary>
        /// A Func&lt;IGrouping&lt;int, Pulse&gt;, IEnumerable&lt;Pulse&gt;&gt; has the shape of a
        /// SelectMany selector that flattens Pulse groups keyed by int; several fields below share
        /// this exact type.
        /// </summary>
        private static Func<IGrouping<int, Pulse>, IEnumerable<Pulse>> variableMap;
        private static Func<Pulse, int> childContainer;
        private static Func<Pulse, int> previousTimer;
        private static Func<IGrouping<int, Pulse>, IEnumerable<Pulse>> childReason;
        private static Func<Pulse, int> idID;
        private static Func<Pulse, int> generatorMap;
        private static Func<Pulse, Point> previousUrl;
        /// <summary>
        /// These take groups keyed by Point; Point compares by its X and Y values, so Pulses with
        /// equal coordinates fall into the same group.
        /// </summary>
        private static Func<IGrouping<Point, Pulse>, bool> sessionDisposed;
        private static Func<IGrouping<Point, Pulse>, IEnumerable<Pulse>> outputPosition;
        private static Func<Pulse, int> versionCollection;
        private static Func<Pulse, int> childSession;
        private static Func<IGrouping<int, Pulse>, IEnumerable<Pulse>> currentNode;
        private static Func<IGrouping<int, Pulse>, IEnumerable<Pulse>> userDataCollection;
        private static Func<IGrouping<int, Pulse>, IEnumerable<Pulse>> logList;
        private static Func<IGrouping<int, Pulse>, IEnumerable<Pulse>> sessionAvailable;
        private static Func<IGrouping<int, Pulse>, IEnumerable<Pulse>> previousColor;
        private static Func<Pulse, int> wrapperHandle;
        private static Func<Pulse, int> generatorHandle;
        private static Func<int, string> childWindow;
        /// <summary>
        /// A Func&lt;string, string, string&gt; has the shape of an Aggregate accumulator that
        /// combines two strings into one; filterCount, addressInitialized and outputLength have the
        /// same type.
        /// </summary>
        private static Func<string, string, string> timerInstance;
        private static Func<double, string> urlHeader;
        private static Func<string, string, string> filterCount;
        private static Func<int, double> parentMessage;
        private static Func<double, bool> outputEnabled;
        private static Func<double, double> currentVariable;
        private static Func<double, string> firstWrapper;
        private static Func<string, string, string> addressInitialized;
        private static Func<double, string> rootSession;
        private static Func<string, string, string> outputLength;
        private static Func<int, bool> messageLength;
        private static Func<int, bool> windowSet;
        private static Func<int, double?> parentContainer;
        /// <summary>
        /// Takes two ints and returns a double, the shape of a Select selector that also receives
        /// the element's index.
        /// </summary>
        private static Func<int, int, double> previousUserData;
        private static Func<int, double> reasonToken;
        private static Func<int, int> childOutput;
        private static Func<int, int> logInstance;
        private static Func<bool, bool> rootColor;
        private static Func<int, byte> rootTimer;
        private static Func<int, bool> namesID;
        private static Func<int, bool> activeTimer;
        private static Func<int, bool> namesCache;
        private static Func<int, int> urlMap;
        private static Func<int, bool> dataMap;
        private static Func<int, bool> addressEnabled;
        private static Func<int, double> rootPropStore;
        private static Func<int, double> nodeList;
        private static Func<double, bool> currentPropStore;
        private static Func<int, bool> uriHeader;
        private static Func<int, bool> propStorePosition;
        private static Func<int, int> keywordsList;
        private static Func<int, int> currentSyncObject;
        private static Func<int, bool> childPropStore;
        private static Func<int, bool> idHeader;
        private static Func<double, int, double> rootLine;
        private static Func<int, double> currentOutput;
        private static Func<double, int> uriToken;
        private static Func<double, double> sessionLength;
        private static Func<int, double> containerID;
        private static Func<double, int> previousPropStore;
        /// <summary>
        /// Like the other static delegates, nextContainer is held once for all instances, so
        /// assigning it from any Results5 object changes it for every other.
        /// </summary>
        private static Func<Pulse, int> nextContainer;
    }
}
