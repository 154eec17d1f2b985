/*
 * Reads a file's metadata through the Windows Shell and stores each non-empty detail column under
 * its column index. The constructor runs _extractFileProperties once. For PDF files, iTextSharp
 * then fills in title, keywords, subject, author and page count where the shell gave nothing. The
 * nested classes hold a back-reference and turn a property name into a PropertyInfoEnum value,
 * whose number is the dictionary key. If the file does not exist, nothing is read and the grouped
 * accessors return null.
 */
using System;
using System.IO;
using iTextSharp.text.pdf;
using Valdera.Kernel.Core;
using System.Collections.Generic;

namespace Valdera.Kernel.IO
{

	#region UbiFileInfo

	public class UbiFileInfo
	{
		/// <summary>
		/// Each value is the column index used as the dictionary key. Members are found by exact
		/// name through Enum.Parse, so renaming one breaks the matching string in the nested
		/// classes.
		/// </summary>
		public enum PropertyInfoEnum
		{
			Name = 0,
			Size = 1,
			TypeOfFile = 2,
			LastWrite = 3,
			CreationTime = 4,
			LastAccess = 5,
			Attributes = 6,
			Type = 9,
			Owner = 10,
			Computer = 53,

			DirectoryName = 175,
			Location = 176,
			LocationLabel = 177,
			FullName = 179,

			ArtistInvolved = 13,
			Album = 14,
			Year = 15,
			Gender = 16,
			Number = 26,
			Time = 27,
			ArtistAlbum = 216,

			Tags = 18,
			Title = 21,
			Subject = 22,
			Categories = 23,
			Comments = 24,
			SubTitle = 195,

			Authors = 20,
			Company = 33,
			ProgramName = 35,
			DateContentCreated = 143,
			DateLastPrinted = 144,
			DateLastSaved = 145,
			TotalTimeEdition = 150,
			EncodedBy = 192,
			Publisher = 194,

			Protected = 29,

			ContentState = 126,
			PageCount = 148,
			WordCount = 151,
			Language = 184,

		}

		#region Champs

		/// <summary>
		/// Columns 0 to 299 are queried; every enum value here is below this bound.
		/// </summary>
		private const int PROPERTYCOUNT = 300;
		/// <summary>
		/// Stays null when the file does not exist; otherwise it holds only the columns whose text
		/// was non-empty.
		/// </summary>
		private Dictionary<int, string> _properties;
		private FileInfo _fileInfo;
		private FileProperty _file;
		private DescriptionProperty _description;
		private OriginProperty _origin;
		private ContentProperty _content;
		private MediaProperty _media;
		#endregion

		#region Accesseurs

		public FileInfo FileInfo
		{
			get { return _fileInfo; }
		}

		public FileProperty File
		{
			get { return _file; }
		}

		public DescriptionProperty Description
		{
			get { return _description; }
		}

		public OriginProperty Origin
		{
			get { return _origin; }
		}

		public ContentProperty Content
		{
			get { return _content; }
		}

		public MediaProperty Media
		{
			get { return _media; }
		}

		#endregion

		#region Constructeurs

		internal UbiFileInfo(string fileName)
		{
			//Le nom du fichier recu en param
			_fileInfo = new FileInfo(fileName);

			//Extraction des propriétés
			_extractFileProperties();
		}

		#endregion

		#region Methodes

		/// <summary>
		/// retourne une des proprietes du fichier
		/// </summary>
		/// <param name="propertyInfo"></param>
		/// <returns></returns>
		public string GetProperty(Valdera.Kernel.IO.UbiFileInfo.PropertyInfoEnum propertyInfo)
		{
			// Returns null both when nothing was read and when the column was empty for this file.
			if (_properties != null && _properties.ContainsKey((int)propertyInfo))
				return _properties[(int)propertyInfo];
			else
				return null;
		}

