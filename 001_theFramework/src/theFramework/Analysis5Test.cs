using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace theFramework
{
    public class Analysis5Test
    {
        public static string InputPath = string.Empty;
        public static string OutputPath = string.Empty;
        public static string RawfileFolderPath = string.Empty;
        public Analysis5Test() { }

        /// <summary>
        /// These defaults are public fields, so callers can repoint the paths before calling
        /// GetReferences or Evaluate.
        /// </summary>
        static Analysis5Test()
        {
            InputPath = @"Z:\analyze inputfile\analysis_5.csv";
            OutputPath = @"Z:\analyze outputfile\analysis_5.txt";
            RawfileFolderPath = @"Z:\analyze rawfile\001";
        }

        /// <summary>
        /// To obtain a reference to all information required to evaluate
        /// </summary>
        /// <returns>Any exceptions that occur within the process are cascaded.</returns>
        public static Reference[] GetReferences()
        {
            // These checks run outside the try, so a missing path reaches the caller as its own
            // exception type and is not wrapped.
            if (!new DirectoryInfo(Path.GetPathRoot(Path.GetFullPath(InputPath))).Exists) throw new DirectoryNotFoundException("Doesn't exist path " + Path.GetPathRoot(Path.GetFullPath(InputPath)));
            if (!new DirectoryInfo(Path.GetDirectoryName(Path.GetFullPath(InputPath))).Exists) throw new DirectoryNotFoundException("Doesn't exist path " + Path.GetDirectoryName(Path.GetFullPath(InputPath)));
            if (!new DirectoryInfo(Path.GetDirectoryName(Path.GetFullPath(OutputPath))).Exists) throw new DirectoryNotFoundException("Doesn't exist path " + Path.GetDirectoryName(Path.GetFullPath(OutputPath)));
            if (!File.Exists(InputPath)) throw new FileNotFoundException("Doesn't exist file");

            try
            {
                string[] records = null;

                /* Open and read the input file. */
                using (TextReader reader = new StreamReader(InputPath))
                {
                    records = (new Regex(Environment.NewLine)).Split(reader.ReadToEnd());
                    if (records.Length == 0)
                        throw new Exception("invalid file.");
                    if (records.Length == 1)
                        throw new Exception("invalid file.");
                }

                /* Generate and return a reference for all inspections. */
                var result = records
                    .Select(x => x.Split(','))
                    .Where(x => x.Length > 1).ToArray();
                // The header row is split on commas like the cells below it, so a header name may
                // hold spaces, as "#Level of concern" does.
                var segments = records[0].Split(',');
                var order = new List<Reference>();
                // The first two comma rows are not items, so item row N uses parameter list N-2.
                // For example, 5 rows with more than one field give 3 lists.
                var array = new Results5[result.Length - 2];
                var evaluationParameters = new List<List<string>>();
                for (int index = 0; index < array.Length; index++)
                {
                    array[index] = new Results5();
                    evaluationParameters.Add(new List<string>());
                }
                // Only properties whose names appear in the header can be assigned from the file.
                var properties = typeof(Results5).GetProperties().Where(x => segments.Contains(x.Name)).ToArray();
                for (int index = 0; index < result.Length; index++)
                {
                    for (int i = 0; i < segments.Length; i++)
                    {
                        // In a row shorter than the header, the missing trailing columns are
                        // skipped.
                        if (i >= result[index].Length) continue;
                        if (segments[i].Equals(@"#Index"))
                        {
                            int number = 0;
                            try
                            {
                                number = int.Parse(result[index][i]);
                            }
                            catch (Exception)
                            {
                            }
                            if (!string.IsNullOrEmpty(result[index][i]) && number != 0)
                            {
                                // This takes evaluationParameters[index - 2], so an item row may
                                // only appear at position 2 or later. The Index is used only when
                                // it parses to a non-zero number.
                                order.Add(new Reference { Index = number, EvaluationParameters = evaluationParameters[index - 2].ToArray(), Results = new Results5() });
                            }
                            else
                            {
                                // A missing, non-numeric or zero #Index stops reading the rest of
                                // this row. Any later column would otherwise attach its value to
                                // the previous item through order.Last().
                                i = segments.Length;
                            }
                        }
                        else if (segments[i].Equals(@"#RawfileName"))
                        {
                            // The cell is appended to the folder path with no separator added. For
                            // example, "x.raw" becomes "Z:\analyze rawfile\001x.raw", so the cell
                            // must supply any leading backslash.
                            order.Last().RawData = Analysis5Test.RawfileFolderPath + result[index][i];
                        }
                        else if (segments[i].Equals(@"#Profile"))
                        {
                            // The profile name is matched case-insensitively against LimitTypes.
                            order.Last().Results.Profile = (LimitTypes)Enum.Parse(typeof(LimitTypes), result[index][i], true);
                        }
                        else if (segments[i].Equals(@"#Disables"))
                        {
                            order.Last().Results.Disables = (Results5.Disable)int.Parse(result[index][i]);
                        }
                        else if (segments[i].Equals(@"#Level of concern"))
                        {
                            order.Last().LevelOfConcern = int.Parse(result[index][i]);
                        }
                        else if (segments[i].Equals(@"#Calibration"))
                        {
                            // Only the exact text "1" turns calibration on. Any other text turns
                            // it off.
                            order.Last().Calibration = result[index][i].Equals(@"1");
                        }
                        else
                        {
                            if (segments[i].Equals(@"Index"))
                            {

                                // The Index cell is read in groups of three characters. The first
                                // character is the flag key and the second is its single-digit
                                // value. For example, "A1;B0" sets Flags['A']=1 and Flags['B']=0.
                                // A group must not be cut short after its key character.
                                result[index][i].Select((str, offset) =>
                                {
                                    return (offset % 3) == 0 ? $"{str}{result[index][i][offset + 1]}" : string.Empty;
                                }).Where(x => !string.IsNullOrEmpty(x))
                                .ToList().ForEach(x =>
                                {
                                    order.Last().Results.Flags[x[0]] = int.Parse(x[1].ToString());
                                });
                                order.Last().EvaluationParameters = order.Last().EvaluationParameters.Concat(new string[] { segments[i] }).ToArray();
                            }
                            else if (!string.IsNullOrEmpty(result[index][i]))
                            {
                                // This throws if the header names a column that is not a Results5
                                // property. A property type other than double, int or string is
                                // set to null.
                                var property = properties.Single(x => x.Name.Equals(segments[i]));
                                object value = null;
                                if (property.PropertyType == typeof(Double))
                                    value = double.Parse(result[index][i], System.Globalization.CultureInfo.InvariantCulture);
                                else if (property.PropertyType == typeof(Int32))
                                    value = int.Parse(result[index][i]);
                                else if (property.PropertyType == typeof(string))
                                    value = result[index][i];
                                property.SetValue(order.Last().Results, value);
                                order.Last().EvaluationParameters = order.Last().EvaluationParameters.Concat(new string[] { segments[i] }).ToArray();
                            }
                        }
                    }
                }
                return order.ToArray();
            }
            catch (Exception ex)
            {
                // The wrapper keeps only the inner message, so callers see one generic exception
                // type.
                throw new Exception("error on the processing process." + Environment.NewLine + ex.Message);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Evaluate all inspection items.
        /// </summary>
        /// <returns>If all appraisals are adopted, they will be returned true.</returns>
        public static bool Evaluate(Reference[] references)
        {
            List<string> process = new List<string>();
            bool result = true;

            /*  Head. */
            process.Add("evaluate: " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
            process.Add(Environment.NewLine);
            foreach (var reference in references)
            {
                /* Judging each inspection item. */
                List<string> line = new List<string>();
                line.Add(reference.Index.ToString());
                Results5 evaluation = new Results5();

                RawFile rawfile = new RawFile();

                try
                {
                    using (FileStream stream = new FileStream(reference.RawData, FileMode.Open, FileAccess.Read))
                    {
                        try
                        {
                            rawfile.Feed(stream);
                        }
                        catch (Exception ex)
                        {
                            /* Omit other judgments if the raw file cannot be read. */
                            line.Add("could not read file:'" + reference.RawData + ": result=" + ex.Message);
                            result = false;
                            // The continue still runs the finally below, so the "could not read"
                            // line is written to the report.
                            continue;
                        }
                    }

                    // Calibration needs the raw file to supply at least seven calibration values.
                    // Otherwise, the indexing throws and the item is reported as failed.
                    CalibrationData5 calibration = reference.Calibration
                        ? new CalibrationData5(
                        rawfile.Calibration[0], rawfile.Calibration[1],
                        rawfile.Calibration[2], rawfile.Calibration[3],
                        rawfile.Calibration[4], rawfile.Calibration[5],
                        rawfile.Calibration[6]) : new CalibrationData5();
                    evaluation.Profile = reference.Results.Profile;
                    evaluation.Disables = reference.Results.Disables;

                    /* Analyze firmware slicing within the raw file. */
                    evaluation.Analyze(rawfile, calibration, reference.LevelOfConcern);
                    foreach (var parameter in reference.EvaluationParameters)
                    {
                        /* Compare the received evaluation parameter with the analysis result. */
                        string parse = SearchLine(parameter, reference.Results, evaluation);
                        // An empty string means the expected and analysed values match. Any other
                        // text is the mismatch description.
                        if (!string.Empty.Equals(parse))
                        {
                            // The line always starts with the Index, so every mismatch is preceded
                            // by "; ".
                            if (!line.Count.Equals(0)) line.Add("; ");
                            line.Add(parameter + ": result=" + parse);
                            result = false;
                        }
                    }
                    // The closing period is added only when at least one mismatch or error follows
                    // the Index.
                    if (!line.Count.Equals(1)) line.Add(".");
                }
                catch (Exception ex)
                {
                    line.Add("failed to evaluate:" + reference.RawData + ": result=" + ex.Message);
                    result = false;
                }
                finally
                {
                    // The line is joined with spaces, so the separators also get spaces around
                    // them.
                    process.Add(line.Aggregate((str, parse) => str + " " + parse));
                }
            }
            process.Add("End:" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
            process.Add(Environment.NewLine);
            process.Add("Check result (" + (result ? "OK" : "NG"));
            process.Add(".");
            process.Add(Environment.NewLine);
            process.Add(Environment.NewLine);
            process.Add(Environment.NewLine);

            /* Writes analysis results to file. */
            using (var stream = new FileStream(OutputPath, FileMode.Create, FileAccess.ReadWrite, FileShare.Read))
            using (StreamWriter writer = new StreamWriter(stream))
            {
                // The parts are joined with newlines, so each NewLine entry produces an extra
                // blank line in the file.
                writer.Write(process.Aggregate((str, parse) => str + Environment.NewLine + parse));
            }
            return result;
        }

        /// <summary>
        /// To search for keywords matching the evaluation parameters.
        /// </summary>
        private static string SearchLine(string parameter, Results5 expected, Results5 actual)
        {
            var property = typeof(Results5).GetProperties().SingleOrDefault(x => x.Name.Equals(parameter));
            if (property != null)
            {
                var value0 = property.GetValue(expected, null); /* Expected value. */
                var value1 = property.GetValue(actual, null);   /* Actual value. */
                if (property.PropertyType == typeof(Double))
                {
                    /* Rounds the answer float value to 4 digits. */
                    value0 = Math.Round((double)value0, 4);
                    value1 = Math.Round((double)value1, 4);
                }
                // Equals on the boxed values needs the same type and the same value. The report
                // shows the actual value first and then the expected value in parentheses.
                if (!value0.Equals(value1)) return $"{value1}({value0})";
                else return string.Empty;
            }
            else return "invalid parameter.";
        }
    }

    public class Reference
    {
        private int index;
        private string rawData;
        private int levelOfConcern;
        private bool calibration;
        private string[] parameters;
        private Results5 results;
        public Reference() { }
        public int Index { get { return index; } set { index = value; } }
        public string RawData { get { return rawData; } set { rawData = value; } }
        public int LevelOfConcern { get { return levelOfConcern; } set { levelOfConcern = value; } }
        public bool Calibration { get { return calibration; } set { calibration = value; } }
        public string[] EvaluationParameters { get { return parameters; } set { parameters = value; } }
        public Results5 Results { get { return results; } set { results = value; } }
    }
}
