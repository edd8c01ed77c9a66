using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Reflection;
using System.Xml;
using Braneza.Hephaestus.Data;
using Braneza.Hephaestus;

namespace Braneza.Zenrilin.User_Interface
    {
    /// <summary>
    /// A view of a list of Stress objects.
    /// </summary>
    public class StressListView
        : DBView
        {
        private StressListView() { }

        /// <summary>
        /// Create a new list view of the specified Stress Results.
        /// </summary>
        /// <param name="ows">The Stress Results to turn into a list view.</param>
        /// <param name="oi">Information about how the Stress Results were matched
        /// against a search.</param>
        public StressListView( StressListItem[] ows, OutcomeInfo oi )
            {
            // Each entry is a PropertyInfo for one of the OL1..OL9 attributes on this class,
            // resolved by name through StreamEditor.SelectIcon. Setting root[i] through reflection
            // fills the matching page slot.
            root = new PropertyInfo[ 9 ];
            root[ 0 ] = typeof( StressListView ).GetProperty( StreamEditor.SelectIcon(162) );
            root[ 1 ] = typeof( StressListView ).GetProperty( StreamEditor.SelectIcon(169) );
            root[ 2 ] = typeof( StressListView ).GetProperty( StreamEditor.SelectIcon(176) );
            root[ 3 ] = typeof( StressListView ).GetProperty( StreamEditor.SelectIcon(183) );
            root[ 4 ] = typeof( StressListView ).GetProperty( StreamEditor.SelectIcon(190) );
            root[ 5 ] = typeof( StressListView ).GetProperty( StreamEditor.SelectIcon(197) );
            root[ 6 ] = typeof( StressListView ).GetProperty( StreamEditor.SelectIcon(204) );
            root[ 7 ] = typeof( StressListView ).GetProperty( StreamEditor.SelectIcon(211) );
            root[ 8 ] = typeof( StressListView ).GetProperty( StreamEditor.SelectIcon(218) );

            // Only a null array is rejected here. An empty array is accepted and gives empty
            // slots.
            if( ows == null )
                {
                throw new ArgumentException( StreamEditor.SelectIcon(225) );
                }

            for( int i = 0; i < root.Length; ++i )
                {
                string flagsWBC = string.Empty;
                string flagsPLT = string.Empty;

                // Slots past the end of ows stay empty, so a short last page still writes every
                // attribute as an empty string.
                if( ows.Length > i )
                    {
                    // For each listed flag code that appears, the character at that code's first
                    // occurrence is removed. Whatever text is left afterwards is what marks
                    // flagsWBC as non-empty in the WBC score below.
                    flagsWBC = ( ows[ i ].ov.WBCFlagsOriginal.Contains( FlagsWBC.WBC_AGG.ToString() ) ) ? ows[ i ].ov.WBCFlagsOriginal.Remove( ows[ i ].ov.WBCFlagsOriginal.IndexOf( FlagsWBC.WBC_AGG.ToString() ), 1 ) : ows[ i ].ov.WBCFlagsOriginal;
                    flagsWBC = ( flagsWBC.Contains( FlagsWBC.WBC_ABN.ToString() ) ) ? flagsWBC.Remove( flagsWBC.IndexOf( FlagsWBC.WBC_ABN.ToString() ), 1 ) : flagsWBC;
                    flagsWBC = ( flagsWBC.Contains( FlagsWBC.WBC_ATL.ToString() ) ) ? flagsWBC.Remove( flagsWBC.IndexOf( FlagsWBC.WBC_ATL.ToString() ), 1 ) : flagsWBC;
                    flagsWBC = ( flagsWBC.Contains( FlagsWBC.WBC_DWR.ToString() ) ) ? flagsWBC.Remove( flagsWBC.IndexOf( FlagsWBC.WBC_DWR.ToString() ), 1 ) : flagsWBC;
                    // The same single-character removal is applied to the PLT flags, for
                    // OTH_PLT_CLM only.
                    flagsPLT = ( ows[ i ].ov.PLTFlagsOriginal.Contains( FlagsPLT.OTH_PLT_CLM.ToString() ) ) ? ows[ i ].ov.PLTFlagsOriginal.Remove( ows[ i ].ov.PLTFlagsOriginal.IndexOf( FlagsPLT.OTH_PLT_CLM.ToString() ), 1 ) : ows[ i ].ov.PLTFlagsOriginal;
                    }

                // The slot text uses the fixed resource separators in this exact order, and
                // whatever reads the slot depends on that order. Adding, dropping or reordering a
                // value shifts every later field.
                root[ i ].SetValue(
                    this,
                    ( ows.Length > i ) ?
                        StreamEditor.SelectIcon(300) + ows[ i ].ov.Date.ToString() + StreamEditor.SelectIcon(311) + ows[ i ].ov.SampleID + StreamEditor.SelectIcon(332)
                        + ows[ i ].ov.RBC + StreamEditor.SelectIcon(343) + ows[ i ].ov.HGB + StreamEditor.SelectIcon(354) + ows[ i ].ov.WBC + StreamEditor.SelectIcon(365) + ows[ i ].ov.PLT
                        + StreamEditor.SelectIcon(376) + ows[ i ].ov.WBCDCLevel0Min + StreamEditor.SelectIcon(395) + ows[ i ].ov.WBCDCLevel0Max + StreamEditor.SelectIcon(414) + ows[ i ].ov.WBCDCLevel1Min
                        + StreamEditor.SelectIcon(433) + ows[ i ].ov.WBCDCLevel1Max + StreamEditor.SelectIcon(452) + ows[ i ].ov.WBCDCLevel2Min + StreamEditor.SelectIcon(471) + ows[ i ].ov.WBCDCLevel2Max
                        + StreamEditor.SelectIcon(490) + ows[ i ].ov.RBCProbeVMin + StreamEditor.SelectIcon(509) + ows[ i ].ov.RBCProbeVMax + StreamEditor.SelectIcon(528)
                        + ows[ i ].ov.WBCFlags + StreamEditor.SelectIcon(547) + ows[ i ].ov.RBCFlags + StreamEditor.SelectIcon(566) + ows[ i ].ov.PLTFlags + StreamEditor.SelectIcon(585) + ows[ i ].ov.TechnicalFlags
                        + StreamEditor.SelectIcon(616) + ( ( ( ows[ i ].ov.WBCFlagsOriginal.Contains( FlagsWBC.WBC_ABN.ToString() ) || ows[ i ].ov.WBCFlagsOriginal.Contains( FlagsWBC.WBC_DWA.ToString() ) || ows[ i ].ov.WBCFlagsOriginal.Contains( FlagsWBC.WBC_DWB.ToString() ) || ows[ i ].ov.WBCFlagsOriginal.Contains( FlagsWBC.WBC_DWR.ToString() ) ) ? 1 : 0 )
                        + ( ( flagsWBC.Length > 0 ) ? 65 : 0 ) ) + StreamEditor.SelectIcon(657) +( ( ( ows[ i ].ov.PLTFlagsOriginal.Contains( FlagsPLT.OTH_PLT_CLM.ToString() ) ) ? 65 : 0 ) + ( ( flagsPLT.Length > 0 ) ? 65 : 0 ) ) + StreamEditor.SelectIcon(698) + ows[ i ].ov.GroupInfo + StreamEditor.SelectIcon(721) + ows[ i ].LevelOfConcern.ToString().ToLower()
                        : string.Empty,
                    null );
                }

            // OutcomeInfo counts from zero but the screens show counts from one. For example,
            // oi.PageCount 2 is shown as "3", and oi.CurrentPage 0 is shown as "1". A null oi
            // throws here, after all the slots have been filled.
            PageCount = ( oi.PageCount + 1 ).ToString();
            CurrentPage = ( oi.CurrentPage + 1 ).ToString();
            ItemCount = oi.ItemCount.ToString();
            }

        [XmlAttribute( typeof( String ) )]
        public String OL1
            {
            get { return ol1; }
            set { ol1 = value; }
            }

        [XmlAttribute(typeof( String ))]
        public String OL2
            {
            get { return ol2; }
            set { ol2 = value; }
            }

        [XmlAttribute(typeof( String ))]
        public String OL3
            {
            get { return ol3; }
            set { ol3 = value; }
            }

        [XmlAttribute(typeof( String ))]
        public String OL4
            {
            get { return ol4; }
            set { ol4 = value; }
            }

        [XmlAttribute(typeof( String ))]
        public String OL5
            {
            get { return ol5; }
            set { ol5 = value; }
            }

        [XmlAttribute(typeof( String ))]
        public String OL6
            {
            get { return ol6; }
            set { ol6 = value; }
            }

        [XmlAttribute(typeof( String ))]
        public String OL7
            {
            get { return ol7; }
            set { ol7 = value; }
            }

        [XmlAttribute(typeof( String ))]
        public String OL8
            {
            get { return ol8; }
            set { ol8 = value; }
            }

        [XmlAttribute(typeof( String ))]
        public String OL9
            {
            get { return ol9; }
            set { ol9 = value; }
            }

        [XmlAttribute]
        public String PageCount
            {
            get { return pageCount; }
            set { pageCount = value; }
            }

        [XmlAttribute]
        public String CurrentPage
            {
            get { return currentPage; }
            set { currentPage = value; }
            }

        [XmlAttribute]
        public String ItemCount
            {
            get { return itemCount; }
            set { itemCount = value; }
            }

        public override void WriteXml( XmlWriter writer )
            {
            // The view is written as attributes on a single element using the XmlAttribute
            // markings above. The root array is excluded by XmlIgnore.
            Serialization<StressListView>.Write( writer, this );
            }

        [XmlIgnore]
        private PropertyInfo[]
            root;
        private String ol1;
        private String ol2;
        private String ol3;
        private String ol4;
        private String ol5;
        private String ol6;
        private String ol7;
        private String ol8;
        private String ol9;
        private String pageCount;
        private String currentPage;
        private String itemCount;
        }
    }