		/// <summary>
		/// Retourne une des proprietes du fichier
		/// </summary>
		/// <param name="name">Propriete cherchée</param>
		/// <returns></returns>
		private string _getPropertyByName(string name)
		{
			// This Enum.Parse overload is case-sensitive and throws ArgumentException for a name
			// that is not a member.
			UbiFileInfo.PropertyInfoEnum propertyInfo = (UbiFileInfo.PropertyInfoEnum)System.Enum.Parse(typeof(UbiFileInfo.PropertyInfoEnum), name);
			return GetProperty(propertyInfo);
		}

		private void _extractFileProperties()
		{
			// When the file is missing, _properties and all five grouped property objects stay
			// null.
			if (_fileInfo.Exists)
			{
				// Late-bound COM: Shell.Application gives a folder object for the directory and an
				// item for the file. GetDetailsOf(item, column) then returns that column's display
				// text.
				dynamic shell = Activator.CreateInstance(Type.GetTypeFromProgID("Shell.Application", true)); // Shell32 COM, late-bound
				dynamic doc = shell.NameSpace(_fileInfo.DirectoryName);
				dynamic i = doc.ParseName(_fileInfo.Name);

				_properties = new Dictionary<int, string>();
				string val = string.Empty;
				// Empty strings are skipped, so an absent key and an empty column look the same to
				// callers.
				for (int j = 0; j < PROPERTYCOUNT; j++)
				{
					val = doc.GetDetailsOf(i, j);
					if (!string.IsNullOrEmpty(val))
						_properties.Add(j, val);
				}

				// This EndsWith is case-sensitive, so an extension written as ".PDF" skips the PDF
				// pass.
				if (_fileInfo.Extension.EndsWith(".pdf"))
					_extractPdfInfo();

				_file = new FileProperty(this);
				_description = new DescriptionProperty(this);
				_origin = new OriginProperty(this);
				_content = new ContentProperty(this);
				_media = new MediaProperty(this);
			}
		}

		private void _extractPdfInfo()
		{
			try
			{
				var titleKey = "Title";
				var keywordKey = "Keywords";
				var subjectKey = "Subject";
				var authorKey = "Author";

				PdfReader reader = new PdfReader(_fileInfo.FullName);
				// Keys 21, 18, 22 and 20 are the Title, Tags, Subject and Authors enum values.
				// Shell values win, and PDF values only fill the gaps.
				if ((reader.Info.ContainsKey(titleKey)) && (!_properties.ContainsKey(21)))
					_properties.Add(21, reader.Info[titleKey]);
				if ((reader.Info.ContainsKey(keywordKey)) && (!_properties.ContainsKey(18)))
					_properties.Add(18, reader.Info[keywordKey]);
				if ((reader.Info.ContainsKey(subjectKey)) && (!_properties.ContainsKey(22)))
					_properties.Add(22, reader.Info[subjectKey]);
				if ((reader.Info.ContainsKey(authorKey)) && (!_properties.ContainsKey(20)))
					_properties.Add(20, reader.Info[authorKey]);
				// Column 148 is PageCount; it takes the PDF page count only when the shell gave
				// nothing.
				if (!_properties.ContainsKey(148))
					_properties.Add(148, reader.NumberOfPages.ToString());
			}
			catch
			{
			}
		}

		#endregion

		#region Sous classes
		/// <summary>
		/// Every getter reads the parent's dictionary on each access, so nothing is copied into
		/// this object.
		/// </summary>
		public class FileProperty
		{
			private UbiFileInfo _ubiFileInfo;

			internal FileProperty(UbiFileInfo ubiFileInfo)
			{
				UbiCore.Assert(ubiFileInfo != null);

				_ubiFileInfo = ubiFileInfo;
			}

