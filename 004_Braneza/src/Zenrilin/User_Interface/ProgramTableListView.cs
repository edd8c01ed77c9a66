using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using Braneza.Hephaestus.Data;
using System.Reflection;
using System.IO;
using System.Xml.Serialization;

namespace Braneza.Zenrilin.User_Interface
{
	/// <summary>
	/// One page of a file listing written out as XML attributes. It can only be written, never read
	/// back.
	/// </summary>
	public class ProgramTableListView : IXmlSerializable
	{

		/// <summary>
		/// Looked up by name, so renaming a File property leaves a null here and the constructor
		/// fails. The order of the entries sets which file lands in which slot.
		/// </summary>
		[XmlIgnore]
		PropertyInfo[] properties = new PropertyInfo[]
		{
			typeof(ProgramTableListView).GetProperty("File0"),
			typeof(ProgramTableListView).GetProperty("File1"),
			typeof(ProgramTableListView).GetProperty("File2"),
			typeof(ProgramTableListView).GetProperty("File3"),
			typeof(ProgramTableListView).GetProperty("File4"),
			typeof(ProgramTableListView).GetProperty("File5"),
			typeof(ProgramTableListView).GetProperty("File6"),
			typeof(ProgramTableListView).GetProperty("File7"),
			typeof(ProgramTableListView).GetProperty("File8"),
		};

		private string _File0;
		private string _File1;
		private string _File2;
		private string _File3;
		private string _File4;
		private string _File5;
		private string _File6;
		private string _File7;
		private string _File8;
		private string _CurrentPage;
		private string _AllPage;

		#region Constructors

		protected ProgramTableListView() { }

		public ProgramTableListView(List<System.IO.FileInfo> fileInfoList, int currentPage, int allPage)
		{

			// The caller counts pages from zero and the screen counts from one, so currentPage 0
			// and allPage 2 give "1" of "3".
			CurrentPage = (currentPage + 1).ToString();
			AllPage = (allPage + 1).ToString();

			// Every slot is filled. Slots past the end of the list get an empty string, so none is
			// left null. Files after the ninth are ignored.
			for (int i = 0, length = properties.Length; i < length; i++)
			{
				PropertyInfo property = properties[i];

				// A null list fails here.
				if (fileInfoList.Count > i)
					property.SetValue(this, fileInfoList[i].Name, null);
				else
					property.SetValue(this, string.Empty, null);
			}
		}
		#endregion

		#region Properties

		[XmlAttribute(typeof(string))]
		public string File0
		{
			get
			{
				return _File0;
			}
			set
			{
				_File0 = value;
			}
		}

		[XmlAttribute(typeof(string))]
		public string File1
		{

			get
			{
				return _File1;
			}
			set
			{
				_File1 = value;
			}
		}

		[XmlAttribute(typeof(string))]
		public string File2
		{

			get
			{
				return _File2;
			}
			set
			{
				_File2 = value;
			}
		}

		[XmlAttribute(typeof(string))]
		public string File3
		{

			get
			{
				return _File3;
			}
			set
			{
				_File3 = value;
			}
		}

		[XmlAttribute(typeof(string))]
		public string File4
		{

			get
			{
				return _File4;
			}
			set
			{
				_File4 = value;
			}
		}

		[XmlAttribute(typeof(string))]
		public string File5
		{

			get
			{
				return _File5;
			}
			set
			{
				_File5 = value;
			}
		}

		[XmlAttribute(typeof(string))]
		public string File6
		{

			get
			{
				return _File6;
			}
			set
			{
				_File6 = value;
			}
		}

		[XmlAttribute(typeof(string))]
		public string File7
		{

			get
			{
				return _File7;
			}
			set
			{
				_File7 = value;
			}
		}

		[XmlAttribute(typeof(string))]
		public string File8
		{

			get
			{
				return _File8;
			}
			set
			{
				_File8 = value;
			}
		}

		[XmlAttribute(typeof(string))]
		public string CurrentPage
		{
			get
			{
				return _CurrentPage;
			}
			set
			{
				_CurrentPage = value;
			}
		}

		[XmlAttribute(typeof(string))]
		public string AllPage
		{
			get
			{
				return _AllPage;
			}
			set
			{
				_AllPage = value;
			}
		}

		#endregion

		#region Methods

		public XmlSchema GetSchema()
		{
			// Returning null is what IXmlSerializable expects when no schema is given.
			return null;
		}

		public void ReadXml(XmlReader reader)
		{
			// This listing is only written for display, so reading it back is refused.
			throw new NotSupportedException();
		}

		public virtual void WriteXml(XmlWriter writer)
		{
			Serialization<ProgramTableListView>.Write(writer, this);
		}
		#endregion
	}
}
