/*
 * Writes a Resources model as a CoalaResources root object at outputDirectory/OutputPath/group
 * short name, copying its group name, code, string table and validator table before writing the
 * object's cluster.
 */
using System.IO;

using CalneLia.CoalaScript;

using CalneLia.Kernel.Model.Site;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.CoalaScript;
using siteCoalaClass = CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass;

namespace CalneLia.Kernel.Serializer
{
    public class ResourcesSerializer
    {
        private readonly string outputDirectory;

        public ResourcesSerializer(string outputDirectory)
        {
            this.outputDirectory = outputDirectory;
        }

        public void Save(Resources resources)
        {
            // The target file is removed first, so the root object below is created at that path
            // without any earlier file present.
            string outputfilePath = Path.Combine(outputDirectory, resources.OutputPath, resources.Group.ShortName);
            if (File.Exists(outputfilePath))
                File.Delete(outputfilePath);
            CoalaResources o = (CoalaResources)siteCoalaClass._LeSite().Database.NewRootObject_named_definitionNamed_(CoalaResources.CoalaResourcesClass, outputfilePath, CoalaResources.CoalaResourcesClass._EnteteSos());
            o.Name = resources.Group.Name;
            o.Code = resources.Code;
            foreach (var entry in resources.Strings)
            {
                o.Strings.Add(entry.Key, entry.Value);
            }

            foreach (var entry in resources.Validators)
            {
                o.Validators.Add(entry.Key, entry.Value);
            }

            // The cluster write comes last, after the name, code and both tables have been filled
            // in on the object.
            o.Cluster.BasicWrite(true);
        }
    }
}
