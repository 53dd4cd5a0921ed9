// Stands in for Volo.Abp.VirtualFileSystem: the file sets, handed on to embedded file providers.
using System.Collections.Generic;
using Microsoft.Extensions.FileProviders;

namespace Volo.Abp.VirtualFileSystem
{
    /// <summary>
    /// The file sets that make up the virtual file system.
    /// </summary>
    public class AbpVirtualFileSystemOptions
    {
        public VirtualFileSetList FileSets { get; } = new VirtualFileSetList();
    }

    /// <summary>
    /// File providers, searched in turn for a virtual path.
    /// </summary>
    public class VirtualFileSetList : List<IFileProvider>
    {
        /// <summary>
        /// Adds the files embedded, with their manifest, in the assembly of <typeparamref name="T"/>.
        /// </summary>
        public void AddEmbedded<T>()
        {
            Add(new ManifestEmbeddedFileProvider(typeof(T).Assembly));
        }
    }
}
