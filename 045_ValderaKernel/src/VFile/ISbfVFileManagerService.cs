/*
 * Saves and reads virtual files as text, bytes or streams. The encoding is optional in the text
 * overloads, and DefaultEncoding is settable. Providers are registered by type and looked up by
 * name. The service also exposes file groups and location templates.
 */
using System.IO;
using System.Text;
using Sage.Common.Tools.Services;
using System.Collections.Generic;

namespace Valdera.Kernel.VFile
{	
	public interface ISbfVFileManagerService : ISctService
		{
			void SaveText(SbfVFile file, TextReader reader, Encoding enc);
			void SaveText(SbfVFile file, TextReader reader);
			void SaveText(SbfVFile file, string data);
			void SaveText(SbfVFile file, string data, Encoding enc);
			void SaveBytes(SbfVFile file, byte[] data);
			void SaveStream(SbfVFile file, Stream stream);
			string GetText(SbfVFile file, Encoding enc);
			string GetText(SbfVFile file);
			byte[] GetBytes(SbfVFile file);
			void CopyTo(SbfVFile file, Stream stream);
			bool Delete(SbfVFile file);
			bool Exists(SbfVFile file);
			/// <summary>
			/// Registration and ContainsProvider are generic over the provider type, while
			/// GetProvider takes a name string.
			/// </summary>
			void RegisterProvider<TProviderType>() where TProviderType : ISbfVFileProvider;
			bool ContainsProvider<TProviderType>() where TProviderType : ISbfVFileProvider;
			ISbfVFileProvider GetProvider(string name);
			IEnumerable<ISbfVFileProvider> Providers { get; }
			SbfVFileGroupCollection FileGroups { get; }
			SbfVFileLocationTemplateCollection Templates { get; }
			Encoding DefaultEncoding { get; set; }
		}
}
