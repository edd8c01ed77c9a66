namespace theFramework
{
    using System;
    using System.Linq;

    // Analyze pulses and return differential blood count.
    public partial class Results5
    {
        void BuildPartition(double[] data, out double _MN, out double _LM)
        { _LM = _MN = Config.Log("sMON").Item2;
            double n1 = 0.0, n2 =Config.Log("sEOS").Item2, n6;
            double Xc = Config.Log("sLYM").Item2, mPos = 0.0;
            int itL;
            XmlFileCollection f = new XmlFileCollection();

            // With 32 samples or fewer both outputs keep the sMON default and nothing is
            // estimated.
            if (data.Length > 32)
            {
                f.sessionInitialized = data.Min();
                // Values are remapped through SelectIcon only when the minimum is below 1, which
                // keeps the later logarithms away from zero and negative inputs.
                if (f.sessionInitialized < 1.0)
                    data = data.Select(f.SelectIcon).ToArray();

                n6 = data.Sum();
                for (int i = Document.activeBuilds;
                    i < data.Length; i++)
                {
                    // n2 holds the running total before this bin, so n1 - n2 is exactly data[i].
                    n2 = n1;
                    n1 += data[i];

                    // Scans the running total from index Document.activeBuilds on for the first
                    // index whose cumulative share reaches 99 percent; if none does, Xc keeps the
                    // sLYM default.
                    if (n1 / n6 >= 0.99)
                    {
                        // Interpolates back inside bin i: with n1/n6 = 0.995 and the bin adding
                        // 0.02 of the total, Xc = i - 0.005/0.02 = i - 0.25.
                        Xc = i - ((n1 / n6 - 0.99) / ((n1 - n2) / n6));
                        break;
                    }
                }

                // mPos is the data-weighted mean of DisableSolution over the samples; a zero sum
                // gives NaN.
                mPos = data.Select(DisableSolution).Sum()/ data.Sum();
                itL = data.ToList().IndexOf(data.Max());

                // Xc must be positive here, otherwise Math.Log gives NaN or negative infinity.
                _MN = Math.Log(Xc);
                // If log(mPos) falls below _MN the square root argument goes negative (for a
                // positive LMSqToRaw) and _LM becomes NaN.
                _LM = Math.Sqrt(Config.Log("LMSqToRaw").Item2 *
                    (Math.Log(mPos) - _MN));
            }
        }
        private ResultsInner RebuildContext()
        {
            ResultsInner result = new ResultsInner();

            result.SCATTER = new byte[256 * 256];
            result.SCATTERLAYERS = new byte[256 * 256];
            result.mask = new byte[256 * 256];

            // Build layers first for mask (mono - a comp, neut - d comp, eosi - f comp, 
            // baso - non comp) distribution in scatter plot
            for (int j = 0; j < Document.mMax; j++)
                for (int i = 0; i < Document.mMax; i++)
                {
                    // Every cell starts at 0, so any cell no section claims is counted as LYM
                    // further down.
                    result.mask[i + (j * Document.mMax)] = 0;

                    // Cells inside both monocyte bounds get class 1, which the tally counts as MON.
                    if (SplitCommand(i, j, _BX, _BY, _MN, // section _MON 
                        Config.Log("mMON").Item1) &&
                        SplitCommand(i, j, 0, _LM, _BX, _BY))
                        result.mask[i + (j * Document.mMax)] = 1;

                    // section _LYMм_BX_BY - init stela mask
                    else if (SplitCommand(i, j, _LX, _LY, _BX, _BY) &&
                        SplitCommand(i, j, 0, _LY, _LX, _LY) &&
                        SplitCommand(i, j, _BX, _BY, 255, _LM))
                        result.mask[i + (j * Document.mMax)] = 0;

                    // section _Mss_EXEY - neut mask
                    else if (SplitCommand(i, j, _EX, 0, _EX, _EY) &&
                        SplitCommand(i, j, _EX, _EY, _BX, _BY))
                        result.mask[i + (j * Document.mMax)] = 2;

                    // section _NE - eosi mask 1
                    else if ((_EX == _NE && _EY == _NEY &&
                        SplitCommand(i, j, _NET, 0, _NE, _NEY) &&
                        SplitCommand(i, j, _NE, _NEY, _NE, 255)) ||
                        (_NE == _EX && _NEY < _EY &&
                        SplitCommand(i, j, _NET, 0, _NE, _NEY) &&
                        SplitCommand(i, j, _NE, _NEY, _NE, 255)) ||
                        (_NE == _EX && _NEY > _EY &&
                        SplitCommand(i, j, _NET, 0, _NE, _NEY) &&
                        SplitCommand(i, j, _NE, _NEY, _NE, 255)) ||
                        (_NEY == _EY && _NE >_EX &&
                        ((SplitCommand(i, j, _NET, 0, _NE, _NEY) ||
                        SplitCommand(i, j, _NE, _NEY, _EX, _EY)) &&
                        SplitCommand(i, j, _EX, _EY, _EX, 255))) ||
                        (_NEY == _EY && _NE < _EX &&
                        ((SplitCommand(i, j, _NET, 0, _NE, _NEY) &&
                        SplitCommand(i, j, _NE, _NEY, _EX, _EY)) ||
                        (SplitCommand(i, j, _NET, 0, _NE, _NEY) &&
                        SplitCommand(i, j, _EX, _EY, _EX, 255)))) ||
                        (_NEY > _EY && _NE < _EX &&
                        (SplitCommand(i, j, _NET, 0, _NE, _NEY) &&
                        (SplitCommand(i, j, _NE, _NEY, _EX, _EY) ||
                        SplitCommand(i, j, _EX, _EY, _EX, 255)))) ||
                        (_NEY > _EY && _NE > _EX &&
                        (SplitCommand(i, j, _NET, 0, _NE, _NEY) &&
                        SplitCommand(i, j, _NE, _NEY, _EX, _EY) &&
                        SplitCommand(i, j, _EX, _EY, _EX, 255))) ||
                        (_NEY < _EY && _NE < _EX &&
                        ((SplitCommand(_EX, _EY, _NET, 0, _NE, _NEY) &&
                        SplitCommand(i, j, _NET, 0, _NE, _NEY) &&
                        SplitCommand(i, j, _NE, _NEY, _EX, _EY)) ||
                        (SplitCommand(i, j, _NET, 0, _NE, _NEY) &&
                        SplitCommand(i, j, _EX, _EY, _EX, 255)))) ||
                        (_NEY < _EY && _NE > _EX &&
                        ((SplitCommand(i, j, _NET, 0, _NE, _NEY) &&
                        SplitCommand(i, j, _EX, _EY, _EX, 255)) ||
                        (SplitCommand(i, j, _NE, _NEY, _EX, _EY) &&
                        SplitCommand(i, j, _EX, _EY, _EX, 255)))))
                        result.mask[i + (j * Document.mMax)] = 3;
                }

            // One percent of low intensity breach.
            if (!SelectContext(Disable.trimNone))
            {
                // A fixed seed makes the scattered 4 and 5 cells come out the same on every run.
                Random strm = new Random(10);
                for (int j = 0; j < Document.mMax; j++)
                    for (int i = 0; i < Document.mMax; i++)
                    {
                        if (!SplitCommand(i, j, _LX, _LY, _BX, _BY) &&
                            SearchConfig(i, j, _BX, _BY, _EX, _EY) &&
                            SplitCommand(i, j, _EX, 0, _EX, _EY))
                            result.mask[i + (j * Document.mMax)] =
                                (byte)(Math.Round(strm.NextDouble() * 100.0, 0) ==
                                    1 ? 4 : result.mask[i + (j * Document.mMax)]);

                        if ((!SplitCommand(i, j, _LX, _LY, _BX, _BY) &&
                            SearchConfig(i, j, _LX, _LY, _BX, _BY) &&
                            SplitCommand(i, j, 0, _LY, _LX, _LY) &&
                            SplitCommand(i, j, _BX, _BY, 255, _LM)) ||
                            (!SplitCommand(i, j, 0, _LY, _LX, _LY) &&
                            SearchConfig(i, j, 0, _LY, _LX, _LY) &&
                            SplitCommand(i, j, _LX, _LY, _BX, _BY)) ||
                            (!SplitCommand(i, j, _BX, _BY, 255, _LM) &&
                            SearchConfig(i, j, _BX, _BY, 255, _LM) &&
                            SplitCommand(i, j, _LX, _LY, _BX, _BY)))
                            result.mask[i + (j * Document.mMax)] = 
                                (byte)(Math.Round(strm.NextDouble() * 100.0, 0) == 1 ? 5 :
                                    result.mask[i + (j * Document.mMax)]);
                    }
            }

            Int32 xCoord;
            byte cnt;
            double lab;
            foreach (Pulse fData in Channel2.Nice)
            {
                // Peaks of 0 or above 255 are dropped so the index stays inside the 256*256
                // arrays.
                if (fData.Peak == 0 || fData.Other.Peak == 0 ||
                    fData.Peak > 255 || fData.Other.Peak > 255)
                    continue;

                // The row comes from this pulse's peak and the column from the paired pulse's
                // peak, giving index Peak*256 + Other.Peak.
                xCoord = fData.Peak * 256 + fData.Other.Peak;
                result.SCATTER[xCoord] = result.mask[xCoord];
                // The top three bits hold a hit count and the low five bits hold the class; past
                // seven hits the count wraps, because the shift pushes it out of the byte.
                cnt = (byte)((result.SCATTERLAYERS[xCoord] >> 5) + 1);

                result.SCATTERLAYERS[xCoord] = (byte)((cnt << 5) + result.mask[xCoord]);

                switch (result.mask[xCoord])
                {
                    case 0: result.LYM += Config.Log("Class:LYM").Item2; break;
                    case 1: result.MON += Config.Log("Class:MON").Item2; break;
                    case 2: result.NEU += Config.Log("Class:NEU").Item2; break;
                    case 3: result.EOS += Config.Log("Class:EOS").Item2; break;
                    case 5: result.BAS += Config.Log("Class:BAS").Item2; break;
                    default: break;
                }
            }
            result.WBC = Math.Round(Channel2.Ugly.Count /
                Config.Log("WBCConst").Item2, 1);

            // Adding 0.0001 keeps the division finite when no pulse was classified.
            lab = result.LYM + result.MON + result.NEU + result.EOS + result.BAS + 0.0001;
            // Percentages are reported only when WBC is above cDefRemove; otherwise every fraction
            // and its s-value is set to zero.
            if (result.WBC > Config.Log("cDefRemove").Item2)
            {
                result.LYM = Math.Round(result.LYM * 100.0 / lab, 1);
                result.MON = Math.Round(result.MON * 100.0 / lab, 1);
                result.NEU = Math.Round(result.NEU * 100.0 / lab, 1);
                result.EOS = Math.Round(result.EOS * 100.0 / lab, 1);
                // BAS is taken as the remainder, so the five rounded values always add up to 100.
                result.BAS = Math.Round(100.0 - result.LYM - result.MON - result.NEU - result.EOS, 1);
            }
            else
            {
                result.BAS = result.EOS = result.NEU = result.MON = result.LYM = 00.0;
                result.sBAS = result.sEOS = result.sNEU = result.sMON = result.sLYM = 00.0;
            }

            return result;
        }
    }
}
