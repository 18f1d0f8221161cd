// Stand-in for ABP's virtual file system options (Volo.Abp.VirtualFileSystem, not served by the
// registry): file sets are Microsoft.Extensions file providers, read in the order they were added.
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.FileProviders;

namespace Volo.Abp.VirtualFileSystem
{
    public class AbpVirtualFileSystemOptions
    {
        public VirtualFileSetList FileSets { get; } = new VirtualFileSetList();
    }

    public class VirtualFileSetList : List<IFileProvider>
    {
        /// <summary>
        /// Adds the files embedded in T's assembly, under their folder paths from the assembly's
        /// embedded files manifest.
        /// </summary>
        public void AddEmbedded<T>()
        {
            Add(new ManifestEmbeddedFileProvider(typeof(T).Assembly));
        }

        public IFileInfo GetFileInfo(string virtualPath)
        {
            return this.Select(files => files.GetFileInfo(virtualPath)).FirstOrDefault(file => file.Exists)
                ?? new NotFoundFileInfo(virtualPath);
        }
    }
}
