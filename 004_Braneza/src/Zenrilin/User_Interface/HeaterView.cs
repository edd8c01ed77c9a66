using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Braneza.Charon.Pneumatics;
using Braneza.Hephaestus.Data;

namespace Braneza.Zenrilin.User_Interface
{
  /// <summary>
  /// View of heater temperature history and free memory. It can only be written; ReadXml throws.
  /// </summary>
  public class HeaterView : IXmlSerializable
  {
    [XmlAttribute(typeof(string))]
    public string TempGraph { get; set; }

    [XmlAttribute(typeof(string))]
    public string TempMin { get; set; }

    [XmlAttribute(typeof(string))]
    public string TempMax { get; set; }

    [XmlAttribute(typeof(string))]
    public string TempMean { get; set; }

    [XmlAttribute(typeof(string))]
    public string TempGraphMin { get; set; }

    [XmlAttribute(typeof(string))]
    public string TempGraphMax { get; set; }

    [XmlAttribute(typeof(string))]
    public string TempLast { get; set; }

    [XmlAttribute(typeof(string))]
    public string Memory { get; set; }

    [XmlAttribute(typeof(string))]
    public string TempInnerLast { get; set; }

    [XmlAttribute(typeof(string))]
    public string TempInnerGraph { get; set; }

    [XmlAttribute(typeof(string))]
    public string TempAll { get; set; }

    private HeaterView() { }

    public HeaterView(HeaterEventArgs args)
    {
      // DefaultIfEmpty lets Min and Max return 0 on an empty history instead of throwing; the text
      // fields below show "-" in that case.
      var tMin = HeaterEventArgs.TempList.Select(delegate(float[] x)
      {
        return x[1];
      }).DefaultIfEmpty().Min();
      var num = HeaterEventArgs.TempList.Select(delegate(float[] x)
      {
        return x[1];
      }).DefaultIfEmpty().Max();
      TempMin = (HeaterEventArgs.TempList.Count == 0) ? "-" : tMin.ToString("0.");
      TempMax = (HeaterEventArgs.TempList.Count == 0) ? "-" : num.ToString("0.");
      var num2 = num - tMin;
      var num3 = 0f;
      // The graph range is widened to at least 44 degrees and the data centred in it. For example,
      // readings from 100 to 120 give a span of 20, an offset of 12 and a divisor of 44, so
      // plotted values run from 12/44 to 32/44.
      if (num2 < 44f)
      {
        num3 = (44f - num2) / 2f;
        num2 = 44f;
      }
      TempGraph = string.Join(";", from x in HeaterEventArgs.TempList
      select (x[0] == 0f) ? "-" : ((double)(x[1] - tMin + num3) / num2).ToString());
      // The lower axis label is the minimum minus the padding, clamped at 0. It is cut to whole
      // numbers before subtracting.
      TempGraphMin = (HeaterEventArgs.TempList.Count == 0) ? "-" : (Math.Max((int)HeaterEventArgs.TempList.Select(delegate(float[] x)
      {
        return x[1];
      }).Min() - (int)num3, 0)).ToString("0.");
      TempGraphMax = ((HeaterEventArgs.TempList.Count == 0) ? "-" : (HeaterEventArgs.TempList.Select(delegate(float[] x)
      {
        return x[1];
      }).Max() + num3).ToString("0."));
      // The mean is rounded to one decimal, but the "0." format then prints it with no decimals.
      TempMean = ((HeaterEventArgs.TempList.Count == 0) ? "-" : Math.Round((double)HeaterEventArgs.TempList.Select(delegate(float[] x)
      {
        return x[1];
      }).Average(), 1).ToString("0."));
      TempLast = ((HeaterEventArgs.TempList.Count == 0) ? "" : string.Concat(HeaterEventArgs.TempList.Select(delegate(float[] x)
      {
        return x[1];
      }).Last().ToString("0."), "[VALOR]"));
      var memoryStatus = default(MEMORYSTATUS);
      // dwLength must hold the structure size before the GlobalMemoryStatus call.
      memoryStatus.dwLength = (uint)Marshal.SizeOf(memoryStatus);
      CyclopsInterface.GlobalMemoryStatus(out memoryStatus);
      // Memory values are divided by 1024, so a value in bytes is shown in KB.
      double num4 = (double)memoryStatus.dwAvailPhys / 1024.0;
      Memory = string.Concat(num4.ToString(""), "", ((double)memoryStatus.dwTotalPhys / 1024.0).ToString(""), "");
      TempInnerLast = ((HeaterEventArgs.TempList.Count == 0) ? "" : string.Concat(HeaterEventArgs.TempList.Select(delegate(float[] x)
      {
        return x[2];
      }).Last().ToString("0."), "[VALOR]"));
      var num5 = HeaterEventArgs.TempList.Select(delegate(float[] x)
      {
        return x[2];
      }).DefaultIfEmpty().Min();
      var num6 = HeaterEventArgs.TempList.Select(delegate(float[] x)
      {
        return x[2];
      }).DefaultIfEmpty().Max() - num5;
      var num7 = 0f;
      // Same centring as the main graph, using the third element of each sample and a minimum span
      // of 150.
      if (num6 < 150f)
      {
        num7 = (150f - num6) / 2f;
        num6 = 150f;
      }
      TempInnerGraph = string.Join(";", from x in HeaterEventArgs.TempList
      select (x[0] == 0f) ? "-" : ((double)(x[2] - num5 + num7) / num6).ToString());
      // TempAll joins the last values of the second, third and fourth elements of the latest
      // sample.
      TempAll = ((HeaterEventArgs.TempList.Count == 0) ? "" : string.Concat(HeaterEventArgs.TempList.Select(delegate(float[] x)
      {
        return x[1];
      }).Last().ToString("0."), "[VALOR]"));
      TempAll = string.Concat(new string[]
      {
        TempAll,
        "",
        ((HeaterEventArgs.TempList.Count == 0) ? "" : string.Concat(HeaterEventArgs.TempList.Select(delegate(float[] x)
        {
          return x[2];
        }).Last().ToString("0."), "[VALOR]"))
      });
      TempAll = TempAll + "" + ((HeaterEventArgs.TempList.Count == 0) ? "" : string.Concat(HeaterEventArgs.TempList.Select(delegate(float[] x)
      {
        return x[3];
      }).Last().ToString("0."), "[VALOR]"));
    }

    public XmlSchema GetSchema()
    {
      return null;
    }

    public void ReadXml(XmlReader reader)
    {
      throw new NotSupportedException();
    }

    public void WriteXml(XmlWriter writer)
    {
      Serialization<HeaterView>.Write(writer, this);
    }
  }
}
