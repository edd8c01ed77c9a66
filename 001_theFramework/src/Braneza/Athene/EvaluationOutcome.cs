/*
 * Carries one evaluation result as plain mutable state: forty doubles held as value and Std pairs,
 * three integer discriminators, three byte histograms, a result type and a sampling mode. The
 * constructor fills only the three histograms. Every other member keeps its default until a caller
 * sets it. No property validates or derives anything, so callers keep the pairs and histograms
 * consistent.
 */
using System;

namespace Braneza.Athene
{
    public class EvaluationOutcome
    {
        /// <summary>
        /// Fields come in pairs, each value followed by its Std companion. The P0..P39 properties
        /// follow this order, so each even index reads a value and the next odd index reads its
        /// companion.
        /// </summary>
        double mOrgMean;
        double mOrgMeanStd;
        double a1;
        double a1Std;
        double A2;
        double A2Std;
        double B5;
        double B5Std;
        double B15;
        double B15Std;
        double k1;
        double k1Std;
        double B35;
        double B35Std;
        double pm;
        double pmStd;
        double k4;
        double k4Std;
        double dSigma;
        double dSigmaStd;
        double eSigma;
        double eSigmaStd;
        double Entrywidth;
        double EntrywidthStd;
        double kk1;
        double kk1Std;
        double k2;
        double k2Std;
        double yield;
        double yildStd;
        double ibar4;
        double ibar4Std;
        double ibar3;
        double ibar3Std;
        double ibar4bar;
        double ibar4barStd;
        double kdiv;
        double kdivStd;
        double FracBase;
        double FracBaseStd;
        /// <summary>
        /// Discriminator positions are stored exactly as given. Nothing here checks them against
        /// the length of the matching histogram.
        /// </summary>
        int wbcDiscriminator1;
        int wbcDiscriminator2;
        int rbcDiscriminator;
        /// <summary>
        /// Histogram buffers start as whatever FunctionScope.EnableReference returns for their
        /// configured value. The properties can replace them wholesale.
        /// </summary>
        byte[] wbcHisto;
        byte[] rbcHisto;
        byte[] pltHisto;
        /// <summary>
        /// These back Type and SamplingMode, and both stay at their enum's default value unless
        /// set.
        /// </summary>
        OutcomeTypes mOrgType;
        SamplingModes mOrgMode;
        /// <summary>
        /// Each histogram is assigned from FunctionScope.EnableReference applied to its own
        /// ConfigSite.PublishConfig value. The histograms are therefore set at construction, while
        /// every numeric member stays at its default.
        /// </summary>
        public EvaluationOutcome()
        {
            WBCHisto = global::Athene.FunctionScope.EnableReference(global::Athene.ConfigSite.PublishConfig(6400));
            RBCHisto = global::Athene.FunctionScope.EnableReference(global::Athene.ConfigSite.PublishConfig(6404));
            PLTHisto = global::Athene.FunctionScope.EnableReference(global::Athene.ConfigSite.PublishConfig(6408));
        }
        /// <summary>
        /// Numbered accessors expose the paired fields by position. For example, P0 and P1 map to
        /// mOrgMean and mOrgMeanStd, and P38 and P39 map to FracBase and FracBaseStd. Code that
        /// indexes by number must keep the even-value, odd-Std convention.
        /// </summary>
        public double P0 { get => mOrgMean; set => mOrgMean = value; }
        public double P1 { get => mOrgMeanStd; set => mOrgMeanStd = value; }
        public double P2 { get => a1; set => a1 = value; }
        public double P3 { get => a1Std; set => a1Std = value; }
        public double P4 { get => A2; set => A2 = value; }
        public double P5 { get => A2Std; set => A2Std = value; }
        public double P6 { get => B5; set => B5 = value; }
        public double P7 { get => B5Std; set => B5Std = value; }
        public double P8 { get => B15; set => B15 = value; }
        public double P9 { get => B15Std; set => B15Std = value; }
        public double P10 { get => k1; set => k1 = value; }
        public double P11 { get => k1Std; set => k1Std = value; }
        public double P12 { get => B35; set => B35 = value; }
        public double P13 { get => B35Std; set => B35Std = value; }
        public double P14 { get => pm; set => pm = value; }
        public double P15 { get => pmStd; set => pmStd = value; }
        public double P16 { get => k4; set => k4 = value; }
        public double P17 { get => k4Std; set => k4Std = value; }
        public double P18 { get => dSigma; set => dSigma = value; }
        public double P19 { get => dSigmaStd; set => dSigmaStd = value; }
        public double P20 { get => eSigma; set => eSigma = value; }
        public double P21 { get => eSigmaStd; set => eSigmaStd = value; }
        public double P22 { get => Entrywidth; set => Entrywidth = value; }
        public double P23 { get => EntrywidthStd; set => EntrywidthStd = value; }
        public double P24 { get => kk1; set => kk1 = value; }
        public double P25 { get => kk1Std; set => kk1Std = value; }
        public double P26 { get => k2; set => k2 = value; }
        public double P27 { get => k2Std; set => k2Std = value; }
        public double P28 { get => yield; set => yield = value; }
        public double P29 { get => yildStd; set => yildStd = value; }
        public double P30 { get => ibar4; set => ibar4 = value; }
        public double P31 { get => ibar4Std; set => ibar4Std = value; }
        public double P32 { get => ibar3; set => ibar3 = value; }
        public double P33 { get => ibar3Std; set => ibar3Std = value; }
        public double P34 { get => ibar4bar; set => ibar4bar = value; }
        public double P35 { get => ibar4barStd; set => ibar4barStd = value; }
        public double P36 { get => kdiv; set => kdiv = value; }
        public double P37 { get => kdivStd; set => kdivStd = value; }
        public double P38 { get => FracBase; set => FracBase = value; }
        public double P39 { get => FracBaseStd; set => FracBaseStd = value; }
        public int WBCDiscriminator1 { get => wbcDiscriminator1; set => wbcDiscriminator1 = value; }
        public int WBCDiscriminator2 { get => wbcDiscriminator2; set => wbcDiscriminator2 = value; }
        public int RBCDiscriminator { get => rbcDiscriminator; set => rbcDiscriminator = value; }
        /// <summary>
        /// The getters return the stored array itself, so writing through a returned array changes
        /// this instance's histogram.
        /// </summary>
        public byte[] WBCHisto { get => wbcHisto; set => wbcHisto = value; }
        public byte[] RBCHisto { get => rbcHisto; set => rbcHisto = value; }
        public byte[] PLTHisto { get => pltHisto; set => pltHisto = value; }
        public OutcomeTypes Type { get => mOrgType; set => mOrgType = value; }
        public SamplingModes SamplingMode { get => mOrgMode; set => mOrgMode = value; }
    }
}