			public String Name
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("Name");
				}
			}
			public String FullName
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("FullName");
				}
			}
			public String TypeOfFile
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("TypeOfFile");
				}
			}
			public String Type
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("Type");
				}
			}
			public String Location
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("Location");
				}
			}
			public String LocationLabel
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("LocationLabel");
				}
			}
			public String Size
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("Size");
				}
			}
			public String CreationTime
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("CreationTime");
				}
			}
			public String LastWrite
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("LastWrite");
				}
			}
			public String LastAccess
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("LastAccess");
				}
			}
			public String Attributes
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("Attributes");
				}
			}
			public String Owner
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("Owner");
				}
			}
			public String Computer
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("Computer");
				}
			}
		}

		public class DescriptionProperty
		{
			private UbiFileInfo _ubiFileInfo;

			internal DescriptionProperty(UbiFileInfo ubiFileInfo)
			{
				UbiCore.Assert(ubiFileInfo != null);

				_ubiFileInfo = ubiFileInfo;
			}

			public string Title
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("Title");
				}
			}
			public string Subject
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("Subject");
				}
			}
			/// <summary>
			/// Splits on ';' without trimming: "a;b" gives ["a","b"] while "a; b" gives ["a"," b"].
			/// Returns null when the column is absent.
			/// </summary>
			public string[] Tags
			{
				get
				{
					string tags = _ubiFileInfo._getPropertyByName("Tags");
					if (tags != null)
						return tags.Split(';');
					else
						return null;

				}
			}
			public string Comments
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("Comments");
				}
			}
			/// <summary>
			/// Same split rule as Tags.
			/// </summary>
			public string[] Categories
			{
				get
				{
					string categories = _ubiFileInfo._getPropertyByName("Categories");
					if (categories != null)
						return categories.Split(';');
					else
						return null;
				}
			}
			public string SubTitle
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("SubTitle");
				}
			}
		}

		public class OriginProperty
		{
			private UbiFileInfo _ubiFileInfo;

			internal OriginProperty(UbiFileInfo ubiFileInfo)
			{
				UbiCore.Assert(ubiFileInfo != null);

				_ubiFileInfo = ubiFileInfo;
			}

			/// <summary>
			/// Same split rule as Tags; for a PDF this can hold the Author entry added by
			/// _extractPdfInfo.
			/// </summary>
			public string[] Authors
			{
				get
				{
					string authors = _ubiFileInfo._getPropertyByName("Authors");
					if (authors != null)
						return authors.Split(';');
					else
						return null;
				}
			}
			public string Protected
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("Protected");
				}
			}
			public string ProgramName
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("ProgramName");
				}
			}
			public string Company
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("Company");
				}
			}
			public string DateContentCreated
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("DateContentCreated");
				}
			}
			public string DateLastSaved
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("DateLastSaved");
				}
			}
			public string DateLastPrinted
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("DateLastPrinted");
				}
			}
			public string TotalTimeEdition
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("TotalTimeEdition");
				}
			}
			public string EncodedBy
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("EncodedBy");
				}
			}
			public string Publisher
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("Publisher");
				}
			}
		}

		public class ContentProperty
		{
			private UbiFileInfo _ubiFileInfo;

			internal ContentProperty(UbiFileInfo ubiFileInfo)
			{
				UbiCore.Assert(ubiFileInfo != null);

				_ubiFileInfo = ubiFileInfo;
			}

			public string ContentState
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("ContentState");
				}
			}
			public string PageCount
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("PageCount");
				}
			}
			public string WordCount
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("WordCount");
				}
			}
			public string Language
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("Language");
				}
			}
			/// <summary>
			/// Reads the same column as OriginProperty.Publisher.
			/// </summary>
			public string Publisher
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("Publisher");
				}
			}

		}

		public class MediaProperty
		{
			private UbiFileInfo _ubiFileInfo;

			internal MediaProperty(UbiFileInfo ubiFileInfo)
			{
				UbiCore.Assert(ubiFileInfo != null);

				_ubiFileInfo = ubiFileInfo;
			}

			public string ArtistInvolved
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("ArtistInvolved");
				}
			}
			public string Album
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("Album");
				}
			}
			public string Year
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("Year");
				}
			}
			public string Gender
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("Gender");
				}
			}
			public string Number
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("Number");
				}
			}
			public string Time
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("Time");
				}
			}
			public string ArtistAlbum
			{
				get
				{
					return _ubiFileInfo._getPropertyByName("ArtistAlbum");
				}
			}


		}
		#endregion
	}

	#endregion
}
