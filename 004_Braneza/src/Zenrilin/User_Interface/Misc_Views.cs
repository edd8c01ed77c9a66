namespace Braneza.Zenrilin.User_Interface
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Reflection;
  using System.Xml.Serialization;

  using Braneza.Hephaestus.Data;
  using Settings = Braneza.Hephaestus.Extensions.Settings;

  using Braneza.Thalia.Globalization;

  public class ReagentGroupView : DBView
  {
    /// <summary>
    /// Kept out of XML; it only maps slot index to property for the constructor.
    /// </summary>
    [XmlIgnore]
    private PropertyInfo[] rootManager;

    private ReagentGroupView() { }

    public ReagentGroupView(List<System.Tuple<string, string, string>> reagentGroups)
    {
      // Order fixes which slot each group fills. Each Settings name must match a property of this
      // class, or GetProperty yields null and SetValue throws.
      rootManager = new PropertyInfo[]
      {
        typeof(ReagentGroupView).GetProperty("RG0"),
        typeof(ReagentGroupView).GetProperty("RG1"),
        typeof(ReagentGroupView).GetProperty("RG2"),
      };

      // Only the first three groups are shown; slots with no matching group get an empty string,
      // and groups beyond the third are ignored.
      if (reagentGroups != null)
        for (int i = 0; i < rootManager.Length; i++)
          rootManager[i].SetValue(this, reagentGroups.Count > i ? string.Concat(new string[]
                {
                  Settings.Name_, reagentGroups[i].Item1,
                  Settings._Color_, reagentGroups[i].Item2,
                  Settings._LogCurve_, reagentGroups[i].Item3,
                  Settings._, Strings.ParentGroup.Translate(),
                }) : string.Empty
          , null);
      else
        throw new ArgumentException(Settings.Reagent_groups_todisplayarenull);
    }

    [XmlAttribute(typeof(string))]
    public string RG0 { get; set; }

    [XmlAttribute(typeof(string))]
    public string RG1 { get; set; }

    [XmlAttribute(typeof(string))]
    public string RG2 { get; set; }

    /// <summary>
    /// Writes only the XmlAttribute properties, as attributes.
    /// </summary>
    public override void WriteXml(System.Xml.XmlWriter writer)
    {
      Serialization<ReagentGroupView>.Write(writer, this);
    }
  }

  public class HistoryGroupView : DBView
  {
    [XmlIgnore]
    private PropertyInfo[] rootManager;

    private HistoryGroupView() { }

    public HistoryGroupView(Dictionary<string, int> groupCounts)
    {
      // Each entry's Name is both the dictionary key looked up and the Strings member parsed
      // below, so property names must match both.
      rootManager = new PropertyInfo[]
      {
        typeof(HistoryGroupView).GetProperty(Strings.Information.ToString()),
        typeof(HistoryGroupView).GetProperty(Strings.Operation.ToString()),
        typeof(HistoryGroupView).GetProperty(Strings.Error.ToString()),
        typeof(HistoryGroupView).GetProperty(Strings.Calibration.ToString()),
        typeof(HistoryGroupView).GetProperty(Strings.All.ToString())
      };

      if (groupCounts != null)
        for (int i = 0; i < rootManager.Length; i++)
        {
          // A category missing from the dictionary leaves its attribute empty rather than showing
          // zero.
          if (groupCounts.ContainsKey(rootManager[i].Name))
            rootManager[i].SetValue(this, 
              Settings.Name_ + 
              Strings.History.Translate() + 
              Settings._ + 
              ((Strings)Enum.Parse(typeof(Strings), rootManager[i].Name, true)).Translate() + 
              Settings._Count_ + 
              groupCounts[rootManager[i].Name].ToString() + 
              Settings._ + 
              Strings.ParentGroup.Translate(), null);
          else
            rootManager[i].SetValue(this, string.Empty, null);
        }
      else
        throw new ArgumentException(Settings.Count_DictionaryIsNull);
    }
    
    [XmlAttribute(typeof(string))]
    public string Information { get; set; }

    [XmlAttribute(typeof(string))]
    public string Operation { get; set; }

    [XmlAttribute(typeof(string))]
    public string Error { get; set; }

    [XmlAttribute(typeof(string))]
    public string Calibration { get; set; }

    [XmlAttribute(typeof(string))]
    public string All { get; set; }

    public override void WriteXml(System.Xml.XmlWriter writer)
    {
      Serialization<HistoryGroupView>.Write(writer, this);
    }
  }
}
