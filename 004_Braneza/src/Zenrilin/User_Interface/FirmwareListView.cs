using System.Collections.Generic;
using System.Xml;
using Braneza.Hephaestus.Data;

namespace Braneza.Zenrilin.User_Interface
{
	/// <summary>
	/// One page of the firmware file listing (USB.EditAction). It has the slots, page numbers and
	/// serialisation of ProgramTableListView, whose listing it repeats for firmware files.
	/// </summary>
	public class FirmwareListView : ProgramTableListView
	{
		public FirmwareListView(List<System.IO.FileInfo> fileInfoList, int currentPage, int allPage)
			: base(fileInfoList, currentPage, allPage)
		{
		}

		public override void WriteXml(XmlWriter writer)
		{
			Serialization<FirmwareListView>.Write(writer, this);
		}
	}
}
